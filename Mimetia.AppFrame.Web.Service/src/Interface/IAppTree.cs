/*
 * Declares the lookups for an application's menu tree, function nodes, app list, function URLs,
 * app name and parameter lists, keyed by an application id and a user or login certificate string.
 */
using Mimetia.AppFrame.Web.Utility;
using Mimetia.AppFrame.Web.Service.Structs;
using Mimetia.AppFrame.Web.Utility.ServiceReference1;

namespace Mimetia.AppFrame.Web.Service.Interface
{
    /// <summary>
    /// 授权工作，用于获取树形结构 
    /// </summary>
    public interface IAppTree
    {
        SMenuFun[] GetAllNode(int appId, string userCert);

        /// <summary>
        /// Only this member also receives a MyError instance.
        /// </summary>
        UserMenuResult GetAppTree(int appId, string loginCert, MyError myerr);

        UserAppListResult GetAppList(int appId, string userCert);

        UserMenuResult GetFuncUrl(int appId, int funcId, string userCert, string funcType);

        /// <summary>
        /// This overload finds the function by file path instead of by function id and type.
        /// </summary>
        UserMenuResult GetFuncUrl(int appId, string filePath, string userCert);

        /// <summary>
        /// Here the application id is a string, not an int as in the other members.
        /// </summary>
        ServiceResult GetAppName(string appid);

        ServiceResult GetMenuTree(int appId, string loginCertId, string moduleId);

        ServiceResult GetParaList(int funcId, int userId, string loginCertId);

    }
}
