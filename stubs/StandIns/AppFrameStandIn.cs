// 替身（stand-in）：AppFrame 服务（登录、用户、菜单），契约为 ServiceReference1.IAppFrameService。
// 只实现本项目代码调用的操作，数据取自 standins.json；登录凭据在内存中签发和注销。
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Mimetia.AppFrame.Web.Utility.ServiceReference1;

namespace StandIns
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class AppFrameStandIn : IAppFrameService
    {
        private readonly StandInData data;
        // 登录凭据 -> 临时密码记录（用户和应用）
        private readonly Dictionary<string, TempPassword> certs = new Dictionary<string, TempPassword>();

        public AppFrameStandIn(StandInData data)
        {
            this.data = data;
        }

        private TempPassword FindCert(string cert)
        {
            lock (certs)
            {
                TempPassword login;
                return cert != null && certs.TryGetValue(cert, out login) ? login : null;
            }
        }

        private static T Invalid<T>(T result, string cert) where T : class
        {
            typeof(T).GetProperty("ResultType").SetValue(result, ServiceResultType.E0004_InvalidLoginCert, null);
            typeof(T).GetProperty("Message").SetValue(result, "无效的登录凭据：" + cert, null);
            return result;
        }

        private MenuItem[] AppMenus(int appId)
        {
            MenuItem[] menus;
            return data.Menus.TryGetValue(appId.ToString(), out menus) ? menus : new MenuItem[0];
        }

        public UserLoginResult zjaf_GeneralLogin(int appId, string tmpPwd)
        {
            TempPassword tmp;
            lock (certs)
                tmp = data.TempPasswords.FirstOrDefault(t => t.TmpPwd == tmpPwd && t.AppId == appId);
            if (tmp == null)
                return new UserLoginResult { ResultType = ServiceResultType.E0104_ErrorPassword, Message = "无效的临时密码" };
            string cert = Guid.NewGuid().ToString("N");
            lock (certs)
                certs[cert] = tmp;
            return new UserLoginResult { ResultType = ServiceResultType.Normal, LoginData = new UserLoginData { Cert = new LoginCertData { Cert = cert } } };
        }

        public UserSSOLoginResult zjaf_SSOLogin(int userId, int rootAppId, string loginCert, int appId)
        {
            TempPassword login = FindCert(loginCert);
            if (login == null || login.UserId != userId)
                return Invalid(new UserSSOLoginResult(), loginCert);
            AppInfo app = data.Apps.FirstOrDefault(a => a.AppId == appId);
            if (app == null)
                return new UserSSOLoginResult { ResultType = ServiceResultType.E00302_InvalidApp, Message = "无效的应用：" + appId };
            TempPassword tmp = new TempPassword { TmpPwd = Guid.NewGuid().ToString("N"), UserId = userId, AppId = appId };
            lock (certs)
                data.TempPasswords.Add(tmp);
            return new UserSSOLoginResult
            {
                ResultType = ServiceResultType.Normal,
                LoginData = new UserSSOLoginData { tmpPwd = new TempPwdData { BaseUrl = app.BaseUrl, MainPage = app.MainPage, tmpPwd = tmp.TmpPwd } }
            };
        }

        public ServiceResult zjaf_Logout(int appId, string loginCert)
        {
            lock (certs)
            {
                if (loginCert == null || !certs.Remove(loginCert))
                    return Invalid(new ServiceResult(), loginCert);
            }
            return new ServiceResult { ResultType = ServiceResultType.Normal };
        }

        public UserInfoResult zjaf_GetUserInfo(int appId, string loginCert)
        {
            TempPassword login = FindCert(loginCert);
            if (login == null)
                return Invalid(new UserInfoResult(), loginCert);
            UserInfo user = data.Users.First(u => u.UserId == login.UserId);
            return new UserInfoResult { ResultType = ServiceResultType.Normal, UserData = new UserInfoData { UserInfo = user.Detail } };
        }

        public ServiceResult zjaf_UserFuncLog(int appId, string loginCertId, int funcId)
        {
            TempPassword login = FindCert(loginCertId);
            if (login == null)
                return Invalid(new ServiceResult(), loginCertId);
            return new ServiceResult { ResultType = ServiceResultType.Normal };
        }

        public UserMenuResult zjaf_GetUserMenuList(int appId, string loginCert)
        {
            if (FindCert(loginCert) == null)
                return Invalid(new UserMenuResult(), loginCert);
            return new UserMenuResult { ResultType = ServiceResultType.Normal, UserMenuData = new UserMenuData { MenuList = AppMenus(appId) } };
        }

        public UserAppListResult zjaf_GetUserAppList(int appId, string loginCert)
        {
            if (FindCert(loginCert) == null)
                return Invalid(new UserAppListResult(), loginCert);
            UserAppData[] apps = data.Apps.Select(a => new UserAppData { AppId = a.AppId, AppName = a.AppName }).ToArray();
            return new UserAppListResult { ResultType = ServiceResultType.Normal, UserAppListData = new UserAppListData { AppList = apps } };
        }

        public UserMenuResult zjaf_GetFuncUrl(int appId, int funcId, string menuType, string loginCert)
        {
            if (FindCert(loginCert) == null)
                return Invalid(new UserMenuResult(), loginCert);
            MenuItem[] found = AppMenus(appId).Where(m => m.MenuId == funcId && m.Url != null).ToArray();
            return new UserMenuResult { ResultType = ServiceResultType.Normal, UserMenuData = new UserMenuData { MenuList = found } };
        }

        public UserMenuResult zjaf_GetFuncId(int appId, string url, string loginCert)
        {
            if (FindCert(loginCert) == null)
                return Invalid(new UserMenuResult(), loginCert);
            MenuItem[] found = AppMenus(appId).Where(m => m.Url != null && string.Equals(m.Url, url, StringComparison.OrdinalIgnoreCase)).ToArray();
            return new UserMenuResult { ResultType = ServiceResultType.Normal, UserMenuData = new UserMenuData { MenuList = found } };
        }

        public ServiceResult zjaf_GetUserApplication(int appId)
        {
            AppInfo app = data.Apps.FirstOrDefault(a => a.AppId == appId);
            if (app == null)
                return new ServiceResult { ResultType = ServiceResultType.E00302_InvalidApp, Message = "无效的应用：" + appId };
            return new ServiceResult { ResultType = ServiceResultType.Normal, AnyOtherData = new AnyData { Data = app.AppName } };
        }

        public ServiceResult zjaf_GetUserFuncModule(int appId, string loginCertId, string moduleId)
        {
            if (FindCert(loginCertId) == null)
                return Invalid(new ServiceResult(), loginCertId);
            string xml;
            if (!data.Modules.TryGetValue(moduleId, out xml))
                return new ServiceResult { ResultType = ServiceResultType.E0201_NoPermit, Message = "没有该模块的权限：" + moduleId };
            return new ServiceResult { ResultType = ServiceResultType.Normal, AnyOtherData = new AnyData { Data = xml } };
        }

        public ServiceResult zjaf_GetFuncParaList(int funcId, int userId, string loginCertId)
        {
            TempPassword login = FindCert(loginCertId);
            if (login == null || login.UserId != userId)
                return Invalid(new ServiceResult(), loginCertId);
            string xml;
            data.FuncParas.TryGetValue(funcId.ToString(), out xml);
            return new ServiceResult { ResultType = ServiceResultType.Normal, OutList = xml == null ? new string[0] : new[] { xml } };
        }

        // 以下操作本项目的代码不调用
        public UserLoginResult zjaf_Login(int appId, string userCode, string userPassword, string clientIP) { throw new NotSupportedException(); }
        public UserInfoResult zjaf_GetInvalidUserInfo(int appId, string userCode) { throw new NotSupportedException(); }
        public UserFrameDataResult zjaf_GetUserFrameData(int appId, string loginCert, string userCode, string frameType) { throw new NotSupportedException(); }
        public ServiceResult zjaf_GetAppInfo(int appId) { throw new NotSupportedException(); }
        public ServiceResult zjaf_SendSms(int appId, string loginCertId, int smsTypeId, string content, string[] mobileList) { throw new NotSupportedException(); }
        public ServiceResult zjaf_SendGroupSms(int appId, string loginCertId, int smsTypeId, string content, string groupName) { throw new NotSupportedException(); }
        public ServiceResult zjaf_SendActiveCode(int appId, string userCode, string activeType, int sendTypeId) { throw new NotSupportedException(); }
        public ServiceResult zjaf_SendActiveCode1(int appId, string userCode, string activeType, string connectNo, int sendTypeId) { throw new NotSupportedException(); }
        public ServiceResult zjaf_CheckActiveCode(int appId, string userCode, string activeCode, string newPwd, string extraData, string extraType) { throw new NotSupportedException(); }
        public ServiceResult zjaf_CheckActiveCode1(int appId, string userCode, string activeCode, string newPwd, string connectNo, string activeType) { throw new NotSupportedException(); }
        public ServiceResult zjaf_CheckActiveCodeForLossPwd(int appId, string userCode, string activeCode, string newPwd) { throw new NotSupportedException(); }
        public UserDefSsoParaResult zjaf_GetUserSsoPara(string loginCertId) { throw new NotSupportedException(); }
    }
}
