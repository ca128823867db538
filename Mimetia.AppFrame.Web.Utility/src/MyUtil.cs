using System;

namespace Mimetia.AppFrame.Web.Utility {
    /// <summary>
    /// MyUtil 通用工具类
    /// </summary>
    public class MyUtil {
        public MyUtil() { }

        /// <summary>
        /// 枚举ListBox中的项的值的类型
        /// String 表示字符串类型; Int 表示整数类型
        /// </summary>
        public enum LISTBOX_ITEMVALUE_TYPE {
            /// <summary>
            /// 字符串类型
            /// </summary>
			String,
            /// <summary>
            /// 整数类型
            /// </summary>
			Int
        }

		
		/// <summary>
		/// 获取字符串
		/// </summary>
		/// <param name="strValue"></param>
		/// <returns></returns>
		public static string GetNull(string strValue) {
			if(strValue==null) return "";
			return strValue;
		}
		//获取SQL的安全性字符，以防止SQL漏洞
		/// <summary>
		/// 获取安全的SQL字符串
		/// </summary>
		/// <param name="strSQL"></param> 
		/// <returns></returns>
		public static string GetSafeSQL(string strSQL) {
			// A null input becomes empty text, so the method always returns a string.
			strSQL=GetNull(strSQL);
			// Each single quote is doubled, so the text can sit inside a quoted SQL string
			// literal.
			strSQL=strSQL.Replace("'","''");
			return strSQL;
		}

		//判断是否为整数
		/// <summary>
		/// 判断是否为整数
		/// </summary>
		/// <param name="strNum"></param>
		/// <returns></returns>
		public static bool IsInt32(string strNum) {
			bool bReturn=false;
			if(strNum==null || strNum.Equals("")) return bReturn;
			
			try {
				// Convert.ToInt32 throws for text that is not a number or that falls outside the
				// Int32 range; either case returns false.
				Convert.ToInt32(strNum);
				return true;
			} catch(Exception ) {		
				return false;
			}
			
		}

		//判断是否为字符
		/// <summary>
		/// 判断是否为字符
		/// </summary>
		/// <param name="strNum"></param>
		/// <returns></returns>
		public static bool IsChar(string strNum) {
			bool bReturn=false;
			if(strNum==null || strNum.Equals("")) return bReturn;
			
			try {
				// Convert.ToChar on a string succeeds only when the text is exactly one character
				// long.
				Convert.ToChar(strNum);
				return true;
			} catch(Exception ) {		
				return false;
			}
			
		}
    }
}
