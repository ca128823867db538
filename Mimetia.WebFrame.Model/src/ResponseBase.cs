/*
 * Base class for outgoing reply messages. Format emits the shared header fields from MsgBase as
 * XML items, and subclasses append their own fields and wrap the result. Forward posts XML to
 * another URL and stores the reply body in _rawData. Once _rawData is set, this Format returns
 * that stored text instead of building the header.
 */
using System;
using System.Text;
using Mimetia.WebFrame.Util;
using System.Net;

namespace Mimetia.WebFrame.Model
{
    public class ResponseBase : MsgBase
    {

        /// <summary>
        /// Null until Forward runs. While it is non-null, the base Format returns it unchanged.
        /// </summary>
        private string _rawData;
        public bool IsShare;

        public ResponseBase()
        {
            _rawData = null;
            IsShare = false;
        }

        public virtual string Format()
        {
            if (_rawData != null)
                return _rawData;
            else
            {
                StringBuilder sb = new StringBuilder();
                // The order of these appends fixes the element order in the output.
                sb.Append(Tools.XmlItem("CreateTime", CreateTime));
                sb.Append(Tools.XmlItem("FromUserName", FromUserName));
                sb.Append(Tools.XmlItem("ToUserName", ToUserName));
                sb.Append(Tools.XmlItem("MsgType", MsgType));

                return sb.ToString();
            }
        }

        internal void Forward(string url, string postString)
        {
            // The body is sent as UTF-8 and the reply is decoded as UTF-8.
            Encoding encode = Encoding.GetEncoding("utf-8");
            byte[] buffer;
            WebClient webClient = new WebClient();
            webClient.Headers.Add("Content-Type", "text/xml");
            buffer = encode.GetBytes(postString);
            try
            {
                byte[] response;
                response = webClient.UploadData(url, "POST", buffer);
                _rawData = encode.GetString(response);
            }
            catch (Exception ex)
            {
                // On any failure the exception text becomes the stored body, so a later Format
                // returns the error message instead of throwing.
                _rawData = ex.Message;
            }
        }

    }
}
