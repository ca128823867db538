/*
 * Drives the login, user and menu classes in process and checks their results against the app and
 * menu data in a JSON file that is read once for the class. Each test that needs a certificate
 * first calls Login with a temporary password, and that certificate then goes into every later
 * call. Each call reports failures through a MyError object that the test inspects afterwards.
 * Tests check the returned arrays and strings as well as the error text, such as the
 * E0004_InvalidLoginCert code after logout or with a bad certificate.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using Mimetia.AppFrame.Web.Control;
using Mimetia.AppFrame.Web.Service.Structs;
using Mimetia.AppFrame.Web.Utility;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Backend.Tests
{
    /// <summary>AppFrame 组件（登录、用户、菜单）经 WCF 访问 AppFrame 服务替身</summary>
    public class AppFrameTests : TestBase
    {
        /// <summary>
        /// Read once when the class is initialized. The path climbs four directories from the test
        /// binary folder, so it depends on the build output layout. Tests look up Apps and Menus by
        /// key in it.
        /// </summary>
        private static readonly JObject data = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/StandIns/standins.json")));

        /// <summary>
        /// Exchanges a temporary password for a login certificate for the given app. It fails the
        /// test if the MyError carries any error, so callers can use the returned certificate
        /// directly.
        /// </summary>
        private static string Login(string tmpPwd, int appId = 1)
        {
            CLogin login = new CLogin();
            login.SetLoginValue(new SLogin { AppId = appId, TempLoginCert = tmpPwd });
            MyError err = new MyError();
            string cert = login.GetLoginCert(err);
            Assert.False(err.IsHasError, err.GetErrorString());
            return cert;
        }

        [Fact]
        public void LoginSsoAndLogout()
        {
            string cert = Login("tmp-1001-app1");
            // SsoAppId asks to move from app 1 to app 2. SsoLogin returns a new temporary password
            // and fills Url on this same SLogin object, which is why the test keeps the sso
            // reference.
            SLogin sso = new SLogin { AppId = 1, userId = "1001", SsoAppId = 2 };
            CLogin login = new CLogin();
            login.SetLoginValue(sso);
            MyError err = new MyError();
            string tmpPwd = login.SsoLogin(cert, err);
            JToken app2 = data["Apps"].First(a => (int)a["AppId"] == 2);
            Assert.Equal((string)app2["BaseUrl"] + (string)app2["MainPage"], sso.Url);
            // The returned temporary password must itself be accepted by a normal login into app
            // 2.
            Assert.NotNull(Login(tmpPwd, 2));

            // Logging a function use succeeds while the certificate is live. The same err is
            // passed to SsoLogin, this call and LogOut before IsHasError is checked.
            new CUser().UserFuncLog(1, cert, 111, err);
            login.LogOut(cert, "1", err);
            Assert.False(err.IsHasError, err.GetErrorString());
            // After LogOut, the same certificate must be refused with the invalid-cert code.
            new CUser().UserFuncLog(1, cert, 111, err);
            Assert.Contains("E0004_InvalidLoginCert", err.GetErrorString());
        }

        [Fact]
        public void MenuTreeArraysFromServiceMenuList()
        {
            string cert = Login("tmp-1001-app1");
            SAppTree[] trees;
            SFuncUrl[] urls;
            MyError err = new MyError();
            CAppTree tree = new CAppTree();
            tree.GetMenuTree(1, cert, out trees, out urls, err);
            JArray menus = (JArray)data["Menus"]["1"];
            // There is one SAppTree per menu entry of app 1, in the type order P, M, F, F. There
            // is one SFuncUrl only for entries that have a Url.
            Assert.Equal(menus.Count, trees.Length);
            Assert.Equal(new[] { 'P', 'M', 'F', 'F' }, trees.Select(t => t.type).ToArray());
            Assert.Equal(menus.Count(m => m["Url"] != null), urls.Length);
            // Function 112 carries its report type, and node 11 holds the char 'N' in url.
            Assert.Equal("FINE", urls.First(u => u.funcId == 112).reportType);
            Assert.Equal('N', trees.First(t => t.id == 11).url);

            // A bad certificate leaves trees null and adds the invalid-cert code to err. The out
            // arrays are overwritten rather than kept from the previous call.
            tree.GetMenuTree(1, "bad-cert", out trees, out urls, err);
            Assert.Null(trees);
            Assert.Contains("E0004_InvalidLoginCert", err.GetErrorString());
        }

        [Fact]
        public void LookupsOverAllNodes()
        {
            SAppTree[] trees;
            SFuncUrl[] urls;
            CAppTree tree = new CAppTree();
            // GetAllNode takes no MyError and is called with an empty certificate. The lookups
            // below run only after its arrays are assigned to AppTrees and FuncUrlTrees.
            tree.GetAllNode(1, "", out trees, out urls);
            tree.AppTrees = trees;
            tree.FuncUrlTrees = urls;
            Assert.Equal(11, tree.GetNodeByType('P').Count());
            Assert.Equal("菜单1", tree.getNodeName('M', 11));
            Assert.Null(tree.getNodeName('M', 99));
            Assert.Equal(2, tree.GetNodeByTypeAndIds('F', 12).Count());
            // GetPlateId returns the plate id as a string. Function 18 resolves to "1", module 15
            // resolves to "2", and plate 7 returns its own id "7". An unknown id gives null.
            Assert.Equal("1", tree.GetPlateId('F', 18));
            Assert.Equal("2", tree.GetPlateId('M', 15));
            Assert.Equal("7", tree.GetPlateId('P', 7));
            Assert.Null(tree.GetPlateId('F', 99));
            Assert.Equal("www.baidu.com", tree.GetFuncUrl('F', 20).url);
            Assert.Equal(15, tree.GetFuncUrlByUrl("/AppManage/AppDefine.aspx?id=1").funcId);
        }

        [Fact]
        public void AppListUrlsNameAndParameters()
        {
            string cert = Login("tmp-1001-app1");
            MyError err = new MyError();
            CAppTree tree = new CAppTree();
            SAppTree[] apps;
            tree.GetAppList(out apps, 1, cert, err);
            Assert.Equal(data["Apps"].Select(a => (string)a["AppName"]), apps.Select(a => a.name));

            // GetUrl has two forms. One takes a function id and type and returns the URL record.
            // The other takes a URL path and returns the record with its funcId. An unmatched path
            // gives null.
            Assert.Equal("/report/business.aspx", tree.GetUrl(1, 112, cert, "F", err).url);
            Assert.Equal(111, tree.GetUrl(1, "/appmanage/user.aspx", cert, err).funcId);
            // A fresh MyError keeps this expected miss out of err, which must still be clean at
            // the end of the test.
            Assert.Null(tree.GetUrl(1, "/nowhere.aspx", cert, new MyError()));
            Assert.Equal((string)data["Apps"][0]["AppName"], tree.GetAppName("1"));
            // An unknown app id gives an empty string rather than null.
            Assert.Equal("", tree.GetAppName("99"));

            // Parameter values are keyed by code. The _ZJFRAMEPARACODE entry holds an ArrayList of
            // those codes in order. A function without parameters gives null.
            Hashtable paras = tree.GetParaList(111, 1001, cert, err);
            Assert.Equal("8601", paras["branchNo"]);
            Assert.Equal("<root><col name=\"userCode\" /></root>", paras["cols"]);
            Assert.Equal(new[] { "branchNo", "cols" }, ((ArrayList)paras["_ZJFRAMEPARACODE"]).Cast<string>());
            Assert.Null(tree.GetParaList(112, 1001, cert, err));
            Assert.False(err.IsHasError, err.GetErrorString());
        }

        [Fact]
        public void HtmlMenuFromModuleXml()
        {
            string cert = Login("tmp-1001-app1");
            MyError err = new MyError();
            CAppTree tree = new CAppTree();
            // This overload renders module M01 of app 1 as nested ul/li HTML into menuStr. Each
            // module gets a top link with a sub list, groups are fly items, functions are
            // target=_blank links, and a help item comes last.
            tree.GetMenuTree(1, cert, "M01", err);
            Assert.Equal("<ul id = \"nav\">"
                + "<li class=\"top\"><a href=\"#\" rel=\"M01\" class=\"top_link\"><span class=\"down\">系统管理</span></a><ul id=\"M01\" class=\"sub\">"
                + "<li><a href=\"#\" class=\"fly\">基础设置</a><ul>"
                + "<li><a href=\"/appmanage/user.aspx\" target=\"_blank\">用户管理</a></li>"
                + "<li><a href=\"./goapplication.aspx?zjappid=2\" target=\"_blank\">报表平台</a></li>"
                + "</ul></li></ul></li>"
                + "<li class=\"top\"><a href=\"help.aspx\" title=\"建设中\" class=\"top_link\"><span>帮助</span></a></li></ul>", tree.menuStr);

            // An unknown module code is reported through err, with the code in the message.
            tree.GetMenuTree(1, cert, "M99", err);
            Assert.Contains("M99", err.GetErrorString());
        }
    }
}
