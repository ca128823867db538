/*
 * Answers menu-tree, application-list, function and module queries for the web layer. Each method
 * except GetAllNode opens a fresh AppFrameServiceClient, makes one call and hands the service's
 * result object back unchanged, with no null or ResultType checks and no caching between calls.
 * GetAllNode is different: it ignores its arguments and builds a fixed in-memory list of SMenuFun
 * nodes, which it also keeps in the MenuFunTree field. No method depends on another having run
 * first, so they can be called in any order.
 */
using System.Web;
using Mimetia.AppFrame.Web.Service.Interface;
using Mimetia.AppFrame.Web.Service.Structs;
using Mimetia.AppFrame.Web.Utility;
using Mimetia.AppFrame.Web.Utility.ServiceReference1;

namespace Mimetia.AppFrame.Web.Service.Data
{
    /// <summary>
    /// 菜单树模块的实现类，
    /// 主要通过调用WCF服务来获取菜单树相关信息
    /// </summary>
    public class DAppTree : IAppTree
    {
        /// <summary>
        /// Holds the array most recently built by GetAllNode on this instance; it is null until
        /// GetAllNode runs, and each call replaces it with a new array.
        /// </summary>
        private SMenuFun[] MenuFunTree;
        /// <summary>
        /// 通过调用WCF服务获取菜单树相关信息
        /// </summary>
        /// <param name="appId">应用程序ID</param>
        /// <param name="loginCert">登入凭据</param>
        /// <param name="myerr">错误信息实体</param>
        /// <returns></returns>
        public UserMenuResult GetAppTree(int appId, string loginCert, MyError myerr)
        {
            // A new service client is built on every call and closed when the call returns; the
            // myerr argument is not used, and any fault from the call propagates to the caller.
            using (Mimetia.AppFrame.Web.Utility.ServiceReference1.AppFrameServiceClient service = new Mimetia.AppFrame.Web.Utility.ServiceReference1.AppFrameServiceClient())
                return service.zjaf_GetUserMenuList(appId, loginCert);
        }

