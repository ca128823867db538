/*
 * Builds the signed-in user's start-up data from the ASP.NET session. GetUserInfo reads the app id
 * and login certificate stored there and loads the user's details and menu tree through the
 * AppFrame web controls. It caches a UserInfo under WF_userInfo, then returns the user, the app
 * name and, when there is one, the tree. DoQuery is empty, so work happens only through the named
 * methods.
 */
using System.Collections.Generic;
using Mimetia.WebFrame.DataQuery.IModel;

namespace Mimetia.WebFrame.DataQuery.Model
{
    class PcModel : ResponseBase
    {
        public void GetUserInfo()
        {
            System.Web.SessionState.HttpSessionState Session = System.Web.HttpContext.Current.Session;
            Mimetia.WebFrame.Util.Log.Info("---------进入" );
            // Both session keys must be present before anything is loaded; if either is missing
            // the response becomes error -9998 and the method returns at once.
            if (Session["_APPID"] == null || Session["_USERCERT"] == null)
            {
                this.RetData.IsError = true;
                this.RetData.RetCode = "-9998";
                this.RetData.RetMsg = "登录过期";
                return;
            }
            Mimetia.WebFrame.Util.Log.Info("---------进入后");
            // The stored app id must be a numeric string, since int.Parse throws on anything else.
            int appid = int.Parse(Session["_APPID"].ToString());
            string usercert = Session["_USERCERT"].ToString();
            // One MyError instance is shared by the user lookup and the menu lookup below.
            Mimetia.AppFrame.Web.Utility.MyError myerr = new Mimetia.AppFrame.Web.Utility.MyError();
            Mimetia.AppFrame.Web.Control.CUser cUser = new Mimetia.AppFrame.Web.Control.CUser();
            var user = cUser.getUserInfo(appid, usercert, myerr);
            Mimetia.AppFrame.Web.Control.CAppTree cTree = new Mimetia.AppFrame.Web.Control.CAppTree();
            Mimetia.AppFrame.Web.Service.Structs.SAppTree[] menuTree;
            Mimetia.AppFrame.Web.Service.Structs.SFuncUrl[] funcUrls;
            // The tree is only returned when GetMenuTree gives one back; user info is returned
            // either way.
            cTree.GetMenuTree(appid, usercert, out menuTree, out funcUrls, myerr);
            bool hasPermit = menuTree != null;

            this.RetData.AddReturnData("rows", user);

            Mimetia.WebFrame.Model.UserInfo userInfo = new Mimetia.WebFrame.Model.UserInfo();
            userInfo.branchNo = user.branchNo;
            userInfo.name = user.userName;
            userInfo.userCode = user.userCode;
            userInfo.mobile = user.branchLevel;
            // Removing the old entry first leaves exactly one WF_userInfo entry, holding the user
            // from this call.
            if (Session["WF_userInfo"] != null)
                Session.Remove("WF_userInfo");
            Session.Add("WF_userInfo", userInfo);
            Mimetia.WebFrame.Util.Log.Info("---------appname前");
            this.RetData.AddReturnData("appName", Session["_APPNAME"].ToString());
            Mimetia.WebFrame.Util.Log.Info("---------appname后");

            if (hasPermit)
                this.RetData.AddReturnData("tree", menuTree);
        }

        internal void GetAllNode(int appId, string userCert)
        {
            Mimetia.AppFrame.Web.Service.Data.DAppTree dTree = new Mimetia.AppFrame.Web.Service.Data.DAppTree();
            var allNode = dTree.GetAllNode(appId, userCert);
            foreach (var item in allNode)
            {
                
            }
        }


        public override void DoQuery()
        {
        }
    }
        
}
