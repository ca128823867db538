/*
 * Formats log lines with a timestamp, a level and an optional title, and hands each one to
 * Trace.WriteLine, so where the lines end up depends on the configured trace listeners. When a web
 * request with session state is current, a per-session name stored under WF_LogName is added after
 * the level.
 */
using System;
using System.Diagnostics;
using System.Web;

namespace Mimetia.WebFrame.Util
{
    /// <summary>
    /// 日志：每条一行，经 Trace 写出，由配置文件中的监听器决定写到哪里；带会话中的日志名称
    /// </summary>
    public static class Log
    {
        public static void Debug(string title, string message)
        {
            Write("DEBUG", title, message);
        }

        public static void Debug(string message)
        {
            Write("DEBUG", null, message);
        }

        public static void Info(string title, string message)
        {
            Write("INFO", title, message);
        }

        public static void Info(string message)
        {
            Write("INFO", null, message);
        }

        public static void Error(string title, string message)
        {
            Write("ERROR", title, message);
        }

        private static void Write(string level, string title, string message)
        {
            // 请求的会话中有页面设置的日志名称（SetLogName）时，写在级别之后
            HttpContext context = HttpContext.Current;
            // Outside a request, or in a handler without session state, the context or the session
            // is null, and the name is skipped.
            string logName = context == null || context.Session == null ? null : context.Session["WF_LogName"] as string;
            if (!string.IsNullOrEmpty(logName))
                level = string.Format("{0}] [{1}", level, logName);
            // Without a title the line is the timestamp, the bracketed level and the message; with
            // a title, the message follows "title: ".
            string line = title == null
                ? string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}", DateTime.Now, level, message)
                : string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}: {3}", DateTime.Now, level, title, message);
            Trace.WriteLine(line);
        }
    }
}
