/*
 * Static helpers that DES-encrypt and DES-decrypt strings and files with a caller key, using Keys
 * as the IV, plus two MD5 hex digests. String encryption outputs Base64 and string decryption
 * expects it. On any failure the string methods return their input unchanged and the file methods
 * return false. Each DES method uses only the first eight characters of its key, so a round trip
 * works whenever those characters match.
 */
using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace Mimetia.AppFrame.Web.Utility
{
    ///<summary>
    ///提供多种加密方式
    ///</summary>
    public class Encrypter
    {
        /// <summary>
        /// All members are static; no instance can be created outside the class.
        /// </summary>
        private Encrypter() { }

        /// <summary>
        /// Used as the IV by every DES method here, so encryption and decryption share it.
        /// </summary>
        private static byte[] Keys = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };

        /// <summary>
        /// DES解密字符串
        /// </summary>
        /// <param name="decryptString">待解密的字符串</param>
        /// <param name="decryptKey">解密密钥,要求为8位,和加密密钥相同</param>
        /// <returns>解密成功返回解密后的字符串，失败返源串</returns>
        ///<remarks>
        ///通过密钥解密，解密失败则返回源串
        ///</remarks>
        public static string DecryptDES(string decryptString, string decryptKey)
        {
            try
            {
                // Substring throws for a key shorter than 8 characters. Eight non-ASCII characters
                // encode to more than 8 bytes, which DES rejects. Both cases land in the catch.
                byte[] rgbKey = Encoding.UTF8.GetBytes(decryptKey.Substring(0, 8));
                byte[] rgbIV = Keys;
                // Input that is not Base64, or whose padding is wrong after decryption, throws,
                // and the catch returns decryptString unchanged.
                byte[] inputByteArray = Convert.FromBase64String(decryptString);
                DESCryptoServiceProvider dCSP = new DESCryptoServiceProvider();
                MemoryStream mStream = new MemoryStream();
                CryptoStream cStream = new CryptoStream(mStream, dCSP.CreateDecryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
                cStream.Write(inputByteArray, 0, inputByteArray.Length);
                // FlushFinalBlock processes the last block and strips the padding; without it the
                // final bytes would be missing from mStream.
                cStream.FlushFinalBlock();
                return Encoding.UTF8.GetString(mStream.ToArray());
            }
            catch
            {
                return decryptString;
            }
        }


        /// <summary>
        /// DES解密文件
        /// </summary>
        /// <param name="inFilePath">待解密的文件路径</param>
        /// <param name="outFilePath">解密后的文件路径</param>
        /// <param name="decryptKey">解密密钥,要求为8位,和加密密钥相同</param>
        /// <returns>解密成功返回true</returns>
        public static bool DecryptDES(string inFilePath, string outFilePath, string decryptKey)
        {
            byte[] rgbIV = Keys;
            FileStream inFileStream = null;
            FileStream outFileStream = null;
            try
            {
                byte[] rgbKey = Encoding.UTF8.GetBytes(decryptKey.Substring(0, 8));
                inFileStream = new FileStream(inFilePath, FileMode.Open, FileAccess.Read);
                outFileStream = new FileStream(outFilePath, FileMode.OpenOrCreate, FileAccess.Write);
                // OpenOrCreate followed by SetLength(0) empties an existing output file before
                // anything is written.
                outFileStream.SetLength(0);
                byte[] Buffer = new byte[100];
                long totalBytes = 0;
                long totalLength = inFileStream.Length;
                //创建解密流对象
                DES dObject = new DESCryptoServiceProvider();
                CryptoStream cStream = new CryptoStream(outFileStream, dObject.CreateDecryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
                // Reads in 100-byte chunks until the count reaches the length taken at the start.
                // For example, a 250-byte file is read as 100, 100 and 50 bytes.
                while (totalBytes < totalLength)
                {
                    int nBytes = inFileStream.Read(Buffer, 0, 100);
                    cStream.Write(Buffer, 0, nBytes);
                    totalBytes += nBytes;
                }
                // Closing cStream flushes the final block and also closes outFileStream. With a
                // wrong key, the padding check here usually throws, and the catch returns false.
                cStream.Close();
                outFileStream.Close();
                inFileStream.Close();
                return true;
            }
            catch
            {
                // Output written before the failure stays on disk; the file is closed but not
                // deleted.
                if (outFileStream != null) outFileStream.Close();
                if (inFileStream != null) inFileStream.Close();
                return false;
            }
        }

        /// <summary>
        /// DES加密字符串
        /// </summary>
        /// <param name="encryptString">待加密的字符串</param>
        /// <param name="encryptKey">加密密钥,要求为8位</param>
        /// <returns>加密成功返回加密后的字符串，失败返回源串</returns>
        public static string EncryptDES(string encryptString, string encryptKey)
        {
            try
            {
                byte[] rgbKey = Encoding.UTF8.GetBytes(encryptKey.Substring(0, 8));
                byte[] rgbIV = Keys;
                // DES pads to 8-byte blocks before Base64. For example, 5 UTF-8 bytes become 8
                // bytes, which encode to 12 characters, and 8 bytes become 16 bytes, or 24
                // characters.
                byte[] inputByteArray = Encoding.UTF8.GetBytes(encryptString);
                DESCryptoServiceProvider dCSP = new DESCryptoServiceProvider();
                MemoryStream mStream = new MemoryStream();
                CryptoStream cStream = new CryptoStream(mStream, dCSP.CreateEncryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
                cStream.Write(inputByteArray, 0, inputByteArray.Length);
                cStream.FlushFinalBlock();
                return Convert.ToBase64String(mStream.ToArray());
            }
            catch
            {
                // Any failure, such as a null input or a short key, returns the plaintext itself.
                return encryptString;
            }
        }

        /// <summary>
        /// DES加密文件
        /// </summary>
        /// <param name="inFilePath">待加密的文件路径</param>
        /// <param name="outFilePath">加密后的文件路径</param>
        /// <param name="encryptKey">加密密钥,要求为8位</param>
        /// <returns>加密成功返回true</returns>
        public static bool EncryptDES(string inFilePath, string outFilePath, string encryptKey)
        {
            byte[] rgbIV = Keys;
            try
            {
                byte[] rgbKey = Encoding.UTF8.GetBytes(encryptKey.Substring(0, 8));
                FileStream fStream = new FileStream(inFilePath, FileMode.Open, FileAccess.Read);
                FileStream outFileStream = new FileStream(outFilePath, FileMode.OpenOrCreate, FileAccess.Write);
                outFileStream.SetLength(0);
                Byte[] Buffer = new byte[100];
                long totalBytes = 0;
                long totalLength = fStream.Length;
                DES dObject = new DESCryptoServiceProvider();
                // Encryption adds 1 to 8 bytes of padding, so a 250-byte input produces a 256-byte
                // file.
                CryptoStream cStream = new CryptoStream(outFileStream, dObject.CreateEncryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
                while (totalBytes < totalLength)
                {
                    int nBytes = fStream.Read(Buffer, 0, 100);
                    cStream.Write(Buffer, 0, nBytes);
                    totalBytes += nBytes;
                }
                cStream.Close();
                outFileStream.Close();
                fStream.Close();
                return true;
            }
            catch
            {
                // Any failure, such as a missing input file or a short key, gives false.
                return false;
            }
        }

        /// <summary>
        /// MD5加密字符串
        /// </summary>
        /// <param name="encryptString">待加密的字符串</param>
        /// <returns>加密后的字符串</returns>
        public static string EncryptMD5(string encryptString)
        {
            MD5CryptoServiceProvider MD5Provider = new MD5CryptoServiceProvider();
            UTF8Encoding UTF8 = new UTF8Encoding();
            byte[] _bytValue = MD5Provider.ComputeHash(UTF8.GetBytes(encryptString));
            // BitConverter writes the 16-byte digest as dash-separated hex pairs. Removing the
            // dashes and lowering the case gives 32 lowercase hex characters.
            return BitConverter.ToString(_bytValue).Replace("-", "").ToLower();
        }
        /// <summary> 
        /// 密码加密 
        /// </summary> 
        /// <param name="strPwd">密码</param> 
        /// <returns></returns> 
        public static string EncryptMD5s(string strPwd)
        {
            MD5 md5 = new MD5CryptoServiceProvider();
            // The bytes come from Encoding.Default instead of UTF-8, so for non-ASCII text the
            // digest can differ from EncryptMD5.
            byte[] data = System.Text.Encoding.Default.GetBytes(strPwd);//将字符编码为一个字节序列 
            byte[] md5data = md5.ComputeHash(data);//计算data字 节数组的哈希值 
            md5.Clear();
            string str = "";
            for (int i = 0; i < md5data.Length; i++)
            {
                // ToString("x") drops a leading zero, so PadLeft restores two digits per byte:
                // 0x0a becomes "a" and then "0a".
                str += md5data[i].ToString("x").PadLeft(2, '0');
            }
            return str;
        }
    }
}
