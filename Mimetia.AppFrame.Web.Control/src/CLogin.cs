/*
 * Forwards login, single sign-on and logout calls to a DLogin. SetLoginValue must run before
 * GetLoginCert or SsoLogin, since dLogin is null until then.
 */
using Mimetia.AppFrame.Web.Service.Data;
using Mimetia.AppFrame.Web.Service.Interface;
using Mimetia.AppFrame.Web.Service.Structs;
using Mimetia.AppFrame.Web.Utility;

namespace Mimetia.AppFrame.Web.Control
{
    /// <summary>
    /// 登录相关控制
    /// </summary>
    public class CLogin 
    {
        private ILogin dLogin;
        public void SetLoginValue(SLogin login)
        {
            dLogin = new DLogin(login);
        }
        public string GetLoginCert(MyError myerr)
        {
            return dLogin.GetLoginCert(myerr);
        }

        public string SsoLogin(string userCert, MyError myerr)
        {
            return dLogin.SsoLogin(userCert, myerr);
        }
        public void LogOut(string userCert, string appID, MyError myerr)
        {
            // LogOut builds and keeps its own DLogin from an empty SLogin, so the earlier login
            // values are dropped after logging out.
            SLogin sloNull = new SLogin();
            dLogin = new DLogin(sloNull);
            dLogin.LoginOut(userCert, appID, myerr);
        }
    }
}
