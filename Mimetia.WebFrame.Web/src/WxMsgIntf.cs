/*
 * Reads a posted XML message, lets the parsed request produce a reply and writes that reply back
 * as XML. A failure during parsing or processing is turned into a text reply that holds the
 * exception message. The handler does not implement IRequiresSessionState, so it works without
 * session state.
 */
using System;
using System.IO;
using System.Text;
using System.Web;
using Mimetia.WebFrame.Model;

namespace Mimetia.WebFrame.Web
{
    /// <summary>
    /// 微信消息接口：消息 XML -> 消息码处理 -> 应答 XML
    /// </summary>
    public class WxMsgIntf : IHttpHandler
    {
        public bool IsReusable
        {
            get { return false; }
        }

        public void ProcessRequest(HttpContext context)
        {
            string reply;
            try
            {
                string postString = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                // Parsing, processing and formatting run in one chain, and an exception at any
                // step goes to the catch below.
                reply = RequestBase.Parse(postString).Process().Format();
            }
            catch (Exception ex)
            {
                reply = MsgCommand.TextMsg(new ResponseBase(), ex.Message).Format();
            }
            context.Response.ContentType = "text/xml";
            context.Response.ContentEncoding = Encoding.UTF8;
            context.Response.Write(reply);
        }
    }
}
