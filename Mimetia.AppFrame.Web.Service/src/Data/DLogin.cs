/*
 * Drives login, single sign-on and logout through the AppFrame service, taking the application id,
 * temporary cert, user id and SSO app id from the SLogin given to the constructor. Each method
 * catches exceptions, records a message and a debug trace in the MyError passed in, and returns
 * null or nothing, so callers must test both the return value and MyError. SsoLogin also writes
 * the landing URL back into that shared SLogin.
 */
using System;
using System.Web;
using Mimetia.AppFrame.Web.Service.Interface;
using Mimetia.AppFrame.Web.Service.Structs;
using Mimetia.AppFrame.Web.Utility;
using Mimetia.AppFrame.Web.Utility.ServiceReference1;

namespace Mimetia.AppFrame.Web.Service.Data
{
    /// <summary>
    /// 登陆模块的实现类
    /// 主要通过调用WCF服务来完成登陆，单点登陆，退出等功能
    /// </summary>
    public class DLogin:ILogin
    {
        /// <summary>
        /// Held by reference, not copied, so the caller's SLogin object sees the Url that SsoLogin
        /// sets.
        /// </summary>
        private SLogin slogin;

        public DLogin(SLogin login)
        {
            this.slogin = login;
        }

        /// <summary>
        /// 获取用户的凭据
        /// </summary>
        /// <returns></returns>
        public string GetLoginCert(MyError myerr)
        {
            try
            {
                UserLoginResult result;
                using (Mimetia.AppFrame.Web.Utility.ServiceReference1.AppFrameServiceClient service = new Mimetia.AppFrame.Web.Utility.ServiceReference1.AppFrameServiceClient())
                    result = service.zjaf_GeneralLogin(slogin.AppId, slogin.TempLoginCert);
                if (result == null)
                {
                    myerr.AddError("获取用户凭据失败:zjaf_GeneralLogin返回对象为空");
                    return null;
                }

                if (result.ResultType.Equals(ServiceResultType.Normal))
                {
                    // A Normal result yields the cert string nested in LoginData.Cert; if any link
                    // in that chain is null, the NullReferenceException is caught below and null
                    // is returned.
                    return result.LoginData.Cert.Cert;
                }

                //返回不成功
                myerr.AddError("写入LOG调用WCF服务zjaf_GeneralLogin返回类：" + result.ResultType.ToString() + "信息：" + result.Message);
                // The service's debug message goes to the debug list rather than the error list,
                // matching the catch block's split of message and stack trace.
                myerr.AddDugError(result.DebugMessage);

                return null;
            }
            catch (Exception ex)
            {
                myerr.AddError("调用WCF服务zjaf_GeneralLogin()方法出错:" + ex.Message);
                myerr.AddDugError(ex.StackTrace);

                return null;
            }
        }

        /// <summary>
        /// 单点登陆
        /// </summary>
        /// <param name="userCert">用户凭据</param>
        /// <param name="myerr">错误信息实例</param>
        /// <returns>临时密码</returns>
        public string SsoLogin(string userCert, MyError myerr)
        {
            try
            {
                Mimetia.AppFrame.Web.Utility.ServiceReference1.UserSSOLoginResult result;
                // slogin.userId is a string and is parsed to int for the call; text that is not a
                // whole number throws FormatException, which the catch turns into an error entry
                // and a null result.
                using (Mimetia.AppFrame.Web.Utility.ServiceReference1.AppFrameServiceClient service = new Mimetia.AppFrame.Web.Utility.ServiceReference1.AppFrameServiceClient())
                    result = service.zjaf_SSOLogin(int.Parse(slogin.userId), slogin.AppId, userCert, slogin.SsoAppId);
              
                if (result != null && result.ResultType.Equals(ServiceResultType.Normal))
                {
                    UserSSOLoginData ssoLoginData = result.LoginData;
                    TempPwdData tmpPwd = ssoLoginData.tmpPwd;
                    // BaseUrl and MainPage are joined with no separator added, so "/app/" and
                    // "main.aspx" give "/app/main.aspx"; the URL is stored on slogin while only
                    // the temporary password is returned.
                    slogin.Url = tmpPwd.BaseUrl + tmpPwd.MainPage;
                    return tmpPwd.tmpPwd;
                }

                myerr.AddError("写入LOG调用WCF服务zjaf_SSOLogin返回类：" + result.ResultType.ToString() + "信息：" + result.Message);
                myerr.AddDugError(result.DebugMessage);
                return null;

            }
            catch (Exception ex)
            {
                myerr.AddError("调用WCF服务SSOLogin()方法出错:" + ex.Message);
                myerr.AddDugError(ex.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// 登出
        /// </summary>
        /// <param name="userCert">用户凭据</param>
        /// <param name="appId">AppId</param>
        /// <param name="myerr">错误信息</param>
        public void LoginOut(string userCert,string appId, MyError myerr)
        {
            try
            {
                ServiceResult result;
                // appId comes in as text and is parsed here, so a non-numeric value ends in the
                // catch block with no service call made.
                using (Mimetia.AppFrame.Web.Utility.ServiceReference1.AppFrameServiceClient service = new Mimetia.AppFrame.Web.Utility.ServiceReference1.AppFrameServiceClient())
                    result = service.zjaf_Logout(int.Parse(appId), userCert);
                if (result == null)
                {
                    myerr.AddError("登出操作失败，返回为null");
                }
                else
                {
                    // Logout reports failure only through myerr; a Normal result adds nothing to
                    // it.
                    if (!result.ResultType.Equals(ServiceResultType.Normal))
                    {
                        myerr.AddError("写入LOG调用WCF服务zjaf_Logout返回类：" + result.ResultType.ToString() + "信息：" + result.Message);
                        myerr.AddDugError(result.DebugMessage);
                    }
                }
            }
            catch (Exception ex)
            {
                myerr.AddError("调用WCF服务SSOLogin()方法出错:" + ex.Message);
                myerr.AddDugError(ex.StackTrace);
            }

        }

    }
}
