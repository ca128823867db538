using System;
using Mimetia.WebFrame.Util;
using Newtonsoft.Json;

namespace Mimetia.WebFrame.Model
{
    /// <summary>
    /// Holds the data for one login: user code, login time and entry URL. It has no behaviour of
    /// its own.
    /// </summary>
    public class UserLoginData
    {
        /// <summary>
        /// 用户编号
        /// </summary>
        public string UserCode;

        /// <summary>
        /// 登陆时间
        /// </summary>
        public DateTime LoginTime;

        /// <summary>
        /// 登陆地址
        /// </summary>
        public string LoginUrl;
    }
}
