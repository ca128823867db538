/*
 * Covers the WeChat-facing request codes and the CloudLottery helpers. SetTicket stores a known
 * js_ticket so JS-SDK signatures and GetTicket can be recomputed or compared. Visitor calls rely
 * on tokens from Support.WxToken, then check the decrypted psn, the click and share rows, and the
 * shared log file. CloudLottery URLs are built either from a token in a fake session or from
 * AES-encrypted, MD5-signed partner parameters made by EncryptParam. The resulting JWTs are
 * decoded with the configured secret. The last test inserts award rows and checks the signed award
 * URL with CheckAwardUrl.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using Mimetia.WebFrame.Model;
using Mimetia.WebFrame.Util;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Backend.Tests
{
    /// <summary>微信 JS-SDK 签名、访客调用、容器配置与页面生成、云抽奖、虚拟奖励</summary>
    public class WxTests : TestBase
    {
        private readonly HttpClient client = Support.NewClient();

        /// <summary>
        /// Deletes before inserting so the configured app id has exactly one token row. The
        /// returned ticket lets callers recompute signatures.
        /// </summary>
        private static string SetTicket()
        {
            string ticket = Support.NewId("ticket");
            Support.Sql("DELETE FROM dbo.tb_wx_token WHERE app_id=@a", "@a", Support.Setting("WxAppId"));
            Support.Sql("INSERT INTO dbo.tb_wx_token (app_id, access_token, js_ticket, update_time) VALUES (@a, 'at', @t, @n)", "@a", Support.Setting("WxAppId"), "@t", ticket, "@n", DateTime.Now);
            return ticket;
        }

        /// <summary>
        /// Returns lowercase hex with no dashes, the same form the server returns for signatures.
        /// </summary>
        private static string Sha1(string text)
        {
            using (SHA1 sha1 = SHA1.Create())
                return BitConverter.ToString(sha1.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "").ToLower();
        }

        private static string Md5(string text)
        {
            using (MD5 md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "").ToLower();
        }

        [Fact]
        public void JsSdkSignatureFromTheStoredTicket()
        {
            string ticket = SetTicket();
            string url = "http://127.0.0.1:18080/Pages/home.html?from=menu&id=3";
            // Both request codes must give the same signature scheme.
            foreach (string code in new[] { "WxGetSignature", "PartnerWxGetSignature" })
            {
                JObject ret = (JObject)Support.Ajax(client, code, new { url = url })["RetData"];
                Assert.Equal(Support.Setting("WxAppId"), (string)ret["appId"]);
                // timestamp is in Unix seconds, as from Tools.ConvertDateTimeToInt, and must fall
                // within the last 60 seconds.
                Assert.InRange(long.Parse((string)ret["timestamp"]), Tools.ConvertDateTimeToInt(DateTime.Now) - 60, Tools.ConvertDateTimeToInt(DateTime.Now));
                // The signature is the SHA-1 of jsapi_ticket, noncestr, timestamp and url in that
                // key order, joined with "&". The url is used whole, query string included.
                Assert.Equal(Sha1(string.Format("jsapi_ticket={0}&noncestr={1}&timestamp={2}&url={3}", ticket, ret["nonceStr"], ret["timestamp"], url)), (string)ret["signature"]);
            }
            // With the token row gone, the signature call fails with a "ticket record not found"
            // message.
            Support.Sql("DELETE FROM dbo.tb_wx_token WHERE app_id=@a", "@a", Support.Setting("WxAppId"));
            Assert.Equal("找不到微信ticket记录.", (string)Support.Ajax(client, "WxGetSignature", new { url = url })["RetMsg"]);
        }

        [Fact]
        public void VisitorCallsReadTheTokenAndLogVisits()
        {
            string fromOpenid = Support.NewId("of"), openid = Support.NewId("ov"), user = Support.NewId("C");
            string from = Support.WxToken(Support.NewClient(), Support.NewId("C"), fromOpenid);
            // The sharer's token is passed as the fourth argument, so this visit is linked to
            // fromOpenid.
            string token = Support.WxToken(client, user, openid, from);
            JObject ret = (JObject)Support.Ajax(client, "WxParseParam", new { zjToken = token })["RetData"];
            // psn is DES-encrypted JSON whose userCode is the visitor's user.
            Assert.Equal(user, (string)JObject.Parse(Encryptor.DecryptDES((string)ret["psn"]))["userCode"]);
            Assert.Equal("1", (string)ret["subscribe"]);

            // SetLogName sets the tag that appears in brackets in later log lines, as the log
            // assertion below shows.
            Assert.Equal("0", (string)Support.Ajax(client, "SetLogName", new { logName = "lottery" })["RetCode"]);
            string psn = (string)Support.Ajax(client, "WxLogVisitInfo", new { zjToken = token })["RetData"]["psn"];
            // psn must not expose the user code in plain text, yet must decrypt to it.
            Assert.DoesNotContain(user, psn);
            Assert.Equal(user, (string)JObject.Parse(Encryptor.DecryptDES(psn))["userCode"]);
            // The click row with itemId 1 records the sharer's openid.
            Assert.Equal(fromOpenid, Support.Scalar("SELECT fromOpenId FROM dbo.tb_click_info WHERE openId=@o AND itemId=1", "@o", openid));
            string log = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.run/WebFrame.log"));
            Assert.Contains("[DEBUG] [lottery] psn: token=" + token, log);
            Assert.Equal("0", (string)Support.Ajax(client, "WxLogShareInfo", new { zjToken = token, shareType = "timeline" })["RetCode"]);
            Assert.Equal("timeline", Support.Scalar("SELECT shareType FROM dbo.tb_share_info WHERE openId=@o AND userCode=@u", "@o", openid, "@u", user));

            // A fresh client with an unknown token gets the invalid-token message.
            Assert.StartsWith("无效的token值", (string)Support.Ajax(Support.NewClient(), "WxParseParam", new { zjToken = "no-such-token" })["RetMsg"]);
        }

        [Fact]
        public void ContainerConfigAndAppPage()
        {
            // ContainerConfig returns Container.json as its raw text.
            Assert.Equal(File.ReadAllText(Support.SiteConfig("Container.json")), (string)Support.Ajax(client, "ContainerConfig", new { })["RetData"]["config"]);

            // A random pageId (100000 to 999998) avoids clashing with existing pages. The template
            // is stored with full-width "＜", and the generated file has ASCII "<", so CreatePage
            // converts them.
            int pageId = new Random().Next(100000, 999999);
            Support.Sql("INSERT INTO dbo.cm01_templetDefine (templetId, templetHtmlCssJs) VALUES (@t, @h)", "@t", pageId, "@h", "＜html>＜body>页面" + pageId + "＜/body>＜/html>");
            Support.Sql("INSERT INTO dbo.cm01_mainPageDefine (pageId, templetId) VALUES (@p, @t)", "@p", pageId, "@t", pageId);
            string pageUrl = (string)Support.Ajax(client, "CreatePage", new { pageId = pageId })["RetData"]["pageUrl"];
            string pageName = "ZjCmAppPage" + pageId + ".html";
            // The URL is Site + PageFilePath + "/ZjCmAppPage{id}.html?zjcmpageid={id}".
            Assert.Equal(Support.Site + Support.Setting("PageFilePath") + "/" + pageName + "?zjcmpageid=" + pageId, pageUrl);
            string file = Path.Combine(Support.SiteConfig(".."), Support.Setting("PageFilePath"), pageName);
            try
            {
                Assert.Equal("<html><body>页面" + pageId + "</body></html>", File.ReadAllText(file));
                Assert.Equal("<html><body>页面" + pageId + "</body></html>", client.GetStringAsync(pageUrl).Result);
            }
            finally
            {
                // The generated page is deleted even when an assertion fails.
                File.Delete(file);
            }
        }

        [Fact]
        public void CloudLotteryTokenAndUrl()
        {
            string secret = Support.Setting("CloudLotterySecret");
            CloudLotteryData data = new CloudLotteryData { activityId = 12 };
            // A JWT signed with the configured secret is accepted; one signed with another key
            // fails signature checking.
            Assert.Equal("0", (string)Support.Ajax(client, "DecryptCloudLotteryToken", new { token = JWT.Encode(data, secret) })["RetCode"]);
            Assert.Equal("令牌签名校验失败", (string)Support.Ajax(client, "DecryptCloudLotteryToken", new { token = JWT.Encode(data, "wrong") })["RetMsg"]);

            WxWebToken token = new WxWebToken();
            token.GetModelByToken(Support.WxToken(client, Support.NewId("C"), Support.NewId("ol")));
            // GetCloudLotteryUrl reads the user from HttpContext.Current's session, not from an
            // HTTP request, so the token model is placed under WF_zjToken.
            Support.FakeSession()["WF_zjToken"] = token;
            string url = new Mimetia.WebFrame.DataQuery.Model.CloudLottery().GetCloudLotteryUrl(12, "http://127.0.0.1:18080/Pages/lottery.html?x=1");
            // The base URL already has a query, so the token is appended with "&token=".
            Assert.StartsWith("http://127.0.0.1:18080/Pages/lottery.html?x=1&token=", url);
            // Skips the six characters of "token=" to get the JWT.
            CloudLotteryData decoded = JWT.Decode<CloudLotteryData>(url.Substring(url.IndexOf("token=") + 6), secret);
            // userInfo carries the visitor's openid, and clerkInfo carries the token's user code.
            Assert.Equal(token.WspParam.openid, decoded.userInfo.userCode);
            Assert.Equal(token.UserInfo.userCode, decoded.clerkInfo.clerkCode);
            Assert.Equal(12, decoded.activityId);

            HttpContext.Current.Session.Clear();
            // With the session cleared, the call throws "会话已过期.".
            Assert.Equal("会话已过期.", Assert.ThrowsAny<Exception>(() => new Mimetia.WebFrame.DataQuery.Model.CloudLottery().GetCloudLotteryUrl(12, "x")).Message);
        }

        private static string AddClerk(string mobile)
        {
            string code = Support.NewId("E");
            // Inserts an active clerk in branch 8603. The mobile may be null, so the phone has to
            // come from the partner parameters.
            Support.Sql("INSERT INTO dbo.t1_users (UserCode, Name, UserType, Status, Mobile, BranchNo) VALUES (@c, '业务员', '1', 'A', @m, '8603')", "@c", code, "@m", mobile);
            return code;
        }

        /// <summary>
        /// AES in ECB mode with EShopKey's UTF-8 bytes as the key, so its length must be a valid
        /// AES key size. Returns the Base64 ciphertext and the uppercase MD5 of ciphertext plus
        /// EShopSalt as its signature.
        /// </summary>
        private static string[] EncryptParam(object payload)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = Encoding.UTF8.GetBytes(Support.Setting("EShopKey"));
                aes.Mode = CipherMode.ECB;
                byte[] plain = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(payload));
                string enc = Convert.ToBase64String(aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length));
                return new[] { enc, Md5(enc + Support.Setting("EShopSalt")).ToUpper() };
            }
        }

        [Fact]
        public void EShopParameterGivesClerkAndActivityUrl()
        {
            string clerk = AddClerk(null);
            // opid is channel "PA" followed by the clerk code, and the decoder splits the two. The
            // clerk has no stored mobile, so the mobile comes from phone.
            string[] param = EncryptParam(new { opid = "PA" + clerk, phone = "13500000001" });
            CloudLottery lottery = new CloudLottery();
            CloudLotteryData data = lottery.DecodeEShopParam(param[0], param[1]);
            Assert.Equal(clerk, data.clerkInfo.clerkCode);
            Assert.Equal("13500000001", data.clerkInfo.mobile);
            Assert.Equal("PA", data.clerkInfo.channel);
            Assert.Equal("8603", data.clerkInfo.branchNo);

            // Type "0" gives the configured main URL with a "?p=" JWT, and type "1" gives an empty
            // string.
            string url = lottery.GetElsaniaActivityMainUrl("0", data);
            Assert.StartsWith(Support.Setting("CloudLotteryElsaniaMain") + "?p=", url);
            Assert.Equal(clerk, JWT.Decode<CloudLotteryData>(url.Split(new[] { "?p=" }, StringSplitOptions.None)[1], Support.Setting("CloudLotterySecret")).clerkInfo.clerkCode);
            Assert.Equal("", lottery.GetElsaniaActivityMainUrl("1", data));

            Assert.StartsWith("无效的签名", Assert.ThrowsAny<Exception>(() => lottery.DecodeEShopParam(param[0], "00")).Message);
            string[] unknown = EncryptParam(new { opid = "PAnobody", phone = "1" });
            // The error names "nobody", so the "PA" prefix was stripped before the lookup.
            Assert.Equal("无法找到业务员信息：nobody", Assert.ThrowsAny<Exception>(() => lottery.DecodeEShopParam(unknown[0], unknown[1])).Message);
        }

        [Fact]
        public void MarketActivityParameterGivesCustomerAndTransUrl()
        {
            string clerk = AddClerk("13500000002");
            // workid uses the "OA" prefix. The clerk's mobile comes from the clerk's row (…0002),
            // not from tel (…0003).
            string[] param = EncryptParam(new { workid = "OA" + clerk, actid = "A9", tel = "13500000003", ticket = "T1", openid = "og-1", custname = "客户甲" });
            CloudLottery lottery = new CloudLottery();
            CloudLotteryData data = lottery.DecodeGSActParam(param[0], param[1]);
            Assert.Equal("og-1", data.userInfo.userCode);
            Assert.Equal("客户甲", data.userInfo.name);
            Assert.Equal("13500000002", data.clerkInfo.mobile);
            string url = lottery.GetGSActTransUrl("0", "http://127.0.0.1:18080/act?id=1", data);
            Assert.StartsWith("http://127.0.0.1:18080/act?id=1&p=", url);
            // The JWT follows "&p=" because the base URL has a query; actid and ticket are
            // appended at the end.
            Assert.EndsWith("&actid=A9&ticket=T1", url);
        }

        [Fact]
        public void ClerkInfoAndWxTicket()
        {
            string clerk = AddClerk("13500000004");
            CloudLotteryClerkInfo info = new CloudLotteryClerkInfo { clerkCode = clerk };
            info.GetClerkInfo();
            Assert.Equal("13500000004", info.mobile);
            // GetClerkInfo fills mobile from the clerk's row and sets channel "PA".
            Assert.Equal("PA", info.channel);
            Assert.Equal("找不到业务员：nobody", Assert.ThrowsAny<Exception>(() => new CloudLotteryClerkInfo { clerkCode = "nobody" }.GetClerkInfo()).Message);

            string ticket = SetTicket();
            CloudLotteryWxInfo wx = new CloudLotteryWxInfo();
            // GetTicket reads the js_ticket that SetTicket just stored.
            wx.GetTicket();
            Assert.Equal(ticket, wx.ticket);
        }

        private static void CheckAwardUrl(string url, string openid)
        {
            Uri uri = new Uri(url);
            var query = HttpUtility.ParseQueryString(uri.Query);
            Assert.StartsWith(Support.Setting("FlowPlusAuthUrl") + "?", url);
            Assert.Equal(openid, query["thirdUserId"]);
            // The sign is the lowercase MD5 of key-value pairs joined with no separators: appKey,
            // thirdUserId, timeStamp, then type with value "bank", then appSecret. The timestamp
            // is the one in the URL.
            string sign = Md5(string.Format("appKey{0}thirdUserId{1}timeStamp{2}typebankappSecret{3}", Support.Setting("FlowPlusAppKey"), openid, query["timeStamp"], Support.Setting("FlowPlusAppSecret")));
            Assert.Equal(sign, query["sign"]);
        }

        [Fact]
        public void VirtualAwardUrl()
        {
            string activity = Support.NewId("act"), winnerId = Support.NewId("ow");
            string winner = Support.WxToken(client, Support.NewId("C"), winnerId), other = Support.WxToken(Support.NewClient(), Support.NewId("C"), Support.NewId("ox"));
            // Before any award rows exist, the URL is empty.
            Assert.Equal("", (string)Support.Ajax(client, "DrawVirtualAward", new { activityId = activity, token = winner })["RetData"]["url"]);
            Support.Sql("INSERT INTO dbo.tb_virtual_award (activityId, awardName) VALUES (@a, '流量包')", "@a", activity);
            Support.Sql("INSERT INTO dbo.tb_virtual_award_user (activityId, openId) VALUES (@a, @o)", "@a", activity, "@o", winnerId);
            // Once the award exists, a visitor not in the winner table still gets an empty URL.
            Assert.Equal("", (string)Support.Ajax(client, "DrawVirtualAward", new { activityId = activity, token = other })["RetData"]["url"]);
            JObject ret = (JObject)Support.Ajax(client, "DrawVirtualAward", new { activityId = activity, token = winner })["RetData"];
            CheckAwardUrl((string)ret["url"], winnerId);
            // For the winner, msg carries the same URL.
            Assert.Equal((string)ret["url"], (string)ret["msg"]);

            // GetAwardUrl takes no parameters, so it must find the winner through this client's
            // session, which WxToken set up for winnerId.
            CheckAwardUrl((string)Support.Ajax(client, "GetAwardUrl", new { })["RetData"]["transUrl"], winnerId);
        }
    }
}