        /// <summary>
        /// Returns a fixed list built in code rather than by a service call; appId and userCert are
        /// not read, so every caller gets the same nodes.
        /// </summary>
        public SMenuFun[] GetAllNode(int appId, string userCert)
        {

            // Nodes form a tree through upId: 'P' nodes sit at the top with upId 0, 'M' nodes
            // point at a 'P' id and 'F' nodes point at an 'M' id. For example 功能6 (id 18, upId 12)
            // hangs under 菜单5 (id 12, upId 1), which hangs under 测试板块1 (id 1, upId 0). The same id
            // number appears on more than one entry, across types and among 'F' entries, so a
            // lookup by id alone can match several nodes; type plus id, or position in the array,
            // tells them apart.
            SMenuFun[] result = { 
                new SMenuFun{id = 1,type ='P',url = "",name = "测试板块1",upId =0},
                new SMenuFun{id = 2,type ='P',url = "",name = "测试板块2",upId =0},
                new SMenuFun{id = 3,type ='P',url = "",name = "测试板块3",upId =0},
                new SMenuFun{id = 4,type ='P',url = "",name = "测试板块4",upId =0},
                new SMenuFun{id = 5,type ='P',url = "",name = "测试板块5",upId =0},
                new SMenuFun{id = 6,type ='P',url = "",name = "测试板块6",upId =0},
                new SMenuFun{id = 7,type ='P',url = "",name = "测试板块7",upId =0},
                new SMenuFun{id = 8,type ='P',url = "",name = "测试板块8",upId =0},
                new SMenuFun{id = 9,type ='P',url = "",name = "测试板块9",upId =0},
                new SMenuFun{id = 10,type ='P',url = "",name = "测试板块9",upId =0},
                new SMenuFun{id =11,type ='P',url = "http://www.baidu.com",name = "测试板块4",upId =0},
                new SMenuFun{id = 11,type ='M',url = "",name = "菜单1",upId =1},
                 new SMenuFun{id = 12,type ='M',url = "",name = "菜单5",upId =1},
                 new SMenuFun{id = 13,type ='M',url = "",name = "菜单6",upId =1},
                  new SMenuFun{id = 14,type ='M',url = "",name = "菜单7",upId =1},
               new SMenuFun{id = 15,type ='M',url = "",name = "菜单3",upId =2},
               new SMenuFun{id = 16,type ='M',url = "",name = "菜单4",upId =3},
               new SMenuFun{id = 17,type ='M',url = "",name = "菜单1",upId =1},
                 new SMenuFun{id = 18,type ='M',url = "",name = "菜单5",upId =1},
                 new SMenuFun{id = 19,type ='M',url = "",name = "菜单6",upId =1},
                  new SMenuFun{id = 20,type ='M',url = "",name = "菜单7",upId =1},
               new SMenuFun{id = 21,type ='M',url = "",name = "菜单3",upId =2},
               new SMenuFun{id = 22,type ='M',url = "",name = "菜单4",upId =3},
               new SMenuFun{id = 23,type ='M',url = "http://www.sina.com",name = "菜单9",upId =1},
               new SMenuFun{id = 15,type ='F',url = "/appmanage/appdefine.aspx",name = "功能1",upId =11},
               new SMenuFun{id = 16,type ='F',url = "http://www.portal.example",name = "功能4",upId =11},
               new SMenuFun{id = 15,type ='F',url = "http://www.163.com",name = "功能1",upId =11},
               new SMenuFun{id = 16,type ='F',url = "http://www.portal.example",name = "功能4",upId =11},
               new SMenuFun{id = 17,type ='F',url = "http://www.zol.com.cn",name = "功能5",upId =11},
               new SMenuFun{id = 15,type ='F',url = "http://www.163.com",name = "功能1",upId =11},
               new SMenuFun{id = 16,type ='F',url = "http://www.portal.example",name = "功能4",upId =11},
               new SMenuFun{id = 17,type ='F',url = "http://www.zol.com.cn",name = "功能5",upId =11},
               new SMenuFun{id = 15,type ='F',url = "http://www.163.com",name = "功能1",upId =11},
               new SMenuFun{id = 16,type ='F',url = "http://www.portal.example",name = "功能4",upId =11},
               new SMenuFun{id = 17,type ='F',url = "http://www.zol.com.cn",name = "功能5",upId =11},
               new SMenuFun{id = 17,type ='F',url = "http://www.zol.com.cn",name = "功能5",upId =11},
               new SMenuFun{id = 18,type ='F',url = "http://www.qq.com",name = "功能6",upId =12},
               new SMenuFun{id = 19,type ='F',url = "http://www.sohu.com",name = "功能7",upId =12},
               new SMenuFun{id = 20,type ='F',url = "www.baidu.com",name = "功能8",upId =15},
               new SMenuFun{id = 21,type ='F',url = "http://www.branch.portal.example",name = "功能9",upId =15},
               new SMenuFun{id = 22,type ='F',url = "http://www.branch.portal.example",name = "功能10",upId =13},
               new SMenuFun{id = 23,type ='F',url = "http://www.branch.portal.example",name = "功能11",upId =13},
               new SMenuFun{id = 24,type ='F',url = "http://www.branch.portal.example",name = "功能12",upId =14},
               new SMenuFun{id = 25,type ='F',url = "http://www.branch.portal.example",name = "功能13",upId =14},
               new SMenuFun{id = 29,type ='F',url = "http://www.branch.portal.example",name = "功能13",upId =14}

            };
            // The same array reference is stored and returned, so a caller that edits an element
            // also changes what MenuFunTree holds.
            MenuFunTree = result;
            return MenuFunTree;
        }


        /// <summary>
        /// 通过调用WCF服务获取应用列表相关信息
        /// </summary>
        /// <param name="appId">应用程序ID</param>
        /// <param name="userCert">用户凭证</param>
        /// <returns></returns>
        public UserAppListResult GetAppList(int appId, string userCert)
        {
            // Same pattern as GetAppTree: the service's UserAppListResult is returned as is, so
            // the caller must check its ResultType and handle null; a communication fault is not
            // caught here and reaches the caller.
            using (Mimetia.AppFrame.Web.Utility.ServiceReference1.AppFrameServiceClient service = new Mimetia.AppFrame.Web.Utility.ServiceReference1.AppFrameServiceClient())
                return service.zjaf_GetUserAppList(appId, userCert);
        }

