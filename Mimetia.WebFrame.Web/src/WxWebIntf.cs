/*
 * Entry point for visitor links. It requires a wspParam JSON value and decrypts the psn value into
 * user info. From these and the from and item id values it builds a web token, saves it and stores
 * it in session. It then redirects to the target URL with the token value added as a query
 * parameter.
 */
using System.Web;
using System.Web.SessionState;
using Mimetia.WebFrame.Model;
using Mimetia.WebFrame.Util;
using Newtonsoft.Json;

namespace Mimetia.WebFrame.Web
{
    /// <summary>
    /// 微信访客入口（WebEntrance.GetUrl 生成的 WxWebIntfUrl 链接，微信平台加上 wspParam 后调用）：
    /// 保存网页令牌并放入会话，再转到目标页
    /// </summary>
    public class WxWebIntf : IHttpHandler, IRequiresSessionState
    {
        public bool IsReusable
        {
            get { return false; }
        }

        public void ProcessRequest(HttpContext context)
        {
            string wspParam = context.Request["wspParam"];
            // Checked first, so a link without wspParam is rejected before any decryption or
            // saving.
            if (string.IsNullOrEmpty(wspParam))
            {
                context.Response.StatusCode = 403;
                context.Response.ContentType = "text/html";
                context.Response.Write("非法的访问链接。");
                return;
            }
            // 链接中的 psn 为未编码的 base64，查询串把 "+" 读成了空格
            string psn = (context.Request[InternalTypes.URLPARAM_psn] ?? "").Replace(' ', '+');
            // context.Request[...] searches the query string, form, cookies and server variables,
            // so these values may come from any of them; a psn that cannot be decrypted makes
            // DecryptDES throw, and nothing here catches it.
            WxWebToken token = new WxWebToken
            {
                UserInfo = UserInfo.Parse(Encryptor.DecryptDES(psn)),
                WspParam = JsonConvert.DeserializeObject<WspParam>(wspParam),
                FromToken = context.Request[InternalTypes.URLPARAM_from],
                ItemId = context.Request[InternalTypes.URLPARAM_itemId]
            };
            // Saved and placed in session before the redirect, which carries token.Token to the
            // target page.
            token.Save();
            context.Session[InternalTypes.SESSION_zjToken] = token;
            string targetUrl = context.Request[InternalTypes.URLPARAM_targetUrl];
            // GetUrlParamChar adds "&" when targetUrl already holds a "?" and "?" otherwise; the
            // token value is appended without URL encoding.
            context.Response.Redirect(string.Format("{0}{1}{2}={3}", targetUrl, Tools.GetUrlParamChar(targetUrl), InternalTypes.URLPARAM_token, token.Token), false);
        }
    }
}
