// 替身（stand-in）：电子钱包 OAuth 令牌接口（ElsaniaOAuthRequest.Post 以 JSON 调用）。
// 已知客户端（appid、secret）和授权码换取新的 access_token；其它请求返回 errcode、errmsg。
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandIns
{
    public class OAuthStandIn
    {
        private readonly StandInData data;
        private readonly HttpListener listener = new HttpListener();

        public OAuthStandIn(StandInData data, string url)
        {
            this.data = data;
            listener.Prefixes.Add(url);
        }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext context = listener.GetContext();
                    string reply;
                    try
                    {
                        reply = Token(JObject.Parse(new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd()));
                    }
                    catch (Exception ex)
                    {
                        reply = Error("40000", ex.Message);
                    }
                    byte[] body = Encoding.UTF8.GetBytes(reply);
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
        }

        private string Token(JObject req)
        {
            if ((string)req["grant_type"] != "authorization_code")
                return Error("40001", "unsupported grant_type");
            OAuthClient client = data.OAuthClients.FirstOrDefault(c => c.AppId == (string)req["appid"] && c.Secret == (string)req["secret"]);
            if (client == null)
                return Error("40002", "invalid appid or secret");
            string openid;
            lock (client)
            {
                string code = (string)req["code"] ?? "";
                if (!client.Codes.TryGetValue(code, out openid))
                    return Error("40003", "invalid code");
                client.Codes.Remove(code);
            }
            return JsonConvert.SerializeObject(new
            {
                access_token = Guid.NewGuid().ToString("N"),
                expires_in = data.OAuthExpiresIn,
                refresh_token = Guid.NewGuid().ToString("N"),
                openid = openid,
                scope = data.OAuthScope
            });
        }

        private static string Error(string code, string msg)
        {
            return JsonConvert.SerializeObject(new { errcode = code, errmsg = msg });
        }
    }
}
