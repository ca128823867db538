/*
 * Holds one 1024-bit RSA key pair per application domain, created on first use. The exponent and
 * modulus of the public key are exported as lowercase hex for a client to encrypt with. Decrypt
 * turns the hex back into bytes and decrypts them with the private key.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Mimetia.WebFrame.Util
{
    /// <summary>
    /// 应用内唯一的 RSA 密钥对：首次使用时生成，公钥以十六进制交给浏览器
    /// </summary>
    public class RSACtrl
    {
        /// <summary>
        /// Lazy&lt;T&gt; creates the value thread-safely by default, so concurrent first calls
        /// still build only one key pair; a new application domain makes a new pair, and ciphertext
        /// made with an earlier public key will not decrypt.
        /// </summary>
        private static readonly Lazy<RSACryptoServiceProvider> rsa = new Lazy<RSACryptoServiceProvider>(() => new RSACryptoServiceProvider(1024));

        public string GetRSA_E()
        {
            return ToHex(rsa.Value.ExportParameters(false).Exponent);
        }

        public string GetRSA_M()
        {
            return ToHex(rsa.Value.ExportParameters(false).Modulus);
        }

        /// <summary>
        /// 解密以公钥加密（PKCS#1 v1.5）的十六进制数据
        /// </summary>
        public string Decrypt(string hex)
        {
            // Two hex characters make one byte; an odd-length string loses its last character, and
            // non-hex text makes Convert.ToByte throw.
            byte[] data = new byte[hex.Length / 2];
            for (int i = 0; i < data.Length; i++)
                data[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            // Locks the static Lazy wrapper, which every RSACtrl instance shares, so decryptions
            // run one at a time.
            lock (rsa)
            {
                // The false argument selects PKCS#1 v1.5 padding rather than OAEP.
                return Encoding.UTF8.GetString(rsa.Value.Decrypt(data, false));
            }
        }

        private static string ToHex(byte[] data)
        {
            return BitConverter.ToString(data).Replace("-", "").ToLower();
        }
    }
}
