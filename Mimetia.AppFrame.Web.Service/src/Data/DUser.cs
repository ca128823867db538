/*
 * Fetches user details and records function-use log entries through the AppFrame service, opening
 * a new client per call and returning the service result unchanged; service faults are not caught
 * here.
 */
using Mimetia.AppFrame.Web.Service.Interface;
using Mimetia.AppFrame.Web.Utility;
using Mimetia.AppFrame.Web.Utility.ServiceReference1;

namespace Mimetia.AppFrame.Web.Service.Data
{
    public class DUser:IUser
    {
        /// <summary>
        /// 根据用户凭据获取用户信息实体
        /// </summary>
        /// <param name="appId">应用程序ID</param>
        /// <param name="userCert">用户凭据</param>
        /// <returns></returns>
        public UserInfoResult GetUserInfo(int appId, string userCert)
        {
            Mimetia.AppFrame.Web.Utility.ServiceReference1.UserInfoResult serviceResult;
            using (Mimetia.AppFrame.Web.Utility.ServiceReference1.AppFrameServiceClient service = new Mimetia.AppFrame.Web.Utility.ServiceReference1.AppFrameServiceClient())
                serviceResult = service.zjaf_GetUserInfo(appId, userCert);

            return serviceResult;
        }

        /// <summary>
        /// 根据凭据记录操作日志
        /// </summary>
        /// <param name="appId"></param>
        /// <param name="loginCertId"></param>
        /// <param name="funcId"></param>
        /// <returns></returns>
        public ServiceResult UserFuncLog(int appId,string loginCertId,int funcId)
        {
            // Makes one logging call for the given appId, loginCertId and funcId; the returned
            // ServiceResult is the only sign of whether it succeeded.
            using (Mimetia.AppFrame.Web.Utility.ServiceReference1.AppFrameServiceClient service = new AppFrameServiceClient())
                return service.zjaf_UserFuncLog(appId, loginCertId, funcId);
        }

    }
}
