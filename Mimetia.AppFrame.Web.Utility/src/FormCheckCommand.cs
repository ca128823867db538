using System.Collections;

namespace Mimetia.AppFrame.Web.Utility
{
    /// <summary>
    /// A list of check command names, stored as plain strings, so any string can be added. The
    /// constants below each equal their own identifier.
    /// </summary>
    public class FormCheckCommand : ArrayList
    {
        #region 检查命令

        /// <summary>
        /// 是否相等
        /// </summary>
        public const string CHK_COMPARE_EQUAL = "CHK_COMPARE_EQUAL";

        /// <summary>
        /// 是否日期时间
        /// </summary>
        public const string CHK_DATE = "CHK_DATE";

        /// <summary>
        /// 是否小数
        /// </summary>
        public const string CHK_DEMICAL = "CHK_DEMICAL";

        /// <summary>
        /// 是否EMAIL
        /// </summary>
        public const string CHK_EMAIL = "CHK_EMAIL";

        /// <summary>
        /// 是否整数
        /// </summary>
        public const string CHK_INT = "CHK_INT";

        /// <summary>
        /// 是非合法值
        /// </summary>
        public const string CHK_INVALUE = "CHK_INVALUE";

        /// <summary>
        /// 是否IP
        /// </summary>
        public const string CHK_IP = "CHK_IP";

        /// <summary>
        /// 是否LONG日期时间
        /// </summary>
        public const string CHK_LONG_DATE = "CHK_LONG_DATE";

        /// <summary>
        /// 是否最大长度
        /// </summary>
        public const string CHK_MAXLEN = "CHK_MAXLEN";

        /// <summary>
        /// 是否最大值
        /// </summary>
        public const string CHK_MAXVALUE = "CHK_MAXVALUE";

        /// <summary>
        /// 是否最小与最大值
        /// </summary>
        public const string CHK_MIN_MAX_VAL = "CHK_MIN_MAX_VAL";

        /// <summary>
        /// 是否最小长度
        /// </summary>
        public const string CHK_MINLEN = "CHK_MINLEN";

        /// <summary>
        /// 是否最小值
        /// </summary>
        public const string CHK_MINVALUE = "CHK_MINVALUE";

        /// <summary>
        /// 是否为空
        /// </summary>
        public const string CHK_NOTNULL = "CHK_NOTNULL";

        /// <summary>
        /// 是否SSN
        /// </summary>
        public const string CHK_SSN = "CHK_SSN";

        /// <summary>
        /// 是否电话
        /// </summary>
        public const string CHK_TEL = "CHK_TEL";

        /// <summary>
        /// 是否日期时间
        /// </summary>
        public const string CHK_TIME = "CHK_TIME";

        /// <summary>
        /// 是否URL
        /// </summary>
        public const string CHK_URL = "CHK_URL";

        /// <summary>
        /// 是否用户ID
        /// </summary>
        public const string CHK_USERID = "CHK_USERID";

        /// <summary>
        /// 是否密码
        /// </summary>
        public const string CHK_USERPWD = "CHK_USERPWD";

        /// <summary>
        /// 是否最大与最小长度之间
        /// </summary>
        public const string CHK_VAL_MIN_MAX_LEN = "CHK_VAL_MIN_MAX_LEN";

        /// <summary>
        /// 是否邮政编码
        /// </summary>
        public const string CHK_ZIPCODE = "CHK_ZIPCODE";

        #endregion

        /// <summary>
        /// 表单检查命令
        /// </summary>
        public FormCheckCommand()
        {
        }

        /// <summary>
        /// Adds each command in argument order and keeps duplicates. With no arguments the list is
        /// empty, and passing a null array throws NullReferenceException.
        /// </summary>
        public FormCheckCommand(params string[] commands)
        {
            for (int i = 0; i < commands.Length; i++)
			{
			  Add(commands[i]);
			}
        }
    }
}
