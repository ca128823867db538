/*
 * Holds the authorization service's JSON reply. On success it carries access_token, expires_in,
 * refresh_token, openid and scope; on failure it carries errcode and errmsg. Newtonsoft fills it
 * by matching the reply's keys to these property names, so renaming a property stops that value
 * from being read. Every value is kept as a string, including expires_in and errcode.
 */
using Newtonsoft.Json;
using Mimetia.WebFrame.Util;

namespace Mimetia.WebFrame.Model
{
    /// <summary>
    /// 微服务授权服务响应
    /// </summary>
    public class ElsaniaOAuthResponse
    {
        /// <summary>
        /// 授权产生的access_token
        /// </summary>
        string _access_token;
        public string access_token
        {
            get { return _access_token; }
            set { _access_token = value; }
        }

        /// <summary>
        /// 过期时间
        /// </summary>
        string _expires_in;
        /// <summary>
        /// Kept as text, so callers must parse it before working out an expiry time.
        /// </summary>
        public string expires_in
        {
            get { return _expires_in; }
            set { _expires_in = value; }
        }

        /// <summary>
        /// 刷新令牌
        /// </summary>
        string _refresh_token;
        public string refresh_token
        {
            get { return _refresh_token; }
            set { _refresh_token = value; }
        }

        /// <summary>
        /// 当前授权用户的唯一ID
        /// </summary>
        string _openid;
        public string openid
        {
            get { return _openid; }
            set { _openid = value; }
        }

        /// <summary>
        /// 当前授权应用的权限
        /// </summary>
        string _scope;
        public string scope
        {
            get { return _scope; }
            set { _scope = value; }
        }

        /// <summary>
        /// 错误代码
        /// </summary>
        string _errcode;
        public string errcode
        {
            get { return _errcode; }
            set { _errcode = value; }
        }

        /// <summary>
        /// 错误消息
        /// </summary>
        string _errmsg;
        public string errmsg
        {
            get { return _errmsg; }
            set { _errmsg = value; }
        }

        /// <summary>
        /// Only the presence of errcode is tested, not its value. For example, {"errcode":"40029"}
        /// gives true, and a success reply with no errcode gives false. An errcode of "0" still
        /// gives true.
        /// </summary>
        public bool IsError()
        {
            return !string.IsNullOrEmpty(errcode);
        }
    }
}
