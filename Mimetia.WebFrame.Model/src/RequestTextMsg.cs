using System;
using System.Collections.Generic;
using System.Xml;
using Mimetia.WebFrame.Util;

namespace Mimetia.WebFrame.Model
{
    /// <summary>
    /// 文本消息
    /// </summary>
    public class RequestTextMsg : RequestMsgBase
    {
        private string _content;
        /// <summary>
        /// 内容
        /// </summary>
        public string Content
        {
            get
            {
                return _content;
            }
            set
            {
                _content = value;
                // Setting the content trims it. Parse writes the field directly and does not trim.
                if (!string.IsNullOrEmpty(_content))
                    _content = _content.Trim();
            }
        }

        /// <summary>
        /// 处理接收到的文本消息
        /// </summary>
        /// <returns></returns>
        public override ResponseBase Process()
        {
            // 如果是测试或过渡，则转发请求
            if (this.IsForwardReq())
                return this.Forward();
            // 如果是new结尾，去掉结尾
            if (_content.ToLower().EndsWith("new"))
                _content = _content.Substring(0, _content.Length - "new".Length);
            // 取得消息定义列表
            Dictionary<string, MsgCommand> msgCodeList = MsgCommand.GetAllMsgCode();
            // 判断编码是否有定义
            if (!msgCodeList.ContainsKey(_content))
            {
                throw new Exception(string.Format("未定义的消息类型：{0}", _content));
            }
            // 取得要操办的消息
            MsgCommand command = msgCodeList[_content];
            // 指定要请求信息
            command.Request = this;
            // 返回处理
            return command.Process();
        }
        // 请求转发
        private ResponseBase Forward()
        {
            int forwardMsgLen = 0;
            string forwardServerUrl = null;
            // 如果是英文字母test结尾，转发到测试环境
            if (this._content.ToLower().EndsWith("test"))
            {
                forwardMsgLen = "test".Length;
                forwardServerUrl = Tools.GetAppSetting("TestElsaniaUrl");
            }
            // 如果是英文字母oth结尾
            if (this._content.ToLower().EndsWith("oth"))
            {
                forwardMsgLen = "oth".Length;
                forwardServerUrl = Tools.GetAppSetting("TestOtherUrl");
            }
            // 如果是英文字母old结尾，则转发到过渡环境
            if (this._content.ToLower().EndsWith("old"))
            {
                forwardMsgLen = "old".Length;
                forwardServerUrl = Tools.GetAppSetting("OldElsaniaUrl");
            }
            ResponseBase res = new ResponseBase();
            // For example, "abctest" is forwarded to TestElsaniaUrl with the body text "abc". Each
            // matching suffix takes the place of the one before it. Only the suffix in the Content
            // element is removed; the rest of the XML is sent as it is.
            int contentPos = PostString.IndexOf(this._content, PostString.IndexOf("<Content>") + 1);
            res.Forward(forwardServerUrl, contentPos < 0 ? PostString : PostString.Remove(contentPos + _content.Length - forwardMsgLen, forwardMsgLen));
            return res;
        }
        // 是否转发
        private bool IsForwardReq()
        {
            // 如果是测试或过渡
            if (_content.ToLower().EndsWith("test")
                || _content.ToLower().EndsWith("old")
                || _content.ToLower().EndsWith("oth"))
                return true;
            return false;
        }

        internal override void Parse(System.Xml.XmlNode rootNode)
        {
            base.Parse(rootNode);
            // The Content node must exist, or this throws.
            this._content = rootNode.SelectSingleNode("Content").InnerText;
        }
    }
}
