/*
 * Shared helpers for the test classes. They talk to the site at Site over HTTP, read and write its
 * database through DbHelperSQL, build an in-process HttpContext with a session, and place
 * temporary config files. TestBase's static constructor calls Init, so ConfigurationManager reads
 * this test program's configuration again after System.Web has loaded. Message helpers post an XML
 * envelope to WxMsgIntf.ashx and pull the Url out of the reply. EnterSite and WxEnter then open
 * that Url on the same client, so its cookie carries the session.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Web;
using System.Web.SessionState;
using Mimetia.WebFrame.Db.DAL;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Backend.Tests
{
    /// <summary>
    /// 测试辅助：向测试命令启动的网站发请求、直接读写测试数据库、构造带会话的 HttpContext
    /// </summary>
    /// <summary>所有测试类的基类：先换回配置系统</summary>
    public abstract class TestBase
    {
        /// <summary>
        /// Runs once, before the first instance of any derived test class is built.
        /// </summary>
        static TestBase()
        {
            Support.Init();
        }
    }

    internal static class Support
    {
        /// <summary>
        /// Ends with a slash, so callers append relative paths directly.
        /// </summary>
        public const string Site = "http://127.0.0.1:18080/";

        public static string Setting(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }

        /// <summary>网站的 Config 文件夹（测试可在其中放入自己的配置文件）</summary>
        public static string SiteConfig(string sub)
        {
            return Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../Mimetia.WebFrame.Web/Config", sub));
        }

        public static HttpClient NewClient()
        {
            // Each client keeps its own cookies, so separate clients are separate sessions.
            // Redirects are not followed, so tests can read the 302 and its Location.
            return new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false });
        }

        public static string Post(HttpClient client, string path, string body)
        {
            // Blocks on Result and returns the body whatever the status code is.
            return client.PostAsync(Site + path, new StringContent(body, Encoding.UTF8)).Result.Content.ReadAsStringAsync().Result;
        }

        /// <summary>POST 申请报文到 AjaxCommonIntf.ashx，返回应答 JSON</summary>
        public static JObject Ajax(HttpClient client, string reqCode, object reqData, Action<JObject> more = null)
        {
            // A null reqData becomes a JSON null ReqData. The more callback may add or change
            // fields before the body is serialized.
            JObject req = new JObject { ["ReqCode"] = reqCode, ["ReqData"] = reqData == null ? null : JToken.FromObject(reqData) };
            if (more != null) more(req);
            return JObject.Parse(Post(client, "AjaxCommonIntf.ashx", req.ToString()));
        }

        public static string Msg(HttpClient client, string from, string type, string body)
        {
            // body is inserted unescaped, so callers pass ready-made XML fragments. Fn and Tel are
            // the same for every message, which is where the name 测试 seen by the tests comes from.
            return Post(client, "WxMsgIntf.ashx", string.Format(
                "<xml><ToUserName>gh_test</ToUserName><FromUserName>{0}</FromUserName><CreateTime>1700000000</CreateTime><MsgType>{1}</MsgType>{2}<Fn>测试</Fn><Tel>13900000000</Tel></xml>",
                from, type, body));
        }

        /// <summary>应答 XML 中的链接</summary>
        public static string ReplyUrl(string replyXml)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(replyXml);
            // Takes the first Url element anywhere in the reply. If a reply has none,
            // SelectSingleNode returns null and this line throws NullReferenceException.
            return doc.SelectSingleNode("//Url").InnerText;
        }

        /// <summary>以消息 MYHOME 取得入口链接并打开，会话中即有该用户</summary>
        public static HttpResponseMessage EnterSite(HttpClient client, string userCode)
        {
            string url = ReplyUrl(Msg(client, userCode, "text", "<Content>MYHOME</Content><MsgId>1</MsgId>"));
            return client.GetAsync(url).Result;
        }

        /// <summary>以消息 MYNEWS 取得图文链接，加上微信平台的 wspParam 打开访客入口，返回转向的地址</summary>
        public static Uri WxEnter(HttpClient client, string userCode, string openid, string fromToken = null)
        {
            string wspParam = Newtonsoft.Json.JsonConvert.SerializeObject(new { openid = openid, is_sub = "1", uinfo = new { nickname = "昵称" }, jsapi = new { appId = Setting("WxAppId") } });
            // wspParam is appended with &, so the reply URL must already have a query string.
            // fromToken is appended as given.
            string url = ReplyUrl(Msg(client, userCode, "text", "<Content>MYNEWS</Content>")) + "&wspParam=" + Uri.EscapeDataString(wspParam);
            // Returns the redirect target, or null when the response has no Location header.
            return client.GetAsync(fromToken == null ? url : url + "&fromToken=" + fromToken).Result.Headers.Location;
        }

        /// <summary>经访客入口取得的 zjToken（会话中同时有该令牌）</summary>
        public static string WxToken(HttpClient client, string userCode, string openid, string fromToken = null)
        {
            return HttpUtility.ParseQueryString(WxEnter(client, userCode, openid, fromToken).Query)["zjToken"];
        }

        public static void Sql(string sql, params object[] nameValues)
        {
            // nameValues are alternating parameter names and values, as in ("@u", user).
            DbHelperSQL.ExecuteSql(sql, nameValues);
        }

        public static object Scalar(string sql, params object[] nameValues)
        {
            return DbHelperSQL.GetSingle(sql, nameValues);
        }

        public static string NewId(string prefix)
        {
            // Ten of the GUID's 32 hex digits follow the prefix, so NewId("U") gives an
            // 11-character code.
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 10);
        }

        /// <summary>以十六进制的公钥指数和模数加密（PKCS#1 v1.5），返回十六进制，如浏览器所做</summary>
        public static string RsaEncrypt(string exponentHex, string modulusHex, string text)
        {
            using (System.Security.Cryptography.RSACryptoServiceProvider rsa = new System.Security.Cryptography.RSACryptoServiceProvider())
            {
                rsa.ImportParameters(new System.Security.Cryptography.RSAParameters { Exponent = FromHex(exponentHex), Modulus = FromHex(modulusHex) });
                return BitConverter.ToString(rsa.Encrypt(Encoding.UTF8.GetBytes(text), false)).Replace("-", "");
            }
        }

        private static byte[] FromHex(string hex)
        {
            byte[] data = new byte[hex.Length / 2];
            for (int i = 0; i < data.Length; i++)
                data[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            return data;
        }

        /// <summary>GZip 压缩后的 base64</summary>
        public static string Gzip(string text)
        {
            MemoryStream ms = new MemoryStream();
            using (System.IO.Compression.GZipStream zip = new System.IO.Compression.GZipStream(ms, System.IO.Compression.CompressionMode.Compress))
            {
                byte[] data = Encoding.UTF8.GetBytes(text);
                zip.Write(data, 0, data.Length);
            }
            return Convert.ToBase64String(ms.ToArray());
        }

        /// <summary>
        /// Mono 的 System.Web 初始化时换上网站的配置系统（进程外无法使用），这里先让它初始化，
        /// 再换回本程序的配置文件（即网站的 Web.config）
        /// </summary>
        public static void Init()
        {
            // The current configuration system is read before any System.Web type is touched.
            // GetField looks the field up by name, so on a runtime without this private field,
            // field is null and GetValue throws.
            FieldInfo field = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
            object clientConfig = field.GetValue(null);
            // Building an HttpContext and running WebConfigurationManager's static constructor
            // make System.Web do its configuration swap here, before the saved object is put back.
            new HttpContext(new HttpRequest("", Site, ""), new HttpResponse(new StringWriter()));
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(System.Web.Configuration.WebConfigurationManager).TypeHandle);
            field.SetValue(null, clientConfig);
        }

        /// <summary>当前线程的 HttpContext，带一个空会话</summary>
        public static HttpSessionState FakeSession()
        {
            // Each call builds a new context with a new random session id and an empty session,
            // and replaces any earlier context on HttpContext.Current.
            HttpContext context = new HttpContext(new HttpRequest("", Site + "AjaxCommonIntf.ashx", ""), new HttpResponse(new StringWriter()));
            // The timeout is 20 minutes, true marks the session as new, and the final false makes
            // it writable.
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer(Guid.NewGuid().ToString("N"),
                new SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            HttpContext.Current = context;
            return context.Session;
        }

        /// <summary>临时放入网站 Config 下（及测试进程内用的副本中）的配置文件，Dispose 时删除</summary>
        public sealed class ConfigFile : IDisposable
        {
            private readonly string[] paths;

            public ConfigFile(string sub, string name, string json)
            {
                // The first path is read by the site process. The second is the copy under the
                // test output folder, read by code running in the test process. Both folders must
                // already exist, and an existing file with the same name is overwritten.
                paths = new[] { Path.Combine(SiteConfig(sub), name), Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", sub, name) };
                foreach (string path in paths)
                    File.WriteAllText(path, json, Encoding.UTF8);
            }

            public void Dispose()
            {
                // File.Delete does not throw for a missing file, so disposing after one copy is
                // already gone still works.
                foreach (string path in paths)
                    File.Delete(path);
            }
        }
    }
}
