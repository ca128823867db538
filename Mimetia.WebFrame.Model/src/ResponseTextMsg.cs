/*
 * Builds a plain-text reply with MsgType "text". Format wraps the base header fields followed by
 * Content in an xml element.
 */
using System.Text;

namespace Mimetia.WebFrame.Model
{
    public class ResponseTextMsg : ResponseBase
    {

        private string _content;

        public ResponseTextMsg()
        {
            MsgType = "text";
        }

        public string Content
        {
            get { return _content; }
            set { _content = value; }
        }

        public override string Format()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(base.Format());

            // Content is the last element, so it follows the header fields.
            sb.Append(Util.Tools.XmlItem("Content", _content));

            return Util.Tools.XmlChild("xml", sb.ToString());
        }
    }
}
