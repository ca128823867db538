using System.Xml;
using Mimetia.WebFrame.Util;

namespace Mimetia.WebFrame.Model
{
    /// <summary>
    /// 普通点击事件
    /// </summary>
    public class RequestClickEvent : RequestEventBase
    {
        /// <summary>
        /// 解析点击事件
        /// </summary>
        /// <param name="rootNode"></param>
        internal new void Parse(XmlNode rootNode)
        {
            base.Parse(rootNode);
        }
    }
}
