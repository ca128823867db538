using Mimetia.AppFrame.Web.Utility;
using Mimetia.AppFrame.Web.Utility.ServiceReference1;

namespace Mimetia.AppFrame.Web.Service.Interface
{
    //为用户操作服务定义接口
    public interface IUser
    {
        /// <summary>
        /// 获取USER的详细信息
        /// </summary>
        /// <param name="appId">appid</param>
        /// <param name="userCert">人员登录凭证</param>
        /// <returns>返回UserInfo信息</returns>
        UserInfoResult GetUserInfo(int appId, string userCert);

        /// <summary>
        /// 添加USER操作日志
        /// </summary>
        /// <param name="appId">appid</param>
        /// <param name="loginCertId">人员登录凭证</param>
        /// <param name="funcId">进入功能的编码</param>
        /// <returns>返回类型结果</returns>
        ServiceResult UserFuncLog(int appId, string loginCertId, int funcId);

    }
}
