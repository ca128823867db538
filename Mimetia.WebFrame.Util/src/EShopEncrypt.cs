/*
 * Decrypts base64 AES ciphertext with a key taken directly from the UTF-8 bytes of a string, and
 * returns the plaintext decoded as UTF-8.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Mimetia.WebFrame.Util
{
    /// <summary>
    /// EShop 参数解密
    /// </summary>
    public static class EShopEncrypt
    {
        /// <summary>
        /// AES（ECB，PKCS7）解密 base64 数据，密钥为其 UTF-8 字节
        /// </summary>
        public static string AesDescrypt(string data, string key)
        {
            using (Aes aes = Aes.Create())
            {
                // The key string's UTF-8 byte count must be 16, 24 or 32, giving AES-128, -192 or
                // -256; any other length makes this assignment throw.
                aes.Key = Encoding.UTF8.GetBytes(key);
                aes.Mode = CipherMode.ECB;
                aes.Padding = PaddingMode.PKCS7;
                byte[] input = Convert.FromBase64String(data);
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    // TransformFinalBlock decrypts every block and strips the PKCS7 padding in one
                    // call.
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(input, 0, input.Length));
                }
            }
        }
    }
}
