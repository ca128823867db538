/*
 * Turns a base64 string that carries GZip-compressed UTF-8 text back into plain text, decoding,
 * decompressing and reading the whole stream in one pass.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace Mimetia.WebFrame.Util
{
    /// <summary>
    /// 请求数据解压
    /// </summary>
    public static class Compressor
    {
        /// <summary>
        /// base64 的 GZip 数据解压为 UTF-8 文本，其它文本抛出异常
        /// </summary>
        public static string Decompress(string text)
        {
            // Invalid base64 throws FormatException here, before any decompression is tried; bytes
            // that are not GZip fail later, while the reader pulls from the stream.
            byte[] data = Convert.FromBase64String(text);
            using (GZipStream zip = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
            using (StreamReader reader = new StreamReader(zip, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
