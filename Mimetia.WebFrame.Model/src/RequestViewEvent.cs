/*
 * Parses a view event, keeping only the base Event and EventKey fields.
 */
using System.Xml;
using Mimetia.WebFrame.Util;

namespace Mimetia.WebFrame.Model
{
    /// <summary>
    /// 转发URL请求
    /// </summary>
    public class RequestViewEvent : RequestEventBase
    {
        internal override void Parse(XmlNode rootNode)
        {
            base.Parse(rootNode);
        }
    }
}
