/*
 * Fetches a user's details and records a function-use log entry through DUser. Each method turns
 * the service result into either a return value or messages appended to the MyError the caller
 * supplies. Exceptions raised inside either method are caught and reported as an error message
 * plus the stack trace as debug text. getUserInfo signals failure only by returning null, and
 * UserFuncLog returns nothing, so callers must inspect MyError afterwards. Each call creates its
 * own DUser, so the two methods share no state.
 */
using Mimetia.AppFrame.Web.Service.Data;
using Mimetia.AppFrame.Web.Service.Structs;
using Mimetia.AppFrame.Web.Utility;

namespace Mimetia.AppFrame.Web.Control
{
    /// <summary>
    /// 与用户和系统对应
    /// </summary>
    public class CUser
    {
        /// <summary>
        /// 获取用户信息
        /// </summary>
        /// <returns>返回SUser结构体</returns>
        public Service.Structs.SUser getUserInfo(int appId, string userCert, MyError myerr)
        {
            try
            {
                // A new DUser is created on every call rather than held in a field.
                DUser data = new DUser();

                Utility.ServiceReference1.UserInfoResult userInfo = data.GetUserInfo(appId, userCert);
                // A null result or null UserData is reported and returns null before ResultType is
                // read.
                if (userInfo == null || userInfo.UserData == null)
                {
                    myerr.AddError("获取用户信息失败:userInfoResult返回对象为空");
                    return null;
                }

                // Only a Normal result produces a user. Any other result type falls through to the
                // error message below.
                if (userInfo.ResultType.Equals(Utility.ServiceReference1.ServiceResultType.Normal))
                {
                    Utility.ServiceReference1.UserInfoDetailData uinfo = userInfo.UserData.UserInfo;
                    // Copies the service's detail fields one-to-one into the SUser returned to the
                    // caller.
                    SUser myUser = new SUser
                    {
                        userName = uinfo.name,
                        branchName = uinfo.BranchName,
                        deptName = uinfo.DeptName,
                        branchNo = uinfo.BranchNo,
                        userType = uinfo.UserType,
                        postName = uinfo.PostName,
                        userCode = uinfo.usercode,
                        lineName = uinfo.LineName,
                        branchLevel = uinfo.BranchLevel
                    };
                    return myUser;
                }
                else
                    myerr.AddError("写入LOG调用WCF服务zjaf_GetUserInfo返回类：" + userInfo.ResultType.ToString() + "信息：" + userInfo.Message);
                // Reached only for non-Normal results, since the Normal branch has already
                // returned. It appends the service's debug text after the error message.
                myerr.AddDugError(userInfo.DebugMessage);
                return null;
            }
            catch (System.Exception ex)
            {
                // Any exception thrown by the service call or while reading the result ends here,
                // and the caller gets null with both the message and the stack trace recorded.
                myerr.AddError("获取用户信息出错:" + ex.Message);
                myerr.AddDugError(ex.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// 记录功能操作日志
        /// </summary>
        /// <param name="appId">应用ID</param>
        /// <param name="loginCertId">登录凭据</param>
        /// <param name="funcId">功能ID</param>
        /// <param name="myerr">消息集合</param>
        public void UserFuncLog(int appId, string loginCertId, int funcId, MyError myerr)
        {
            try
            {
                DUser dUser = new DUser();
                // Unlike getUserInfo, the result is not checked for null before ResultType is
                // read. Any exception from that read lands in the catch block.
                Utility.ServiceReference1.ServiceResult logResult = dUser.UserFuncLog(appId, loginCertId, funcId);
                if (!logResult.ResultType.Equals(Utility.ServiceReference1.ServiceResultType.Normal))
                {
                    // An E0007_LoginCertTimeOut result is reported to the user as expired credentials, with no
                    // debug detail attached.
                    if (logResult.ResultType.Equals(Utility.ServiceReference1.ServiceResultType.E0007_LoginCertTimeOut))
                        myerr.AddError("用户凭据已过期请重新登录");
                    else
                    {
                        myerr.AddError("写入LOG调用WCF服务zjaf_UserFuncLog返回类型："
                        + logResult.ResultType.ToString() + "信息：" + logResult.Message);
                        // Only failures other than the login-certificate timeout carry the
                        // service's debug text.
                        myerr.AddDugError(logResult.DebugMessage);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Errors are recorded rather than rethrown, so a logging failure never interrupts
                // the caller.
                myerr.AddError("调用zjaf_UserFuncLog出错: " + ex.Message);
                myerr.AddDugError(ex.StackTrace);
            }
        }
    }
}
