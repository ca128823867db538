using System.Web;

namespace Mimetia.AppFrame.Web.Service.Structs
{
    /// <summary>
    /// 登陆实体，主要包括登陆账户，单点登陆，登出等功能模块用到的属性
    /// </summary>
    public class SLogin
    {
        /// <summary>
        /// 登陆账户的用户名
        /// </summary>
        private string _userId;
        /// <summary>
        /// 登陆账户的临时密码
        /// </summary>
        private string _tempLoginCert;
        /// <summary>
        /// 应用程序ID
        /// </summary>
        private int _appId;
        /// <summary>
        /// APPID
        /// </summary>
        private int _ssoAppId;
        /// <summary>
        /// 源IP
        /// </summary>
        private string _sourceIp;
        /// <summary>
        /// 登陆地址
        /// </summary>
        private string _url;

        /// <summary>
        /// 登陆账户用户名
        /// </summary>
        public string userId
        {
            // The userId is held as a string but must parse as an int for SSO login.
            get { return _userId; }
            set { _userId = value; }
        }
        /// <summary>
        /// 登陆账户临时密码
        /// </summary>
        public string TempLoginCert
        {
            // This value is exchanged by GetLoginCert for the real certificate.
            get { return _tempLoginCert; }
            set { _tempLoginCert = value; }
        }
        /// <summary>
        /// 应用程序ID
        /// </summary>
        public int AppId
        {
            // The AppId is passed to the service for general login and for SSO.
            get { return _appId; }
            set { _appId = value; }
        }
        /// <summary>
        /// APPId
        /// </summary>
        public int SsoAppId
        {
            // This is the target application for SSO, and it is sent separately from AppId.
            get { return _ssoAppId; }
            set { _ssoAppId = value; }
        }
        /// <summary>
        /// 源IP地址
        /// </summary>
        public string SourceIp
        {
            // This property is not read by the login code shown.
            get { return _sourceIp; }
            set { _sourceIp = value; }
        }
        /// <summary>
        /// 登陆地址
        /// </summary>
        public string Url
        {
            // The Url is written by DLogin.SsoLogin after a successful SSO and is empty until
            // then.
            get { return _url; }
            set { _url = value; }
        }
    }
}
