/*
 * Exercises SMS verification codes through the backend's request codes with Support.Ajax, then
 * reads the zjwx00verifyCode table through its DAL or plain SQL. AddCode inserts rows directly so
 * a test can set up daily limits, used-up tries or expired codes without sending messages.
 * Generation is tested with a plain or RSA-encrypted mobile. Checks go by serial number or by
 * mobile, either with a token passed as zjToken or with a session started by Support.WxToken. Two
 * tests register request codes on ProcedureQuery through Support.ConfigFile to cover the
 * ChkVerifyCode and GenVerifyCode flags.
 */
using System;
using System.Linq;
using System.Net.Http;
using Mimetia.WebFrame.Db.DAL;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Backend.Tests
{
    /// <summary>短信验证码：生成（每日限制，AppFrame 服务发送）与校验（按序列号或手机号，尝试次数）</summary>
    public class VerifyCodeTests : TestBase, IClassFixture<TestProcedures>
    {
        /// <summary>
        /// xUnit builds a new instance per test, so each test gets its own HttpClient and its own
        /// DAL.
        /// </summary>
        private readonly HttpClient client = Support.NewClient();
        private readonly zjwx00verifyCode dal = new zjwx00verifyCode();

        /// <summary>经访客入口（另一会话）取得的令牌</summary>
        private static string WxToken(string openid)
        {
            // A separate client is used, so the token is never tied to this test's client; Partner
            // endpoints receive it as zjToken.
            return Support.WxToken(Support.NewClient(), Support.NewId("C"), openid);
        }

        private static string NewMobile()
        {
            // "135" plus eight random digits (10000000 to 99999998) gives an 11-digit number.
            // Fresh numbers keep per-mobile daily counts from colliding between tests.
            return "135" + new Random().Next(10000000, 99999999);
        }

        private Mimetia.WebFrame.Db.Model.zjwx00verifyCode AddCode(string user, string mobile, int expiresInMinutes = 5, int tries = 0)
        {
            // Creates a six-digit code (100000 to 999998) with status "N" and a unique serialNo. A
            // negative expiresInMinutes makes it already expired, and tries presets TryTimes.
            Mimetia.WebFrame.Db.Model.zjwx00verifyCode model = new Mimetia.WebFrame.Db.Model.zjwx00verifyCode
            {
                UserCode = user, Mobile = mobile, VerifyCode = new Random().Next(100000, 999999).ToString(), CreateTime = DateTime.Now,
                ExpireTime = DateTime.Now.AddMinutes(expiresInMinutes), Status = "N", TryTimes = tries, serialNo = Support.NewId("s")
            };
            dal.Add(model);
            return model;
        }

        [Fact]
        public void GenerateWithEncryptedMobileThenCheck()
        {
            string openid = Support.NewId("o"), mobile = NewMobile();
            string token = WxToken(openid);
            // GetRSAKey returns the exponent and modulus, and the mobile is sent RSA-encrypted as
            // bjj_mobile instead of mobile.
            JObject key = (JObject)Support.Ajax(client, "GetRSAKey", new { })["RetData"];
            JObject resp = Support.Ajax(client, "PartnerWxGenVerifyCode", new { bjj_mobile = Support.RsaEncrypt((string)key["RSA_E"], (string)key["RSA_M"], mobile), zjToken = token });
            Assert.Equal("0", (string)resp["RetCode"]);
            // GetValidModel looks the row up by the user's openid and mobile.
            Mimetia.WebFrame.Db.Model.zjwx00verifyCode stored = dal.GetValidModel(openid, mobile);
            // expireTime is the code's lifetime in whole seconds; a five-minute code would give
            // "300".
            Assert.Equal(((int)(stored.ExpireTime - stored.CreateTime).TotalSeconds).ToString(), (string)resp["RetData"]["expireTime"]);
            Assert.Matches("^[0-9]{6}$", stored.VerifyCode);

            // Picks a six-digit value that is sure to differ from the stored code.
            string wrong = stored.VerifyCode == "000000" ? "000001" : "000000";
            resp = Support.Ajax(client, "PartnerChkVerifyCode", new { zjToken = token, mobile = mobile, verifyCode = wrong });
            Assert.StartsWith("输入错误", (string)resp["RetMsg"]);
            resp = Support.Ajax(client, "PartnerChkVerifyCode", new { zjToken = token, mobile = mobile, verifyCode = stored.VerifyCode });
            Assert.Equal("0", (string)resp["RetCode"]);
            // The code was accepted once, so it is no longer valid: codes are single-use.
            resp = Support.Ajax(client, "PartnerChkVerifyCode", new { zjToken = token, mobile = mobile, verifyCode = stored.VerifyCode });
            Assert.Equal("未获取或您输入的验证码已失效，请先获取。", (string)resp["RetMsg"]);
        }

        [Fact]
        public void DailyLimitsPerMobileAndPerUser()
        {
            string openid = Support.NewId("o"), mobile = NewMobile();
            string token = WxToken(openid);
            int mobileLimit = int.Parse(Support.Setting("VerifyGenMobileTimes")), userLimit = int.Parse(Support.Setting("VerifyGenUserTimes"));
            // The per-mobile limit is reached with rows under other users, so only the mobile
            // count can cause the refusal.
            for (int i = 0; i < mobileLimit; i++)
                AddCode(Support.NewId("other"), mobile);
            JObject resp = Support.Ajax(client, "PartnerWxGenVerifyCode", new { mobile = mobile, zjToken = token });
            Assert.Equal(string.Format("对不起，该手机号今日已经获取过多的短信验证码，超过了限制：{0}次", mobileLimit), (string)resp["RetMsg"]);

            for (int i = 0; i < userLimit; i++)
                AddCode(openid, NewMobile());
            resp = Support.Ajax(client, "PartnerWxGenVerifyCode", new { mobile = NewMobile(), zjToken = token });
            Assert.Equal(string.Format("对不起，您今日已经获取过多的短信验证码，超过了限制：{0}次", userLimit), (string)resp["RetMsg"]);
        }

        [Fact]
        public void InvalidMobileIsRefusedByTheService()
        {
            JObject resp = Support.Ajax(client, "PartnerWxGenVerifyCode", new { mobile = "12345", zjToken = WxToken(Support.NewId("o")) });
            Assert.Contains("12345", (string)resp["RetMsg"]);
            // No row exists for the number, so the refusal happens before any code is stored.
            Assert.Equal(0L, Convert.ToInt64(Support.Scalar("SELECT COUNT(1) FROM dbo.zjwx00verifyCode WHERE Mobile='12345'")));
        }

        [Fact]
        public void TriesLimitAndExpiredCode()
        {
            string openid = Support.NewId("o"), mobile = NewMobile();
            string token = WxToken(openid);
            int tries = int.Parse(Support.Setting("VerifyChkTimes"));
            // TryTimes already equals the limit, so even the correct code is refused.
            var spent = AddCode(openid, mobile, 5, tries);
            JObject resp = Support.Ajax(client, "PartnerChkVerifyCode", new { zjToken = token, mobile = mobile, verifyCode = spent.VerifyCode });
            Assert.Equal(string.Format("对不起，您已试错多次短信验证码，超过了限制：{0}次，请重新获取。", tries), (string)resp["RetMsg"]);
            // The refused attempt is still counted: TryTimes becomes tries + 1.
            Assert.Equal(tries + 1, Convert.ToInt32(Support.Scalar("SELECT TryTimes FROM dbo.zjwx00verifyCode WHERE serialNo=@s", "@s", spent.serialNo)));

            // Logs this client into a session for the same openid, so the following calls without
            // zjToken use that session.
            Support.WxToken(client, Support.NewId("C"), openid);
            string serial = (string)Support.Ajax(client, "WxGenVerifyCode", new { mobile = NewMobile() })["RetData"]["verifySerial"];
            string code = (string)Support.Scalar("SELECT VerifyCode FROM dbo.zjwx00verifyCode WHERE serialNo=@s", "@s", serial);
            // Spends every allowed try on a wrong code. The correct code is then refused, and the
            // status stays "N".
            for (int i = 0; i < tries; i++)
                Support.Ajax(client, "ChkVerifyCode", new { verifySerial = serial, verifyCode = code == "000000" ? "000001" : "000000" });
            resp = Support.Ajax(client, "ChkVerifyCode", new { verifySerial = serial, verifyCode = code });
            Assert.Equal(string.Format("对不起，您已试错多次短信验证码，超过了限制：{0}次，请重新获取。", tries), (string)resp["RetMsg"]);
            Assert.Equal("N", Support.Scalar("SELECT Status FROM dbo.zjwx00verifyCode WHERE serialNo=@s", "@s", serial));

            // An expiry of −1 minute puts ExpireTime in the past, which gets the same answer as a
            // code never obtained.
            var expired = AddCode(openid, NewMobile(), -1);
            resp = Support.Ajax(client, "ChkVerifyCode", new { verifySerial = expired.serialNo, verifyCode = expired.VerifyCode });
            Assert.Equal("未获取或您输入的验证码已失效，请先获取。", (string)resp["RetMsg"]);
        }

        [Fact]
        public void CheckBySerialAndFlagsOfProcedureQueryAndTestModel()
        {
            var code = AddCode(Support.NewId("o"), NewMobile());
            JObject resp = Support.Ajax(client, "ChkVerifyCode", new { verifySerial = code.serialNo, verifyCode = code.VerifyCode });
            Assert.Equal("0", (string)resp["RetCode"]);
            // A successful check by serial marks the row "Y".
            Assert.Equal("Y", Support.Scalar("SELECT Status FROM dbo.zjwx00verifyCode WHERE serialNo=@s", "@s", code.serialNo));

            // Registers request code 9001 on ProcedureQuery with ChkVerifyCode set, without
            // session checking. The query runs only after the serial and code pass: a wrong code
            // gives the input-error message, and the right one returns rows with kind echoed back.
            using (new Support.ConfigFile("ReqCode", "zz-verify.json", "[{\"ReqCode\":\"9001\",\"RevokeType\":\"dll\",\"DllFile\":\"~/bin/Mimetia.WebFrame.DataQuery.Model.dll\","
                + "\"AssemblyName\":\"Mimetia.WebFrame.DataQuery.Model.ProcedureQuery\",\"CheckSession\":false,\"ChkVerifyCode\":true}]"))
            {
                code = AddCode(Support.NewId("o"), NewMobile());
                resp = Support.Ajax(client, "9001", new { kind = "checked", verifySerial = code.serialNo, verifyCode = "000000" });
                Assert.StartsWith("输入错误", (string)resp["RetMsg"]);
                resp = Support.Ajax(client, "9001", new { kind = "checked", verifySerial = code.serialNo, verifyCode = code.VerifyCode });
                Assert.Equal("checked", (string)resp["RetData"]["rows"][0]["kind"]);
            }

            code = AddCode(Support.NewId("o"), NewMobile());
            resp = Support.Ajax(client, "TestEncryptData", new { verifySerial = code.serialNo, verifyCode = code.VerifyCode });
            // With a valid code, TestEncryptData returns the ID number masked to its first four
            // and last four digits.
            Assert.Equal("3308****4435", (string)resp["RetData"]["idNo"]);
        }

        [Fact]
        public void GenerateFlagOfProcedureQueryThenCheckByMobileInTheSession()
        {
            // Request code 9004 has GenVerifyCode and CheckSession set, so it needs the session
            // that WxToken starts below.
            using (new Support.ConfigFile("ReqCode", "zz-gen.json", "[{\"ReqCode\":\"9004\",\"RevokeType\":\"dll\",\"DllFile\":\"~/bin/Mimetia.WebFrame.DataQuery.Model.dll\","
                + "\"AssemblyName\":\"Mimetia.WebFrame.DataQuery.Model.ProcedureQuery\",\"CheckSession\":true,\"GenVerifyCode\":true}]"))
            {
                string openid = Support.NewId("o");
                Support.WxToken(client, Support.NewId("C"), openid);
                // Called with no parameters, it stores a code under the session's openid with
                // mobile 13700000001. RetData holds verifySerial and returnValue but no rows.
                JObject ret = (JObject)Support.Ajax(client, "9004", new { })["RetData"];
                string serial = (string)ret["verifySerial"];
                Assert.Equal("13700000001", Support.Scalar("SELECT Mobile FROM dbo.zjwx00verifyCode WHERE serialNo=@s AND UserCode=@u", "@s", serial, "@u", openid));
                Assert.NotNull(ret["returnValue"]);
                Assert.Null(ret["rows"]);

                string code = (string)Support.Scalar("SELECT VerifyCode FROM dbo.zjwx00verifyCode WHERE serialNo=@s", "@s", serial);
                // The check sends only mobile and code, with no serial, and succeeds for the
                // session's user.
                Assert.Equal("0", (string)Support.Ajax(client, "ChkVerifyCode", new { mobile = "13700000001", verifyCode = code })["RetCode"]);
                Assert.Equal("Y", Support.Scalar("SELECT Status FROM dbo.zjwx00verifyCode WHERE serialNo=@s", "@s", serial));
            }
        }
    }
}
