/*
 * Accepts entry links that carry an encrypted token and a signature. The token is decrypted with
 * the configured DES key, its MD5 must equal the signature, and only then is it parsed. A valid,
 * unexpired entry puts its user, extra data and item id into session and redirects to its target
 * URL; any other request gets a 403 page.
 */
using System;
using System.Web;
using System.Web.SessionState;
using Mimetia.WebFrame.Model;
using Mimetia.WebFrame.Util;

namespace Mimetia.WebFrame.Web
{
    /// <summary>
    /// 网页入口（WebEntrance.GetUrl 生成的链接）：校验签名和时效后把用户放入会话并转到目标页
    /// </summary>
    public class WebInterface : IHttpHandler, IRequiresSessionState
    {
        public bool IsReusable
        {
            get { return false; }
        }

        public void ProcessRequest(HttpContext context)
        {
            // 链接中的令牌为未编码的 base64，查询串把 "+" 读成了空格
            string token = (context.Request.QueryString[InternalTypes.URLPARAM_token] ?? "").Replace(' ', '+');
            string signature = context.Request.QueryString[InternalTypes.URLPARAM_sign];
            WebEntrance entrance = null;
            // A missing signature stops the check before decryption; otherwise the signature must
            // be the lowercase hex MD5 of the decrypted text, so a changed token or signature
            // leaves entrance null.
            if (signature != null && Encryptor.EncryptMD5(Encryptor.DecryptDES(token)) == signature)
                entrance = WebEntrance.Parse(token);
            // Expiry is compared with the server's local time, and the two 403 messages tell an
            // invalid link apart from an expired one.
            if (entrance == null || entrance.ExpireTime < DateTime.Now)
            {
                context.Response.StatusCode = 403;
                context.Response.ContentType = "text/html";
                context.Response.Write(entrance == null ? "非法的访问链接。" : "访问链接已过期，请重新打开。");
                return;
            }
            HttpSessionState session = context.Session;
            session[InternalTypes.SESSION_userInfo] = entrance.UserData;
            session[InternalTypes.SESSION_extraData] = entrance.ExtraData;
            session[InternalTypes.SESSION_itemId] = entrance.ItemId;
            // Passing false lets the current request finish normally instead of aborting its
            // thread, so the session values set above are kept.
            context.Response.Redirect(entrance.TargetUrl, false);
        }
    }
}
