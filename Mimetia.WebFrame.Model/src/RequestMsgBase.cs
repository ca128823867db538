/*
 * Base for ordinary message requests such as text, adding MsgId. Parse reads it from the MsgId
 * element, and RequestTextMsg calls it before reading its own Content.
 */
using System.Xml;
using Mimetia.WebFrame.Util;

namespace Mimetia.WebFrame.Model
{
    /// <summary>
    /// 请求消息基础类 msgType：text、image、location、link
    /// </summary>
    public class RequestMsgBase : RequestBase
    {
        private string _msgId;
        /// <summary>
        /// 消息标记
        /// </summary>
        public string MsgId
        {
            get
            {
                return _msgId;
            }
            set
            {
                _msgId = value;
            }
        }

        internal virtual void Parse(XmlNode rootNode)
        {
            _msgId = Tools.GetXmlNodeText(rootNode, "MsgId");
        }
    }
}
