/*
 * Base holder for a message's type, creation time, sender and recipient, all kept as strings.
 */
namespace Mimetia.WebFrame.Model
{
    public class MsgBase
    {
        private string _msgType;
        /// <summary>
        /// Creation time is stored as text, and nothing here parses it or checks its format.
        /// </summary>
        private string _createTime;
        private string _fromUserName;
        private string _toUserName;

        public string MsgType
        {
            get { return _msgType; }
            set { _msgType = value; }
        }
        public string CreateTime
        {
            get { return _createTime; }
            set { _createTime = value; }
        }
        public string FromUserName
        {
            get { return _fromUserName; }
            set { _fromUserName = value; }
        }
        public string ToUserName
        {
            get { return _toUserName; }
            set { _toUserName = value; }
        }
    }
}
