/*
 * Groups stateless helpers for configuration, files under the site root, URLs, Unix time, XML and
 * HTTP posting; the only shared state is a Random guarded by a lock. GetFiles and GetFileContent
 * both resolve paths through GetFileName, and GetXmlNodeText builds on the null-tolerant lookup in
 * GetXmlNode.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using System.Xml;

namespace Mimetia.WebFrame.Util
{
    /// <summary>
    /// 通用工具：配置、文件、URL、XML 及 HTTP 提交
    /// </summary>
    public static class Tools
    {
        /// <summary>
        /// One Random instance is shared by all callers; Random is not thread-safe, which is why
        /// GetRandom locks on it.
        /// </summary>
        private static readonly Random random = new Random();

        /// <summary>
        /// 读取配置项，没有定义时抛出异常
        /// </summary>
        public static string GetAppSetting(string key)
        {
            string value = ConfigurationManager.AppSettings[key];
            // Only a missing key throws; a key that is defined with an empty value is returned as
            // it is.
            if (value == null)
                throw new Exception(string.Format("在配置文件中，没有定义{0}这一节", key));
            return value;
        }

        /// <summary>
        /// 读取配置项，没有定义时返回缺省值
        /// </summary>
        public static string GetAppSetting(string key, string defaultValue)
        {
            // The ?? operator replaces only a missing key; a key that is present with an empty
            // value is returned as it is.
            return ConfigurationManager.AppSettings[key] ?? defaultValue;
        }

        /// <summary>
        /// 读取连接串
        /// </summary>
        public static string GetConnectString(string name)
        {
            ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings[name];
            if (setting == null)
                throw new Exception(string.Format("在配置文件中，没有定义连接串{0}", name));
            return setting.ConnectionString;
        }

        /// <summary>
        /// 取得文件全路径，"~/" 或相对路径以网站根目录为准
        /// </summary>
        public static string GetFileName(string path)
        {
            if (string.IsNullOrEmpty(path)) return path;
            // HttpRuntime.AppDomainAppPath is null outside ASP.NET hosting, so console or test
            // runs fall back to the application base directory.
            string root = HttpRuntime.AppDomainAppPath ?? AppDomain.CurrentDomain.BaseDirectory;
            // Strips the "~/" or "~\" prefix so that Path.Combine treats the rest as relative:
            // "~/cfg/a.json" under root C:\site\ becomes C:\site\cfg\a.json; an absolute path
            // passes through Combine and ignores the root.
            if (path.StartsWith("~/") || path.StartsWith("~\\"))
                path = path.Substring(2);
            return Path.GetFullPath(Path.Combine(root, path.Replace('\\', Path.DirectorySeparatorChar)));
        }

        /// <summary>
        /// 目录返回其中按名称排序的 json 文件，文件返回自身
        /// </summary>
        public static string[] GetFiles(string path)
        {
            string fullName = GetFileName(path);
            if (Directory.Exists(fullName))
            {
                string[] files = Directory.GetFiles(fullName, "*.json");
                // Ordinal sorting gives a fixed order that does not depend on culture, so "B.json"
                // sorts before "a.json".
                Array.Sort(files, StringComparer.Ordinal);
                return files;
            }
            // Any path that is not an existing directory comes back as a one-element array,
            // whether or not that file exists.
            return new string[] { fullName };
        }

        /// <summary>
        /// 读取文件内容（UTF-8）
        /// </summary>
        public static string GetFileContent(string file)
        {
            return File.ReadAllText(GetFileName(file), Encoding.UTF8);
        }

        /// <summary>
        /// 时间转换为 Unix 秒数
        /// </summary>
        public static long ConvertDateTimeToInt(DateTime time)
        {
            // ToUniversalTime shifts Local and Unspecified values by the local offset first, and
            // the cast truncates fractional seconds toward zero, so 1.9 seconds after the epoch
            // gives 1.
            return (long)(time.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
        }

        public static string EncodeUrl(string url)
        {
            return HttpUtility.UrlEncode(url, Encoding.UTF8);
        }

        /// <summary>
        /// 地址已含 "?" 时返回 "&amp;"，否则返回 "?"
        /// </summary>
        public static string GetUrlParamChar(string url)
        {
            // A plain substring test: any "?" anywhere in the URL selects "&", and a null URL gets
            // "?".
            return url != null && url.Contains("?") ? "&" : "?";
        }

        /// <summary>
        /// 随机数，min &lt;= n &lt; max
        /// </summary>
        public static int GetRandom(int min, int max)
        {
            lock (random)
            {
                // Random.Next excludes max, so GetRandom(1, 7) returns 1 through 6; a max smaller
                // than min throws.
                return random.Next(min, max);
            }
        }

        public static XmlNode GetXmlNode(XmlNode node, string name)
        {
            // name is an XPath expression evaluated relative to node; a null node returns null
            // instead of throwing.
            return node == null ? null : node.SelectSingleNode(name);
        }

        public static string GetXmlNodeText(XmlNode node, string name)
        {
            XmlNode child = GetXmlNode(node, name);
            // Returns null when the node or the child is missing, so callers can tell a missing
            // element from an empty one, whose InnerText is "".
            return child == null ? null : child.InnerText;
        }

        /// <summary>
        /// 以 UTF-8 提交数据，返回应答内容
        /// </summary>
        public static string PostData(string url, string data, string contentType)
        {
            using (WebClient client = new WebClient())
            {
                // contentType is sent exactly as given; the body is always encoded as UTF-8, and
                // the reply is decoded as UTF-8 whatever charset it declares.
                client.Headers.Add("Content-Type", contentType);
                // An HTTP error status makes UploadData throw a WebException, which reaches the
                // caller.
                byte[] ret = client.UploadData(url, "POST", Encoding.UTF8.GetBytes(data));
                return Encoding.UTF8.GetString(ret);
            }
        }

        public static string XmlItem(string name, string value)
        {
            // Wraps the value in a CDATA section, so characters such as < and & are not escaped;
            // the name is inserted as it is.
            return string.Format("<{0}><![CDATA[{1}]]></{0}>", name, value);
        }

        public static string XmlChild(string name, string inner)
        {
            return string.Format("<{0}>{1}</{0}>", name, inner);
        }
    }
}
