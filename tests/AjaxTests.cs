/*
 * Exercises the site's AJAX entry point end to end: each test posts a request envelope through
 * Support.Ajax and checks the RetCode, RetMsg and RetData it gets back. The TestProcedures fixture
 * runs once for the class. It creates four database procedures and a Procedure config file that
 * maps codes 9001 to 9004 to them, and it disposes that file after the last test. Some tests add
 * ReqCode config files only for the length of a using block. One test rewrites ReqCode.json in
 * place and restores it in finally, so every test shares the files under the site's Config
 * folders.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using Mimetia.AppFrame.Web.Utility;
using Mimetia.WebFrame.DataQuery.IModel;
using Mimetia.WebFrame.Util;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Backend.Tests
{
    /// <summary>测试自带的存储过程及其配置（网站 Config/Procedure 下的临时文件）</summary>
    public sealed class TestProcedures : IDisposable
    {
        private readonly Support.ConfigFile file;

        public TestProcedures()
        {
            // Echoes its inputs back as columns so tests can see what the site passed for
            // userToken and branchNo, and builds bjj_mobile as 'm-' plus kind, so kind 'sec' gives
            // 'm-sec'.
            Support.Sql("CREATE OR REPLACE PROCEDURE dbo.p_test_rows(IN kind VARCHAR(20), IN userToken VARCHAR(100), IN branchNo VARCHAR(50)) "
                + "SELECT kind AS kind, userToken AS tokenSeen, branchNo AS branchSeen, CONCAT('m-', kind) AS bjj_mobile");
            // Returns retCode and retMsg columns, which the site is expected to lift into the
            // reply's RetCode and RetMsg.
            Support.Sql("CREATE OR REPLACE PROCEDURE dbo.p_test_error(IN userToken VARCHAR(100), IN branchNo VARCHAR(50)) SELECT '1001' AS retCode, '业务错误' AS retMsg");
            // Produces no result set at all, for the no-table branch.
            Support.Sql("CREATE OR REPLACE PROCEDURE dbo.p_test_none(IN userToken VARCHAR(100), IN branchNo VARCHAR(50)) BEGIN DECLARE n INT; SET n = 1; END");
            Support.Sql("CREATE OR REPLACE PROCEDURE dbo.p_test_mobile(IN userToken VARCHAR(100), IN branchNo VARCHAR(50)) SELECT '13700000001' AS mobile");
            // Only 9001 sets ConnectName and Cols, so the other three codes run with whatever the
            // site uses when those keys are absent.
            file = new Support.ConfigFile("Procedure", "test-procedures.json", JsonConvert.SerializeObject(new object[]
            {
                new { ReqCode = "9001", ProcedureName = "p_test_rows", ConnectName = "ConnectionString", Cols = new { kind = "类型" } },
                new { ReqCode = "9002", ProcedureName = "p_test_error" },
                new { ReqCode = "9003", ProcedureName = "p_test_none" },
                new { ReqCode = "9004", ProcedureName = "p_test_mobile" },
            }));
        }

        public void Dispose()
        {
            file.Dispose();
        }
    }

    /// <summary>AJAX 接口：申请报文、申请码分派、存储过程查询</summary>
    public class AjaxTests : TestBase, IClassFixture<TestProcedures>
    {
        /// <summary>
        /// xUnit builds a new AjaxTests instance for every test, so each test gets its own client
        /// and cookie state.
        /// </summary>
        private readonly HttpClient client = Support.NewClient();

        [Fact]
        public void AjaxRequestGetsItsReply()
        {
            JObject resp = Support.Ajax(client, "WxGetBaseUrl", new { });
            Assert.Equal("0", (string)resp["RetCode"]);
            Assert.Equal(Support.Setting("WxRootUrl"), (string)resp["RetData"]["url"]);
            // An empty string as ReqData is accepted the same way as an empty object.
            Assert.Equal("0", (string)Support.Ajax(client, "WxGetBaseUrl", "")["RetCode"]);
        }

        [Fact]
        public void UnknownCodeGoesToTheDefaultHandler()
        {
            JObject resp = Support.Ajax(client, "NoSuchCode", new { });
            Assert.Equal("-9999", (string)resp["RetCode"]);
            Assert.Equal("存储过程中未定义：NoSuchCode", (string)resp["RetMsg"]);
        }

        [Fact]
        public void UnknownCodeWithoutDefaultIsRefused()
        {
            // This is the config that RequestData reads in this process, which is why editing it
            // here affects the direct call below.
            string config = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config/ReqCode/ReqCode.json");
            string original = File.ReadAllText(config);
            JArray entries = JArray.Parse(original);
            // The test relies on the first entry being the one that catches unknown codes, so that
            // removing it leaves NoSuchCode with no handler.
            entries.RemoveAt(0);
            File.WriteAllText(config, entries.ToString());
            try
            {
                // Called in-process rather than over HTTP so that the thrown exception and its
                // message can be checked directly.
                Exception ex = Assert.ThrowsAny<Exception>(() => RequestData.Parse("{\"ReqCode\":\"NoSuchCode\",\"ReqData\":{}}").Process());
                Assert.Equal("未定义申请类型为NoSuchCode的处理定义", ex.Message);
            }
            finally
            {
                // Restored whether or not the assertion passed, because other tests read the same
                // file.
                File.WriteAllText(config, original);
            }
        }

        [Fact]
        public void SameCodeInTwoFilesIsRefused()
        {
            // Adds a second definition of WxGetBaseUrl, and the site reports the clash as RetMsg
            // instead of answering the request.
            using (new Support.ConfigFile("ReqCode", "zz-duplicate.json", "[{\"ReqCode\":\"WxGetBaseUrl\",\"RevokeType\":\"dll\",\"AssemblyName\":\"x\"}]"))
            {
                string msg = (string)Support.Ajax(client, "WxGetBaseUrl", new { })["RetMsg"];
                Assert.Contains("ReqCode.json和文件", msg);
                // The message names ReqCode.json first and the added file last.
                Assert.EndsWith("zz-duplicate.json中不能包含同样的申请码:WxGetBaseUrl。", msg);
            }
        }

        [Fact]
        public void InjectionIsFilteredWhateverTheCase()
        {
            // Keywords and a single quote are refused. The word selection passes, so keywords are
            // not matched as bare substrings.
            Assert.Equal("输入的信息中含有非法字符", (string)Support.Ajax(client, "WxGetBaseUrl", new { q = "1 UNION SELECT password" })["RetMsg"]);
            Assert.Equal("输入的信息中含有非法字符", (string)Support.Ajax(client, "WxGetBaseUrl", new { q = "O'Brien" })["RetMsg"]);
            Assert.Equal("0", (string)Support.Ajax(client, "WxGetBaseUrl", new { q = "selection" })["RetCode"]);
            Assert.Equal("输入的信息中含有非法字符", (string)Support.Ajax(client, "WxGetBaseUrl", new { q = "[\"O\\u0027Brien\"]" })["RetMsg"]);
            // The character > is refused, but & is let through.
            Assert.Equal("输入的信息中含有非法字符", (string)Support.Ajax(client, "WxGetBaseUrl", new { q = "a>b" })["RetMsg"]);
            Assert.Equal("0", (string)Support.Ajax(client, "WxGetBaseUrl", new { q = "a&b" })["RetCode"]);
        }

        [Fact]
        public void CompressedRequestDataIsUnpacked()
        {
            // psn is the DES-encrypted text of a UserInfo. ChkPsnData accepts it only when param
            // equals its UserCode.
            string psn = Encryptor.EncryptDES(new UserInfo { UserCode = "A2001", Name = "赵六" }.ToString());
            // The whole JSON body is gzipped and sent as a string ReqData, which the site must
            // unpack before dispatching.
            string packed = Support.Gzip(JsonConvert.SerializeObject(new { psn = psn, param = "A2001" }));
            JObject resp = Support.Ajax(client, "ChkPsnData", packed);
            Assert.Equal("A2001", (string)JObject.Parse((string)resp["RetData"]["psnInfo"])["UserCode"]);

            // The same psn with a different param, B9999 instead of A2001, is rejected.
            resp = Support.Ajax(client, "ChkPsnData", Support.Gzip(JsonConvert.SerializeObject(new { psn = psn, param = "B9999" })));
            Assert.Equal("非法的加密值", (string)resp["RetMsg"]);
        }

        [Fact]
        public void ProcedureRowsColsAndReturnValue()
        {
            // The callback sets envelope fields. UserToken reaches the procedure's userToken, and
            // with no session branchNo arrives as null.
            JObject resp = Support.Ajax(client, "9001", new { kind = "abc" }, r => r["UserToken"] = "tok-1");
            Assert.Equal("0", (string)resp["RetCode"]);
            JObject row = (JObject)resp["RetData"]["rows"][0];
            Assert.Equal("abc", (string)row["kind"]);
            Assert.Equal("tok-1", (string)row["tokenSeen"]);
            Assert.Equal(JTokenType.Null, row["branchSeen"].Type);
            Assert.Equal("类型", (string)resp["RetData"]["cols"]["kind"]);
            Assert.NotNull(resp["RetData"]["returnValue"]);

            // A null field is passed as SQL NULL and comes back as JSON null.
            resp = Support.Ajax(client, "9001", new { kind = (string)null });
            Assert.Equal(JTokenType.Null, resp["RetData"]["rows"][0]["kind"].Type);
        }

        [Fact]
        public void ProcedureBusinessErrorAndNoTable()
        {
            // The procedure's retCode 1001 becomes RetCode, and IsError is set.
            JObject resp = Support.Ajax(client, "9002", new { });
            Assert.Equal("1001", (string)resp["RetCode"]);
            Assert.Equal("业务错误", (string)resp["RetMsg"]);
            Assert.True((bool)resp["IsError"]);

            resp = Support.Ajax(client, "9003", new { });
            // A procedure that returns no table gives RetData.exec = "success" instead of rows.
            Assert.Equal("success", (string)resp["RetData"]["exec"]);
        }

        [Fact]
        public void SecretReplyEncryptsOnlyBjjValues()
        {
            JObject key = (JObject)Support.Ajax(client, "GetRSAKey", new { })["RetData"];
            // Produces rk followed by six digits, for example rk123456.
            string randKey = "rk" + new Random().Next(100000, 999999);
            // The random key is encrypted with the site's public exponent and modulus, so only the
            // site can recover it.
            string encryptedKey = Support.RsaEncrypt((string)key["RSA_E"], (string)key["RSA_M"], randKey);
            JObject resp = Support.Ajax(client, "9001", new { kind = "sec" }, r => { r["RetSecret"] = true; r["RandKey"] = encryptedKey; });
            JObject row = (JObject)resp["RetData"]["rows"][0];
            // Only the bjj_ column comes back DES-encrypted under the random key. Plain columns
            // and cols are unchanged.
            Assert.Equal(Encrypter.EncryptDES("m-sec", randKey), (string)row["bjj_mobile"]);
            Assert.Equal("sec", (string)row["kind"]);
            Assert.Equal("类型", (string)resp["RetData"]["cols"]["kind"]);
        }

        [Fact]
        public void WebCodeIsForwardedToItsServer()
        {
            HttpListener listener = new HttpListener();
            // Port 18090 is fixed and must be free on the test machine.
            listener.Prefixes.Add("http://127.0.0.1:18090/forward/");
            listener.Start();
            // The thread answers exactly one request and then ends, so only one forwarded call is
            // served.
            new Thread(() =>
            {
                HttpListenerContext context = listener.GetContext();
                JObject forwarded = JObject.Parse(new StreamReader(context.Request.InputStream).ReadToEnd());
                byte[] body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new { RetCode = "0", RetData = new { echo = (string)forwarded["ReqCode"], q = (string)forwarded["ReqData"]["q"] } }));
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }) { IsBackground = true }.Start();
            try
            {
                // CheckSession is false because this client has not entered the site.
                using (new Support.ConfigFile("ReqCode", "zz-web.json", "[{\"ReqCode\":\"FwdEcho\",\"RevokeType\":\"web\",\"Url\":\"http://127.0.0.1:18090/forward/\",\"CheckSession\":false}]"))
                {
                    JObject resp = Support.Ajax(client, "FwdEcho", new { q = "hello" });
                    Assert.Equal("FwdEcho", (string)resp["RetData"]["echo"]);
                    Assert.Equal("hello", (string)resp["RetData"]["q"]);
                }
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void PartnerProcedureQueryWithSession()
        {
            // EnterSite with a fresh user id should redirect with 302, and the client's cookies
            // then carry the session.
            Assert.Equal(HttpStatusCode.Found, Support.EnterSite(client, Support.NewId("U")).StatusCode);
            JObject resp = Support.Ajax(client, "PartnerProcedureQuery", new { procId = 9001, param = new { kind = "partner" } });
            Assert.Equal("partner", (string)resp["RetData"]["rows"][0]["kind"]);
            // With a session, branchNo reaches the procedure as an empty string, not null as in
            // the sessionless call.
            Assert.Equal("", (string)resp["RetData"]["rows"][0]["branchSeen"]);
            Assert.Equal("类型", (string)resp["RetData"]["cols"]["kind"]);

            resp = Support.Ajax(client, "PartnerProcedureQuery", new { param = new { kind = "partner" } });
            // Leaving out procId gives the missing-parameter message.
            Assert.Equal("调用时缺少参数.", (string)resp["RetMsg"]);
        }
    }
}