        /// <summary>
        /// 查询功能权限属性（WCF服务方法zjaf_GetFuncParaList）
        /// </summary>
        /// <param name="funcId">功能权限ID</param>
        /// <param name="userId">用户ID</param>
        /// <param name="loginCertId">登录凭据</param>
        /// <returns></returns>
        public ServiceResult GetParaList(int funcId, int userId, string loginCertId)
        {
            // funcId, userId and loginCertId pass through unchanged in the service's parameter
            // order, and the ServiceResult is returned without inspection.
            using (Mimetia.AppFrame.Web.Utility.ServiceReference1.AppFrameServiceClient service = new Mimetia.AppFrame.Web.Utility.ServiceReference1.AppFrameServiceClient())
                return service.zjaf_GetFuncParaList(funcId, userId, loginCertId);
        }

        /// <summary>
        /// 根据功能权限ID获取功能URL（WCF服务方法zjaf_GetFuncUrl）
        /// </summary>
        /// <param name="funcId">功能权限ID</param>
        /// <param name="userCert">用户凭据</param>
        /// <returns></returns>
        public UserMenuResult GetFuncUrl(int appId, int funcId, string userCert, string funcType)
        {
            using (Mimetia.AppFrame.Web.Utility.ServiceReference1.AppFrameServiceClient service = new Mimetia.AppFrame.Web.Utility.ServiceReference1.AppFrameServiceClient())
            {
                // The service takes funcType before userCert, the reverse of this method's
                // parameter list, so the two strings are swapped into place here; keep that order
                // if either signature changes.
                return service.zjaf_GetFuncUrl(appId, funcId, funcType, userCert);
            }
        }


        /// <summary>
        /// 根据文件路径获取功能信息（WCF服务方法zjaf_GetFuncId）
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="userCert">用户凭据</param>
        /// <returns></returns>
        public UserMenuResult GetFuncUrl(int appId, string filePath, string userCert)
        {
            // This overload shares GetFuncUrl's name and return type but looks a function up by
            // filePath through zjaf_GetFuncId, so the argument types decide which service
            // operation is reached.
            using (Mimetia.AppFrame.Web.Utility.ServiceReference1.AppFrameServiceClient service = new Mimetia.AppFrame.Web.Utility.ServiceReference1.AppFrameServiceClient())
            {
                return service.zjaf_GetFuncId(appId, filePath, userCert);
            }
        }



        /// <summary>
        /// 调用WCF服务zjaf_GetUserApplication取得应用信息
        /// </summary>
        /// <param name="appid"></param>
        /// <returns></returns>
        public ServiceResult GetAppName(string appid)
        {
            using (Mimetia.AppFrame.Web.Utility.ServiceReference1.AppFrameServiceClient service = new Mimetia.AppFrame.Web.Utility.ServiceReference1.AppFrameServiceClient())
            {
                // appid arrives as text and is converted with int.Parse, so "12" becomes 12; null,
                // non-numeric or out-of-range text throws before the service is called, and the
                // exception leaves this method uncaught.
                return service.zjaf_GetUserApplication(int.Parse(appid));
            }
        }

        /// <summary>
        /// 调用WCF服务zjaf_GetUserFuncModule取得模块列表
        /// </summary>
        /// <param name="appId"></param>
        /// <param name="loginCertId"></param>
        /// <param name="moduleId"></param>
        /// <returns></returns>
        public ServiceResult GetMenuTree(int appId, string loginCertId, string moduleId)
        {
            using (Mimetia.AppFrame.Web.Utility.ServiceReference1.AppFrameServiceClient service = new Mimetia.AppFrame.Web.Utility.ServiceReference1.AppFrameServiceClient())
            {
                // moduleId is passed on as a string without parsing or checking, unlike
                // GetAppName's id, so its format is left to the service.
                return service.zjaf_GetUserFuncModule(appId, loginCertId, moduleId);
            }
        }
    }
}
