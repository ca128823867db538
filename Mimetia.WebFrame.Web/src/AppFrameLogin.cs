/*
 * Exchanges the temporary credential from the tmpPwd query value for a user credential under the
 * configured application id. On success it stores the app id, the credential and the application
 * name in session under the _APPID, _USERCERT and _APPNAME keys. On failure it answers 403 with
 * the collected errors.
 */
using System.Web;
using System.Web.SessionState;
using Mimetia.AppFrame.Web.Control;
using Mimetia.AppFrame.Web.Service.Structs;
using Mimetia.AppFrame.Web.Utility;

namespace Mimetia.WebFrame.Web
{
    /// <summary>
    /// 框架登录入口：临时凭据换取登录凭据，应用信息放入会话（PcModel 读取）
    /// </summary>
    public class AppFrameLogin : IHttpHandler, IRequiresSessionState
    {
        public bool IsReusable
        {
            get { return false; }
        }

        public void ProcessRequest(HttpContext context)
        {
            SystemConfigValue config = new SystemConfigValue();
            string appId = config.APP_ID;
            CLogin login = new CLogin();
            // int.Parse throws when APP_ID is not numeric, before any login call is made; a
            // missing tmpPwd is passed on as null.
            login.SetLoginValue(new SLogin { AppId = int.Parse(appId), TempLoginCert = context.Request.QueryString["tmpPwd"] });
            MyError myerr = new MyError();
            string userCert = login.GetLoginCert(myerr);
            context.Response.ContentType = "text/html";
            // GetLoginCert signals failure by returning null and filling myerr; the error texts
            // are joined with <br> because the reply is HTML.
            if (userCert == null)
            {
                context.Response.StatusCode = 403;
                context.Response.Write(myerr.GetSeperatedErrorString("<br>"));
                return;
            }
            HttpSessionState session = context.Session;
            session["_APPID"] = appId;
            session["_USERCERT"] = userCert;
            // The name is looked up with the string form of the app id and stored in session
            // before it is written into the reply.
            session["_APPNAME"] = new CAppTree().GetAppName(appId);
            context.Response.Write("登录成功：" + session["_APPNAME"]);
        }
    }
}
