/*
 * Builds an authorization-code token request from grant type, code, appid and secret, and Post
 * sends it to a URL the caller supplies. Post serializes the whole object to JSON, so each public
 * property name becomes a JSON key. It then posts that JSON and deserializes the reply into an
 * ElsaniaOAuthResponse. Set all four properties before calling Post.
 */
using Newtonsoft.Json;
using Mimetia.WebFrame.Util;

namespace Mimetia.WebFrame.Model
{
    public class ElsaniaOAuthRequest
    {
        /// <summary>
        /// 授权方式(固定为authorization_code)
        /// </summary>
        string _grant_type;
        public string grant_type
        {
            get { return _grant_type; }
            set { _grant_type = value; }
        }

        /// <summary>
        /// 用于获取access_token的code
        /// </summary>
        string _code;
        public string code
        {
            get { return _code; }
            set { _code = value; }
        }

        /// <summary>
        /// 微信公众平台分配给开发者平台的appid
        /// </summary>
        string _appid;
        public string appid
        {
            get { return _appid; }
            set { _appid = value; }
        }

        /// <summary>
        /// 微信公众平台分配给开发者的对应key值
        /// </summary>
        string _secret;
        public string secret
        {
            get { return _secret; }
            set { _secret = value; }
        }

        public ElsaniaOAuthResponse Post(string url)
        {
            string content = JsonConvert.SerializeObject(this);
            // Only grant_type and appid go to the log; code and secret are not written.
            Log.Debug("OAuthPost", string.Format("grant_type={0}, appid={1}", grant_type, appid));
            string ret = Tools.PostData(url, content, "application/json");
            // If the reply is not valid JSON, this call throws. A reply that deserializes to null
            // is handled by the null check in the next log line.
            ElsaniaOAuthResponse response = JsonConvert.DeserializeObject<ElsaniaOAuthResponse>(ret);
            Log.Debug("OAuthResp", response == null ? "" : string.Format("errcode={0}, errmsg={1}", response.errcode, response.errmsg));

            // The result may be null, so callers should test for null before calling IsError.
            return response;
        }
    }
}
