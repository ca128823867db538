// 替身数据：standins.json 的结构（应用、用户、临时密码、菜单、模块、功能参数、OAuth 客户端）
using System.Collections.Generic;
using Mimetia.AppFrame.Web.Utility.ServiceReference1;

namespace StandIns
{
    public class StandInData
    {
        public List<AppInfo> Apps = new List<AppInfo>();
        public List<UserInfo> Users = new List<UserInfo>();
        public List<TempPassword> TempPasswords = new List<TempPassword>();
        public Dictionary<string, MenuItem[]> Menus = new Dictionary<string, MenuItem[]>();
        public Dictionary<string, string> Modules = new Dictionary<string, string>();
        public Dictionary<string, string> FuncParas = new Dictionary<string, string>();
        public int VerifyCodeSeconds;
        public List<OAuthClient> OAuthClients = new List<OAuthClient>();
        public string OAuthExpiresIn;
        public string OAuthScope;
    }

    public class AppInfo
    {
        public int AppId;
        public string AppName;
        public string BaseUrl;
        public string MainPage;
    }

    public class UserInfo
    {
        public int UserId;
        public UserInfoDetailData Detail;
    }

    public class TempPassword
    {
        public string TmpPwd;
        public int UserId;
        public int AppId;
    }

    public class OAuthClient
    {
        public string AppId;
        public string Secret;
        public Dictionary<string, string> Codes = new Dictionary<string, string>();
    }
}
