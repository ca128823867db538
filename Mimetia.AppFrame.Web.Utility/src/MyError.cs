/*
 * Collects two separate lists of error strings, one for user-facing errors and one for debug
 * errors, each with a flag that turns true when its first entry is added. AddError with two
 * arguments feeds both lists, while AddDugError feeds only the debug one. The string getters join
 * entries with the marker "#%@", which the GetSeperated methods swap for a caller-given separator.
 * WriteErrors appends only the user-facing list to a daily log file, and ClearErrors empties both
 * lists and resets both flags so the object can be reused.
 */
using System;
using System.Web;
using System.IO;
using System.Text;
using System.Collections;
using System.Configuration;

namespace Mimetia.AppFrame.Web.Utility {
    public class MyError {
        /// <summary>
        /// ArrayList类型的错误信息列表
        /// </summary>
        private ArrayList m_ErrorList = new ArrayList();

        /// <summary>
        /// 判断是错误信息列表中是否有错误信息
        /// </summary>
        private bool m_IsHasError = false;

        /// <summary>
        /// Kept apart from m_ErrorList; only the debug getters read it, and WriteErrors never
        /// writes it.
        /// </summary>
        private ArrayList Dug_ErrorList = new ArrayList();//调试错误信息

        private bool Dug_IsHasError = false;//是否含有调试错误信息

        public MyError() {
        }

        /// <summary>
        /// 在错误列表中追加一条错误信息
        /// </summary>
        /// <param name="strError">表示一条错误信息</param>
        public void AddError(string strError) {
            m_ErrorList.Add(strError);
            // The flag only moves from false to true here; only ClearErrors or the IsHasError
            // setter set it back to false.
            if (!m_IsHasError) {
                m_IsHasError = true;
            }

        }

        //带调试信息的错误记录
        public void AddError(string strError, string dugError) {
            m_ErrorList.Add(strError);
            if (!m_IsHasError) {
                m_IsHasError = true;
            }
            // The debug text goes to its own list, so the two lists stay the same length only if
            // every entry comes through this overload.
            Dug_ErrorList.Add(dugError);
            if (!Dug_IsHasError) {
                Dug_IsHasError = true;
            }

        }

		/// <summary>
		/// 追加一条调试错误信息
		/// </summary>
		/// <param name="strError">错误描述</param>
        public void AddDugError(string strError) {
            Dug_ErrorList.Add(strError);
            if (!Dug_IsHasError) {
                Dug_IsHasError = true;
            }
        }


        /// <summary>
        /// 清空错误信息列表中的错误
        /// </summary>
        public void ClearErrors() {
            // Both lists and both flags are reset together, so a later AddError starts from an
            // empty state.
            m_ErrorList.Clear();
            m_IsHasError = false;
            Dug_ErrorList.Clear();
            Dug_IsHasError = false;
        }

        /// <summary>
        /// 获得错误列表中的错误信息的列表
        /// </summary>
        public ArrayList GetErrorList() {
            // Returns the list instance itself, so a caller who adds or removes items changes this
            // object's errors without updating the flag.
            return m_ErrorList;
        }

        /// <summary>
        /// 获得错误列表中的错误信息的字符串
        /// </summary>
        public string GetErrorString() {
			
			
            string strResult = "";
            if (m_ErrorList.Count > 0) {
                IEnumerator myEnumerator = m_ErrorList.GetEnumerator();
                while (myEnumerator.MoveNext()) {
                    // Each message is followed by the marker; for ["a","b"] this builds
                    // "a#%@b#%@".
                    strResult = strResult + (string)myEnumerator.Current + "#%@";
                }
                // Cuts the last three characters, which are the trailing marker, so "a#%@b#%@"
                // becomes "a#%@b".
                if (strResult.IndexOf("#%@") >= 0)
                    strResult = strResult.Substring(0, strResult.Length - 3);
                // Double quotes are stripped from the joined text, so a message like say "hi"
                // comes out as say hi.
                return strResult.Replace("\"", "");
            } else return "";
        }

        //调试信息
        /// <summary>
        /// 获得错误列表中的错误信息的字符串
        /// </summary>
        public string GetDugErrorString() {
            string strResult = "";
            if (Dug_ErrorList.Count > 0) {
                IEnumerator myEnumerator = Dug_ErrorList.GetEnumerator();
                while (myEnumerator.MoveNext()) {
                    // Builds the debug list the same way as the user-facing list, with the same
                    // marker, trimming and quote stripping.
                    strResult = strResult + (string)myEnumerator.Current + "#%@";
                }
                if (strResult.IndexOf("#%@") >= 0)
                    strResult = strResult.Substring(0, strResult.Length - 3);
                return strResult.Replace("\"", "");
            } else return "";
        }

        /// <summary>
        /// 用指定的分隔符替代分割错误信息
        /// </summary>
        /// <param name="strSeperator">表示替代错误信息间的分隔符“#%@”，通常为换行的html代码</param>

		
        public string GetSeperatedErrorString(string strSeperator) {
			
			// The Replace also swaps any "#%@" that appears inside a message itself.
			return this.GetErrorString().Replace("#%@",strSeperator);
        }

        public string GetSeperatedDugErrorString(string strSeperator) {
            return GetDugErrorString().Replace("#%@", strSeperator);
        }

        /// <summary>
        ///是否存在错误信息
        /// </summary>
        public bool IsHasError {
            get { return m_IsHasError; }
            set { m_IsHasError = value; }
        }

        //调试信息
        /// <summary>
        ///是否存在错误信息
        /// </summary>
        public bool IsHasDugError {
            get { return Dug_IsHasError; }
            set { Dug_IsHasError = value; }
        }

        /// <summary>
        /// 将错误列表中的错误信息写到日志文件中追加到日志文件的末尾
        /// </summary>
        /// <param name="request">表示HTTP请求信息的HttpRequest对象</param>
        public void WriteErrors(HttpRequest request) {
            // Nothing is written when there are no user-facing errors, even if debug errors exist.
            if (m_IsHasError) {
                AppSettingsReader config = new AppSettingsReader();
                // The name uses the date as yyyyMMdd, so each day gets its own file under the
                // LogPath app setting.
                string strFilePath = (string)config.GetValue("LogPath", typeof(string)) + "/Log" +
                                     System.DateTime.Now.ToString("yyyyMMdd") + ".txt";
                // MapPath turns the configured virtual path into a physical path on the server.
                string strFullFilePath = request.MapPath(strFilePath);

                StringBuilder sb = new StringBuilder();
                // The header records the current time and the client address of the request.
                sb.Append("----------- Exception Log [ Date:" + System.DateTime.Now.ToString() +
                          " IP:" + request.UserHostAddress + " ] ----------- \r\n");
                sb.Append("------- Exception Information Bigen-------------------------------------\r\n");
                IEnumerator myEnumerator = m_ErrorList.GetEnumerator();
                while (myEnumerator.MoveNext()) {
                    sb.Append((string)myEnumerator.Current + "\r\n");
                }
                sb.Append("------- Exception Information End-----------------------------------\r\n\r\n\r\n");

                // Append mode creates the file if it is absent and otherwise writes after its
                // existing content.
                FileStream fs = File.Open(strFullFilePath, FileMode.Append, FileAccess.Write);
                StreamWriter sWriter = new StreamWriter(fs);
                sWriter.Write(sb.ToString());
                // Closing the writer flushes its buffered text into the stream before the stream
                // is closed.
                sWriter.Close();
                fs.Close();
            }
        }

    }
}
