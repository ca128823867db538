/*
 * Builds a link reply with MsgType "view". Format wraps the base header fields and Url in an xml
 * element.
 */
using System.Text;

namespace Mimetia.WebFrame.Model
{
    public class ResponseViewMsg : ResponseBase
    {
        private string _url;

        public ResponseViewMsg()
        {
            MsgType = "view";
        }

        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }

        public override string Format()
        {
            StringBuilder sb = new StringBuilder();
            // Unlike the news reply, EnableShare appears only when IsShare is true. It is placed
            // before the header fields.
            if (IsShare)
                sb.Append(Util.Tools.XmlItem("EnableShare", "1"));
            sb.Append(base.Format());

            sb.Append(Util.Tools.XmlItem("Url", _url));
            return Util.Tools.XmlChild("xml", sb.ToString());
        }

    }
}
