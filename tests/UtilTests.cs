/*
 * Checks shared helper classes directly, with no HTTP calls. MyError collects user and debug
 * messages and writes them to a log file through a minimal HttpContext request. It also covers
 * MyUtil input checks, Encrypter DES and MD5 for strings and files, and report credentials. Files
 * are uploaded through a ConnectClient, and the test polls the server-side folder for the result.
 * The OAuth request posts to a URL read by StandInSetting, a wallet user is saved twice, and a
 * ConfigDataObject is serialized to JSON.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Hosting;
using System.Xml.Linq;
using Mimetia.AppFrame.Web.Utility;
using Mimetia.WebFrame.Container.Model;
using Mimetia.WebFrame.Model;
using Xunit;

namespace Backend.Tests
{
    /// <summary>工具类、文件上传、OAuth、个人资料</summary>
    public class UtilTests : TestBase
    {
        private static string StandInSetting(string key)
        {
            return XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/StandIns/App.config"))
                .Descendants("add").First(e => (string)e.Attribute("key") == key).Attribute("value").Value;
        }

        [Fact]
        public void MyErrorListsAndSeparators()
        {
            MyError err = new MyError();
            // The expected string has no double quotes, so AddError removes them from the message.
            err.AddError("姓名\"必填\"");
            // The second argument goes to the debug list, as the joined debug string
            // "age=abc;trace" shows.
            err.AddError("年龄无效", "age=abc");
            err.AddDugError("trace");
            // Without a separator argument, user messages are joined with "#%@".
            Assert.Equal("姓名必填#%@年龄无效", err.GetErrorString());
            Assert.Equal("姓名必填<br>年龄无效", err.GetSeperatedErrorString("<br>"));
            Assert.Equal("age=abc;trace", err.GetSeperatedDugErrorString(";"));


            // ClearErrors empties both lists: both flags turn false and both joined strings become
            // empty.
            err.ClearErrors();
            Assert.False(err.IsHasError || err.IsHasDugError);
            Assert.Equal("", err.GetErrorString() + err.GetDugErrorString());

            // 日志写到 LogPath 下，应用根目录取测试目录；短日期带斜杠的区域设置下也能写
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            string logs = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs");
            Directory.CreateDirectory(logs);
            // A unique message lets the assertion find this run's entry among log files left by
            // earlier runs.
            string message = Support.NewId("写日志");
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // The culture is switched inside try so that finally restores it even if WriteErrors
            // throws; otherwise later tests on this thread would keep en-US.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            try
            {
                err.AddError(message);
                // SimpleWorkerRequest with a StringWriter gives a real HttpRequest without a web
                // server. Response output goes to the writer and is ignored.
                err.WriteErrors(new HttpContext(new SimpleWorkerRequest("x.aspx", "", new StringWriter())).Request);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
            // Every file in Logs is searched, so the test does not depend on how the log file is
            // named.
            Assert.Contains(Directory.GetFiles(logs), f => File.ReadAllText(f).Contains(message));
        }

        [Fact]
        public void UtilitiesAndEncrypter()
        {
            // A single quote is doubled, and null yields an empty string rather than an exception.
            Assert.Equal("O''Brien", MyUtil.GetSafeSQL("O'Brien"));
            Assert.Equal("", MyUtil.GetSafeSQL(null));
            Assert.True(MyUtil.IsInt32("-12"));
            // All digits, but above Int32.MaxValue (2147483647), so IsInt32 is false.
            Assert.False(MyUtil.IsInt32("99999999999"));
            Assert.True(MyUtil.IsChar("a"));
            Assert.False(MyUtil.IsChar("ab"));

            // Encrypting with "k1k2k3k4k5" and decrypting with its first eight characters gives
            // the text back, so the trailing characters do not change the key.
            string secret = Encrypter.EncryptDES("工号A1001", "k1k2k3k4k5");
            Assert.NotEqual("工号A1001", secret);
            Assert.Equal("工号A1001", Encrypter.DecryptDES(secret, "k1k2k3k4"));
            // With the wrong key, DecryptDES returns its input unchanged instead of throwing.
            Assert.Equal(secret, Encrypter.DecryptDES(secret, "otherkey"));

            string dir = Path.Combine(Path.GetTempPath(), Support.NewId("des"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "a.txt"), "文件内容");
            // The file overloads return true on success; decrypting a.des into b.txt must restore
            // the original UTF-8 text.
            Assert.True(Encrypter.EncryptDES(Path.Combine(dir, "a.txt"), Path.Combine(dir, "a.des"), "k1k2k3k4"));
            Assert.True(Encrypter.DecryptDES(Path.Combine(dir, "a.des"), Path.Combine(dir, "b.txt"), "k1k2k3k4"));
            Assert.Equal("文件内容", File.ReadAllText(Path.Combine(dir, "b.txt")));

            using (MD5 md5 = MD5.Create())
            {
                // BitConverter gives "AB-CD-..." form, so dashes are removed and the result is
                // lowercased. Both EncryptMD5s and EncryptMD5 must match this lowercase hex of the
                // UTF-8 MD5.
                Assert.Equal(BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes("pwd123"))).Replace("-", "").ToLower(), Encrypter.EncryptMD5s("pwd123"));
                Assert.Equal(BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes("工号A1001"))).Replace("-", "").ToLower(), Encrypter.EncryptMD5("工号A1001"));
            }

            // The parameterless constructor leaves NetworkCredentials null. The three-argument
            // form builds a NetworkCredential that carries the domain.
            Assert.Null(new CustomReportCredentials().NetworkCredentials);
            NetworkCredential credential = (NetworkCredential)new CustomReportCredentials("rpt", "pw", "CORP").NetworkCredentials;
            Assert.Equal("CORP", credential.Domain);
        }

        [Fact]
        public void UploadAndCheckRemoteFile()
        {
            // The trailing slash matters because later calls join dir and the file name by plain
            // concatenation.
            string dir = Path.Combine(Path.GetTempPath(), Support.NewId("up")) + "/";
            Directory.CreateDirectory(dir);
            File.WriteAllText(dir + "local.txt", "上传的内容");
            string remote = Support.NewId("r") + ".txt";
            UploadFiles upload = new UploadFiles();
            // Assert.Throws<Exception> needs exactly Exception. ".tx" is refused even though it is
            // a prefix of ".txt", so the whole extension must match.
            upload.CheckFileType(".txt");
            Assert.Throws<Exception>(() => upload.CheckFileType(".exe"));
            Assert.Throws<Exception>(() => upload.CheckFileType(""));
            Assert.Throws<Exception>(() => upload.CheckFileType(".tx"));
            // Each transfer opens its own ConnectClient and disposes it afterwards; a fresh one is
            // opened for the next call.
            using (upload.TcpClient = new ConnectClient())
            {
                upload.TcpClient.Open();
                // A remote name without an extension is rejected.
                Assert.Throws<Exception>(() => upload.UploadFile("local.txt", dir, "noext"));
                upload.UploadFile("local.txt", dir, remote);
            }
            using (upload.TcpClient = new ConnectClient())
            {
                upload.TcpClient.Open();
                // UploadFileC takes the full local path, the remote name and a subfolder, here
                // "sub".
                upload.UploadFileC(dir + "local.txt", remote, "sub");
            }
            string stored = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.run/files/sub", remote));
            // The stored file may appear after the call returns, so this polls up to 50 × 100 ms
            // (about five seconds) for the expected content.
            for (int i = 0; i < 50 && !(File.Exists(stored) && File.ReadAllText(stored) == "上传的内容"); i++)
                Thread.Sleep(100);
            Assert.Equal("上传的内容", File.ReadAllText(stored));
            // HasRemoteFile is checked on two separate connections: true for the uploaded name,
            // false for an unknown one.
            using (ConnectClient client = new ConnectClient())
            {
                client.Open();
                Assert.True(client.HasRemoteFile(remote));
            }
            using (ConnectClient client = new ConnectClient())
            {
                client.Open();
                Assert.False(client.HasRemoteFile("missing-" + remote));
            }
        }

        [Fact]
        public void OAuthTokenAndWalletUser()
        {
            string url = StandInSetting("OAuthUrl");
            ElsaniaOAuthRequest request = new ElsaniaOAuthRequest { grant_type = "authorization_code", appid = "ew0001", secret = "ew-secret", code = "code-t1" };
            ElsaniaOAuthResponse response = request.Post(url);
            Assert.False(response.IsError());
            Assert.Equal("openid-ew-1", response.openid);
            Assert.False(string.IsNullOrEmpty(response.access_token));

            string openid = Support.NewId("ow");
            IWspParamEOAuth wsp = new IWspParamEOAuth { wspParam = new WspParamEOAuth { openid = openid } };
            wsp.wspParam.customs = new WspCustoms { name = "王五", idno = Support.NewId("33"), idtype = "0", gender = "M", birth = "1990-01-01", phone = "13800001111,13800002222" };
            wsp.Save();
            // Saving the same openid twice must leave one row, so Save updates the existing user
            // rather than inserting a duplicate.
            wsp.Save();
            Assert.Equal(1L, Convert.ToInt64(Support.Scalar("SELECT COUNT(1) FROM dbo.tb_wx_user WHERE openid=@o", "@o", openid)));
            // The phone value holds two comma-separated numbers, and the mobile column keeps only
            // the first.
            Assert.Equal("13800001111", Support.Scalar("SELECT mobile FROM dbo.tb_wx_user WHERE openid=@o", "@o", openid));
        }

        [Fact]
        public void ConfigDataObjectKeepsSetFieldsOnly()
        {
            ConfigDataObject profile = new ConfigDataObject { UserCode = "A1001", Name = "", Url = "http://x/", CustIsSub = "1" };
            // Url is assigned but missing from the JSON, while the empty Name is kept. The order
            // is UserCode, Name, CustIsSub.
            Assert.Equal("{\"UserCode\":\"A1001\",\"Name\":\"\",\"CustIsSub\":\"1\"}", profile.ToString());
        }
    }
}
