/*
 * Wraps hashing and DES helpers. EncryptDES and DecryptDES read the DesKey app setting on every
 * call, so both directions share one configured key. SecretDes takes its key from the caller, and
 * EncryptMD5 returns a lowercase hex digest.
 */
using System.Security.Cryptography;
using System.Text;
using Mimetia.AppFrame.Web.Utility;

namespace Mimetia.WebFrame.Util
{
    /// <summary>
    /// 加密：DES 由 Encrypter 完成，密钥取配置项 DesKey
    /// </summary>
    public static class Encryptor
    {
        public static string EncryptDES(string text)
        {
            // GetAppSetting throws when DesKey is not defined, so a missing setting fails here,
            // before any encryption is attempted.
            return Encrypter.EncryptDES(text, Tools.GetAppSetting("DesKey"));
        }

        public static string DecryptDES(string text)
        {
            return Encrypter.DecryptDES(text, Tools.GetAppSetting("DesKey"));
        }

        /// <summary>
        /// 以调用方给出的密钥进行 DES 加密
        /// </summary>
        public static string SecretDes(string text, string key)
        {
            return Encrypter.EncryptDES(text, key);
        }

        /// <summary>
        /// UTF-8 字节的 MD5，小写十六进制
        /// </summary>
        public static string EncryptMD5(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text));
                StringBuilder sb = new StringBuilder();
                // Each byte becomes two lowercase hex digits, so the 16-byte hash always yields 32
                // characters; a byte of 0x0A gives "0a".
                foreach (byte b in hash)
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }
    }
}
