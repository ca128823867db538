/*
 * Declares how a login certificate is obtained, exchanged through single sign-on and ended by
 * logout, each call receiving a MyError.
 */
using Mimetia.AppFrame.Web.Utility;
using Mimetia.AppFrame.Web.Service.Structs;

namespace Mimetia.AppFrame.Web.Service.Interface
{
    /// <summary>
    /// 登录服务接口
    /// </summary>
    public interface ILogin
    {
        string GetLoginCert(MyError myerr);

        string SsoLogin(string userCert, MyError myerr);

        void LoginOut(string userCert, string appId, MyError myerr);
    }
}
