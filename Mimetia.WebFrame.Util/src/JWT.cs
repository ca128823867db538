/*
 * Builds and checks compact signed tokens. Encode base64url-encodes a fixed header and the JSON
 * payload, joins them with a dot and appends an HMAC-SHA256 signature over that joined text.
 * Decode recomputes the signature over the first two parts and deserializes the payload only after
 * it matches. The header is not read back on decode.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace Mimetia.WebFrame.Util
{
    /// <summary>
    /// HS256 签名的 JSON Web Token
    /// </summary>
    public static class JWT
    {
        private const string Header = "{\"alg\":\"HS256\",\"typ\":\"JWT\"}";

        public static string Encode(object payload, string secret)
        {
            string input = Base64Url(Encoding.UTF8.GetBytes(Header)) + "." +
                           Base64Url(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(payload)));
            return input + "." + Sign(input, secret);
        }

        /// <summary>
        /// 校验签名后返回载荷，签名不符或格式错误时抛出异常
        /// </summary>
        public static T Decode<T>(string token, string secret)
        {
            string[] parts = token.Split('.');
            if (parts.Length != 3)
                throw new Exception("无效的令牌格式");
            // The recomputed base64url signature is compared as a string, so any change to the
            // header, the payload or the secret makes the two texts differ.
            if (Sign(parts[0] + "." + parts[1], secret) != parts[2])
                throw new Exception("令牌签名校验失败");
            return JsonConvert.DeserializeObject<T>(Encoding.UTF8.GetString(FromBase64Url(parts[1])));
        }

        private static string Sign(string input, string secret)
        {
            using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(secret)))
            {
                return Base64Url(hmac.ComputeHash(Encoding.UTF8.GetBytes(input)));
            }
        }

        private static string Base64Url(byte[] data)
        {
            // Standard base64 made URL-safe: the '=' padding is dropped, '+' becomes '-' and '/'
            // becomes '_'.
            return Convert.ToBase64String(data).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }

        private static byte[] FromBase64Url(string text)
        {
            string s = text.Replace('-', '+').Replace('_', '/');
            // Restores padding to a multiple of four: a 22-character segment gets (4 - 22 % 4) % 4
            // = 2 '=' signs, and a 24-character one gets none.
            return Convert.FromBase64String(s.PadRight(s.Length + (4 - s.Length % 4) % 4, '='));
        }
    }
}
