/*
 * Parses a posted XML message into a request object and holds the fields common to all requests.
 * Parse reads MsgType from the root xml element. It sends text messages to RequestTextMsg.Parse
 * and events to RequestEventBase.ParseEvent, then fills the shared fields and keeps the raw post
 * in PostString for forwarding. Subclasses override Process to build the response.
 */
using System;
using System.Xml;
using Mimetia.WebFrame.Util;

namespace Mimetia.WebFrame.Model
{
    /// <summary>
    /// 请求消息基础类
    /// </summary>
    public class RequestBase : MsgBase
    {
        /// <summary>
        /// 请求包体
        /// </summary>
        protected string PostString;

        // 电话号码
        private string _tel;
        // 用户名称
        private string _fn;

        /// <summary>
        /// 电话号码
        /// </summary>
        public string Tel
        {
            // Longer values are cut to their first 11 characters, so "13800001111x" reads back as
            // "13800001111".
            get { return (_tel == null || _tel.Length <= 11) ? _tel : _tel.Substring(0, 11); }
            set { _tel = value; }
        }
        /// <summary>
        /// 用户名称
        /// </summary>
        public string Fn
        {
            get { return _fn; }
            set { _fn = value; }
        }

        /// <summary>
        /// 解析请求包体，根据消息类型，返回不同类型消息的包体实例对象
        /// </summary>
        /// <param name="postString"></param>
        /// <returns></returns>
        public static RequestBase Parse(string postString)
        {
            RequestBase res;
            // 取得基本信息
            XmlDocument xd = new XmlDocument();
            // A null XmlResolver stops the document from fetching external entities or DTDs.
            xd.XmlResolver = null;
            xd.LoadXml(postString);
            System.Xml.XmlNode root = xd.SelectSingleNode("xml");
            string msgType = Tools.GetXmlNodeText(root, "MsgType");
            // The match ignores case; any other type throws.
            switch (msgType.ToLower())
            {
                case "text":
                    // 文本
                    RequestTextMsg text = new RequestTextMsg();
                    text.Parse(root);
                    res = text;
                    break;
                case "event":
                    // 事件
                    res = RequestEventBase.ParseEvent(root);
                    break;
                default:
                    throw new Exception(string.Format("未能识别的消息类型: {0}", msgType));
            }

            // 公共部分
            res.MsgType = msgType;
            res.CreateTime = Tools.GetXmlNodeText(root, "CreateTime");
            res.FromUserName = Tools.GetXmlNodeText(root, "FromUserName");
            res.ToUserName = Tools.GetXmlNodeText(root, "ToUserName");
            res.Fn = Tools.GetXmlNodeText(root, "Fn");
            res.Tel = Tools.GetXmlNodeText(root, "Tel");
            // Kept so Forward can resend the original XML.
            res.PostString = postString;
            return res;
        }

        /// <summary>
        /// 处理请求，由业务类重写逻辑，制造返回消息内容
        /// </summary>
        /// <returns></returns>
        public virtual ResponseBase Process()
        {
            // Types that do not override Process, such as RequestViewEvent, throw here when
            // processed.
            throw new NotSupportedException();
        }
    }
}
