/*
 * Exercises the site's entrance links and login pages over HTTP, plus the user-string logic of
 * UserInfo in process. A link taken from a message reply is opened with the same client, whose
 * cookie then carries the session. Later Ajax calls on that client show that the session holds the
 * user. Links with a corrupted tail or a past ExpireTime are refused with 403. The in-process test
 * builds its own HttpContext through Support.FakeSession and changes the user's database row
 * between calls.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Web;
using Mimetia.WebFrame.Model;
using Mimetia.WebFrame.Util;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Backend.Tests
{
    /// <summary>网页入口、网页令牌、会话用户，以及框架登录入口与 PC 端用户</summary>
    public class EntranceTests : TestBase
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so each test starts with a client that
        /// has no cookies and therefore no session.
        /// </summary>
        private readonly HttpClient client = Support.NewClient();

        /// <summary>
        /// This is the RetMsg the site returns for Ajax calls made without a session user. Tests
        /// use it to show that no session exists.
        /// </summary>
        private const string SessionRefused = "会话已超时或非法网页访问，请重新打开.";

        [Fact]
        public void GoodLinkSetsTheSessionAndRedirects()
        {
            Assert.Equal(SessionRefused, (string)Support.Ajax(client, "GetMsgExtraData", new { })["RetMsg"]);
            string user = Support.NewId("U");
            HttpResponseMessage resp = Support.EnterSite(client, user);
            // A valid link answers 302 to the home page. The client does not follow redirects, so
            // Location can be checked directly.
            Assert.Equal(HttpStatusCode.Found, resp.StatusCode);
            Assert.Equal(Support.Site + "Pages/home.html", resp.Headers.Location.ToString());
            Assert.Equal("0", (string)Support.Ajax(client, "GetMsgExtraData", new { })["RetCode"]);
            // The successful Ajax call is logged under the user's code, and the request code has a
            // definition row with its display name.
            Assert.Equal("GetMsgExtraData", Support.Scalar("SELECT reqCode FROM dbo.zjwx00reqLog WHERE userCode=@u", "@u", user));
            Assert.Equal("取得消息附加数据", Support.Scalar("SELECT name FROM dbo.zjwx00reqDef WHERE reqCode='GetMsgExtraData'"));
        }

        [Fact]
        public void BadSignatureAndExpiredLinkAreRefused()
        {
            string url = Support.ReplyUrl(Support.Msg(client, "U5", "text", "<Content>MYHOME</Content>"));
            // Replacing the link's last four characters with 0000 breaks its check, which gives
            // 403 and the illegal-link text.
            HttpResponseMessage resp = client.GetAsync(url.Substring(0, url.Length - 4) + "0000").Result;
            Assert.Equal(HttpStatusCode.Forbidden, resp.StatusCode);
            Assert.Equal("非法的访问链接。", resp.Content.ReadAsStringAsync().Result);

            // A link built locally with an ExpireTime one minute in the past is refused with the
            // expired text. The last check shows that no session was set.
            WebEntrance entrance = new WebEntrance { UserData = new UserInfo { userCode = "U6" }, TargetUrl = Support.Site, ExpireTime = DateTime.Now.AddMinutes(-1) };
            resp = client.GetAsync(entrance.GetUrl()).Result;
            Assert.Equal(HttpStatusCode.Forbidden, resp.StatusCode);
            Assert.Equal("访问链接已过期，请重新打开。", resp.Content.ReadAsStringAsync().Result);
            Assert.Equal(SessionRefused, (string)Support.Ajax(client, "GetMsgExtraData", new { })["RetMsg"]);
        }

        [Fact]
        public void WxEntranceSavesTheTokenAndSession()
        {
            // A psn that cannot be parsed is refused. Without a session, the verify-code request
            // is rejected too.
            HttpResponseMessage bad = client.GetAsync(Support.Site + "WxWebIntf.ashx?psn=x&targetUrl=http%3a%2f%2f127.0.0.1%2f").Result;
            Assert.Equal(HttpStatusCode.Forbidden, bad.StatusCode);
            Assert.Equal(SessionRefused, (string)Support.Ajax(client, "WxGenVerifyCode", new { mobile = "13500000000" })["RetMsg"]);

            // Random.Next excludes its upper bound, so the mobile is always the fixed prefix plus
            // eight digits.
            string user = Support.NewId("C"), openid = Support.NewId("oe"), mobile = "135" + new Random().Next(10000000, 99999999);
            Uri target = Support.WxEnter(client, user, openid);
            Assert.Equal(Support.Site + "Pages/news.html", target.GetLeftPart(UriPartial.Path));
            string token = HttpUtility.ParseQueryString(target.Query)["zjToken"];
            JObject resp = Support.Ajax(client, "WxGenVerifyCode", new { mobile = mobile });
            Assert.Equal("0", (string)resp["RetCode"]);
            // The verify-code row is keyed by the openid, not by the user code.
            Assert.Equal(mobile, Support.Scalar("SELECT Mobile FROM dbo.zjwx00verifyCode WHERE serialNo=@s AND UserCode=@o", "@s", (string)resp["RetData"]["verifySerial"], "@o", openid));

            // A new client without cookies parses the token, so the token alone must resolve the
            // person. The name comes from the Fn field that Support.Msg puts into every message.
            JObject psn = JObject.Parse(Encryptor.DecryptDES((string)Support.Ajax(Support.NewClient(), "WxParseParam", new { zjToken = token })["RetData"]["psn"]));
            Assert.Equal(user, (string)psn["userCode"]);
            Assert.Equal("测试", (string)psn["name"]);
        }

        [Fact]
        public void UserStringCarriesTheBranchFromTheUserTable()
        {
            string user = Support.NewId("U");
            Support.Sql("INSERT INTO dbo.t1_users (UserCode, Name, Status, BranchNo) VALUES (@u, '丙', 'A', '8604')", "@u", user);
            // The session user has no branch, so 8604 can only come from the inserted t1_users
            // row.
            Support.FakeSession()["WF_userInfo"] = new UserInfo { userCode = user, name = "丙" };
            Assert.Equal("8604", (string)JObject.Parse(Encryptor.DecryptDES(new UserInfo().GetUserStr()))["branchNo"]);

            // Status C makes GetUserStr throw the departed-staff message. Clearing the session
            // afterwards gives the timeout message instead.
            Support.Sql("UPDATE dbo.t1_users SET Status='C' WHERE UserCode=@u", "@u", user);
            Assert.Equal(string.Format("工号：{0}的人员已处于离职状态，请联系管理员。", user), Assert.ThrowsAny<Exception>(() => new UserInfo().GetUserStr()).Message);
            HttpContext.Current.Session.Clear();
            Assert.Equal("会话超时出错，请退出重试。", Assert.ThrowsAny<Exception>(() => new UserInfo().GetUserStr()).Message);
        }

        [Fact]
        public void AppFrameLoginThenPcUserAndMenu()
        {
            // The same client is checked before and after the frame login, which shows that the
            // login page is what fills the session.
            Assert.Equal("-9998", (string)Support.Ajax(client, "PcGetUserInfo", new { })["RetCode"]);
            HttpResponseMessage bad = client.GetAsync(Support.Site + "AppFrameLogin.aspx?tmpPwd=wrong").Result;
            Assert.Equal(HttpStatusCode.Forbidden, bad.StatusCode);
            // A wrong temporary password gives 403 with a body that names zjaf_GeneralLogin.
            Assert.Contains("zjaf_GeneralLogin", bad.Content.ReadAsStringAsync().Result);

            HttpResponseMessage login = client.GetAsync(Support.Site + "AppFrameLogin.aspx?tmpPwd=tmp-1001-app1").Result;
            Assert.Equal(HttpStatusCode.OK, login.StatusCode);
            JObject ret = (JObject)Support.Ajax(client, "PcGetUserInfo", new { })["RetData"];
            Assert.Equal("张三", (string)ret["rows"]["userName"]);
            Assert.Equal("8601", (string)ret["rows"]["branchNo"]);
            Assert.Equal("微信后台管理", (string)ret["appName"]);
            Assert.Equal(4, ((JArray)ret["tree"]).Count);
            // The login page body names the same app that PcGetUserInfo then reports.
            Assert.Equal("登录成功：" + (string)ret["appName"], login.Content.ReadAsStringAsync().Result);
        }
    }
}
