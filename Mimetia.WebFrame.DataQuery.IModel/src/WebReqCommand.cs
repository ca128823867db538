/*
 * Sends a request to a server over HTTP POST and reads the reply back as a ResponseData. Process
 * formats the request data, CommitToServer uploads it as UTF-8 bytes to Url and decodes the reply,
 * and ResponseData.Parse turns that text into the result.
 */
using System;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Mimetia.WebFrame.Util;

namespace Mimetia.WebFrame.DataQuery.IModel
{
    /// <summary>
    /// web方式的提交
    /// </summary>
    internal class WebReqCommand : ReqCommand
    {
        /// <summary>
        /// 执行提交操作
        /// </summary>
        /// <returns></returns>
        internal override ResponseData Process()
        {
            this.ReqData.Param = new System.Collections.Generic.Dictionary<string, object>();
            
            ResponseData retData;
            string retText = this.CommitToServer(this.ReqData.Format());
            retData = ResponseData.Parse(retText);
            return retData;
        }

        /// <summary>
        /// 提交数据到服务器
        /// </summary>
        /// <param name="reqData"></param>
        /// <returns></returns>
        private string CommitToServer(string reqData)
        {
            Encoding encoding = System.Text.Encoding.GetEncoding("utf-8");
            byte[] sendData = encoding.GetBytes(reqData);
            // The using block disposes the WebClient even when UploadData throws; network and HTTP
            // errors pass up to the caller of Process.
            using (WebClient wClient = new WebClient())
            {
                wClient.Headers.Add("Content-Type", "text/xml");
                byte[] retData = wClient.UploadData(this.Url, "POST", sendData);
                return encoding.GetString(retData);
            }
        }
    }
}
