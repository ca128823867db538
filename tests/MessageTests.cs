/*
 * Posts messages to the message endpoint through Support.Msg, parses the XML replies, and compares
 * them with entries in the site's MsgCode.json. Some tests instead use entries they write through
 * Support.ConfigFile, which last only for a using block. View replies carry an entrance link whose
 * zjToken parses back into a WebEntrance holding the target URL and the sender. News replies link
 * to WxWebIntfUrl with query parameters. PlugIn is reached by the site through an entry's
 * AssemblyName, DllFile and Method, and a method name the type lacks is reported back as not
 * found.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web;
using System.Xml;
using Mimetia.WebFrame.Model;
using Mimetia.WebFrame.Util;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Backend.Tests
{
    /// <summary>测试自带的消息处理插件（部署时插件程序集由配置的 DllFile 载入）</summary>
    public class PlugIn : Mimetia.WebFrame.DataQuery.IModel.ResponseBase
    {
        public override void DoQuery()
        {
        }

        /// <summary>
        /// Builds a text reply from the sender's code and from whether the view reply's Url points
        /// at WebInterface.aspx. The bool prints as True or False, which gives 插件应答：U3，True in the
        /// test. The cast throws InvalidCastException when msg is not a ResponseViewMsg.
        /// </summary>
        public Mimetia.WebFrame.Model.ResponseBase Reply(MsgCommand command, Mimetia.WebFrame.Model.ResponseBase msg)
        {
            return MsgCommand.TextMsg(msg, "插件应答：" + command.Request.FromUserName + "，" + ((ResponseViewMsg)msg).Url.Contains("WebInterface.aspx"));
        }
    }

    /// <summary>微信消息接口：文本、点击、WIFI 签到，view/agent/news 应答，授权、插件、负载均衡与转发</summary>
    public class MessageTests : TestBase
    {
        private readonly HttpClient client = Support.NewClient();

        /// <summary>
        /// Returns the root element so callers can index children by name. A missing child gives
        /// null, which ClickAgentAndNewsReplies relies on for EnableShare.
        /// </summary>
        private static XmlNode Xml(string reply)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(reply);
            return doc.DocumentElement;
        }

        /// <summary>
        /// Re-read on each call from the site's own config folder, so expectations follow the file
        /// rather than copies of its values.
        /// </summary>
        private static JArray MsgConfig()
        {
            return JArray.Parse(File.ReadAllText(Support.SiteConfig("MsgCode/MsgCode.json")));
        }

        private static WebEntrance Entrance(string url)
        {
            // ParseQueryString turns '+' into a space, so spaces are turned back into '+' before
            // WebEntrance.Parse reads the token.
            string token = HttpUtility.ParseQueryString(new Uri(url).Query)["zjToken"].Replace(' ', '+');
            return WebEntrance.Parse(token);
        }

        [Fact]
        public void TextMessageGetsViewReplyWithEntranceLink()
        {
            string user = Support.NewId("U");
            // The content is MYHOME followed by new. The reply still targets the MYHOME entry and
            // sets EnableShare to 1.
            XmlNode reply = Xml(Support.Msg(client, user, "text", "<Content>MYHOMEnew</Content><MsgId>9</MsgId>"));
            Assert.Equal("view", reply["MsgType"].InnerText);
            Assert.Equal("1", reply["EnableShare"].InnerText);
            string url = reply["Url"].InnerText;
            Assert.StartsWith(Support.Setting("WebEntranceRoot") + "/WebInterface.aspx?zjToken=", url);
            WebEntrance entrance = Entrance(url);
            // The token decodes to the configured target and the sender's code. The name is taken
            // from the Fn field of the message.
            Assert.Equal((string)MsgConfig().First(m => (string)m["MsgCode"] == "MYHOME")["Url"], entrance.TargetUrl);
            Assert.Equal(user, entrance.UserData.userCode);
            Assert.Equal("测试", entrance.UserData.name);

            // The handled message writes a log row under the sender, and its definition row
            // carries the name from the config.
            Assert.Equal("MYHOME", Support.Scalar("SELECT msgCode FROM dbo.zjwx00msgLog WHERE userCode=@u", "@u", user));
            Assert.Equal((string)MsgConfig().First(m => (string)m["MsgCode"] == "MYHOME")["Name"], Support.Scalar("SELECT name FROM dbo.zjwx00msgDef WHERE msgCode='MYHOME'"));
        }

        [Fact]
        public void ClickAgentAndNewsReplies()
        {
            string user = Support.NewId("U");
            // A CLICK event uses EventKey as the code. This view reply has no EnableShare element.
            XmlNode reply = Xml(Support.Msg(client, user, "event", "<Event>CLICK</Event><EventKey>MYAGENT</EventKey>"));
            Assert.Equal("view", reply["MsgType"].InnerText);
            Assert.Null(reply["EnableShare"]);
            Assert.Equal((string)MsgConfig().First(m => (string)m["MsgCode"] == "MYAGENT")["Url"], Entrance(reply["Url"].InnerText).TargetUrl);

            // A news reply lists the config's first article. Its link goes to WxWebIntfUrl with
            // param set to the sender, the article's itemId and Url, and a DES-encrypted psn whose
            // userCode is the sender.
            reply = Xml(Support.Msg(client, user, "text", "<Content>MYNEWS</Content><MsgId>2</MsgId>"));
            Assert.Equal("news", reply["MsgType"].InnerText);
            JToken article = MsgConfig().First(m => (string)m["MsgCode"] == "MYNEWS")["Articles"][0];
            Assert.Equal("1", reply["ArticleCount"].InnerText);
            XmlNode item = reply["Articles"]["item"];
            Assert.Equal((string)article["Title"], item["Title"].InnerText);
            var query = HttpUtility.ParseQueryString(new Uri(item["Url"].InnerText).Query);
            Assert.StartsWith(Support.Setting("WxWebIntfUrl") + "?", item["Url"].InnerText);
            Assert.Equal(user, query["param"]);
            Assert.Equal((string)article["ItemId"], query["itemId"]);
            Assert.Equal((string)article["Url"], query["targetUrl"]);
            Assert.Equal(user, (string)JObject.Parse(Encryptor.DecryptDES(query["psn"].Replace(' ', '+')))["userCode"]);
        }

        [Fact]
        public void WifiSignInCarriesItsDataToTheSite()
        {
            // An rb_signin event uses EventKey as the code and carries the wifi details in
            // SendSigninInfo.
            string reply = Support.Msg(client, Support.NewId("U"), "event", "<Event>rb_signin</Event><EventKey>MYHOME</EventKey>"
                + "<SendSigninInfo><Type>wifi</Type><Ssid>office</Ssid><Bssid>aa:bb</Bssid><DeviceDesc>AP1</DeviceDesc><DeviceId>D1</DeviceId></SendSigninInfo>");
            // Opening the link with the same client stores the details in the session.
            // GetMsgExtraData then returns them as a JSON string.
            Assert.Equal(HttpStatusCode.Found, client.GetAsync(Support.ReplyUrl(reply)).Result.StatusCode);
            JObject data = JObject.Parse((string)Support.Ajax(client, "GetMsgExtraData", new { })["RetData"]["data"]);
            Assert.Equal("office", (string)data["Ssid"]);
            Assert.Equal("D1", (string)data["DeviceId"]);
        }

        [Fact]
        public void UndefinedCodesAndEvents()
        {
            // An unknown text code, an unknown event type and an unknown sign-in code each get a
            // text reply naming what was not recognised.
            Assert.Equal("未定义的消息类型：NOCODE", Xml(Support.Msg(client, "U1", "text", "<Content>NOCODE</Content><MsgId>3</MsgId>"))["Content"].InnerText);
            Assert.Equal("未能识别的事件类型: scan", Xml(Support.Msg(client, "U1", "event", "<Event>scan</Event><EventKey>x</EventKey>"))["Content"].InnerText);
            Assert.Equal("未定义的WIFI签到消息类型：NOCODE", Xml(Support.Msg(client, "U1", "event", "<Event>rb_signin</Event><EventKey>NOCODE</EventKey><SendSigninInfo />"))["Content"].InnerText);
        }

        [Fact]
        public void TestSuffixIsForwarded()
        {
            // The content is MYHOME followed by test, and the reply is the MYHOME view link.
            XmlNode reply = Xml(Support.Msg(client, "U2", "text", "<Content>MYHOMEtest</Content><MsgId>4</MsgId>"));
            Assert.Equal("view", reply["MsgType"].InnerText);
            Assert.Equal((string)MsgConfig().First(m => (string)m["MsgCode"] == "MYHOME")["Url"], Entrance(reply["Url"].InnerText).TargetUrl);
        }

        [Fact]
        public void BranchAndUserTypePermits()
        {
            // Both users get fresh codes and rows, so the permit checks read only these rows.
            string inside = Support.NewId("U"), outside = Support.NewId("U");
            Support.Sql("INSERT INTO dbo.t1_users (UserCode, Name, UserType, BranchNo) VALUES (@u, '甲', '21', '860101')", "@u", inside);
            Support.Sql("INSERT INTO dbo.t1_users (UserCode, Name, UserType, BranchNo) VALUES (@u, '乙', '0', '8701')", "@u", outside);
            string url = Support.Site + "Pages/home.html";
            // The entries exist only inside the using block. Dispose deletes both copies of the
            // file.
            using (new Support.ConfigFile("MsgCode", "zz-permit.json", JsonConvert.SerializeObject(new object[]
            {
                new { MsgCode = "ZZBRANCH", Name = "分公司", MsgType = "view", Url = url, PermitBranchList = "8601;8602" },
                new { MsgCode = "ZZTYPE", Name = "人员类型", MsgType = "view", Url = url, UserType = "1；2" },
            })))
            {
                // Branch 860101 passes the list 8601;8602, while 8701 is refused with a message
                // quoting the list.
                Assert.Equal("view", Xml(Support.Msg(client, inside, "text", "<Content>ZZBRANCH</Content>"))["MsgType"].InnerText);
                Assert.Equal("对不起，此功能目前仅限于部分地区使用:8601;8602", Xml(Support.Msg(client, outside, "text", "<Content>ZZBRANCH</Content>"))["Content"].InnerText);
                // The UserType list uses a full-width semicolon as written. Type 21 passes and
                // type 0 is refused. StartsWith leaves room for text after the list.
                Assert.Equal("view", Xml(Support.Msg(client, inside, "text", "<Content>ZZTYPE</Content>"))["MsgType"].InnerText);
                Assert.StartsWith("对不起，此功能目前仅限于部分人员类型使用:1；2", Xml(Support.Msg(client, outside, "text", "<Content>ZZTYPE</Content>"))["Content"].InnerText);
            }
        }

        [Fact]
        public void PlugInMethodBuildsTheReply()
        {
            // Both entries point the site at this test assembly's file and at the PlugIn type.
            // Only Method differs between them.
            string dll = typeof(PlugIn).Assembly.Location;
            using (new Support.ConfigFile("MsgCode", "zz-plugin.json", JsonConvert.SerializeObject(new object[]
            {
                new { MsgCode = "ZZPLUGIN", Name = "插件", MsgType = "view", Url = Support.Site, AssemblyName = typeof(PlugIn).FullName, DllFile = dll, Method = "Reply" },
                new { MsgCode = "ZZNOMETHOD", Name = "插件", MsgType = "view", Url = Support.Site, AssemblyName = typeof(PlugIn).FullName, DllFile = dll, Method = "Missing" },
            })))
            {
                // Reply supplies the whole text answer, and a Method the type lacks is reported by
                // name.
                Assert.Equal("插件应答：U3，True", Xml(Support.Msg(client, "U3", "text", "<Content>ZZPLUGIN</Content>"))["Content"].InnerText);
                Assert.Equal("未找到方法：Missing", Xml(Support.Msg(client, "U3", "text", "<Content>ZZNOMETHOD</Content>"))["Content"].InnerText);
            }
        }

        [Fact]
        public void LoadBalancedServerSkipsDeniedAndStaysWithTheUser()
        {
            // The deny file lists the second entry of servers, so ZZDENY may only choose the first
            // entry. ZZBALANCE names a path that is never written, so neither server is denied.
            string deny = Path.Combine(Path.GetTempPath(), Support.NewId("deny"));
            File.WriteAllText(deny, "http://localhost:18080\n");
            string[] servers = { "http://127.0.0.1:18080", "http://localhost:18080" };
            using (new Support.ConfigFile("MsgCode", "zz-balance.json", JsonConvert.SerializeObject(new object[]
            {
                new { MsgCode = "ZZDENY", Name = "负载", MsgType = "view", Url = "http://localhost:18080/Pages/lb.html", LoadServerUrl = servers, LoadDenyAddr = deny },
                new { MsgCode = "ZZBALANCE", Name = "负载", MsgType = "view", Url = "http://localhost:18080/Pages/lb.html", LoadServerUrl = servers, LoadDenyAddr = deny + ".none" },
            })))
            {
                string url = Xml(Support.Msg(client, Support.NewId("U"), "text", "<Content>ZZDENY</Content>"))["Url"].InnerText;
                // The chosen server also replaces the host in the target URL.
                Assert.StartsWith("http://127.0.0.1:18080/WebInterface.aspx?", url);
                Assert.Equal("http://127.0.0.1:18080/Pages/lb.html", Entrance(url).TargetUrl);

                string user = Support.NewId("U");
                string first = Xml(Support.Msg(client, user, "text", "<Content>ZZBALANCE</Content>"))["Url"].InnerText;
                // Whichever server the first reply picks, the next four replies to the same user
                // must use it too.
                string server = servers.First(s => first.StartsWith(s + "/"));
                for (int i = 0; i < 4; i++)
                    Assert.StartsWith(server + "/WebInterface.aspx?", Xml(Support.Msg(client, user, "text", "<Content>ZZBALANCE</Content>"))["Url"].InnerText);
            }
        }
    }
}
