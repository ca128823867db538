/*
 * Represents an event request and dispatches on its Event field. ParseEvent turns a click into a
 * RequestTextMsg whose Content is the event key, so menu clicks follow the same command lookup as
 * typed text. View and rb_signin events become RequestViewEvent and RequestRbSignEvent. Subclasses
 * use IsForwardReq and Forward to send keys ending in "test" or "old" to another environment.
 */
using System;
using System.Xml;
using Mimetia.WebFrame.Util;

namespace Mimetia.WebFrame.Model
{
    /// <summary>
    /// 消息事件
    /// </summary>
    public class RequestEventBase : RequestBase
    {
        private string _event;
        /// <summary>
        /// 事件类型
        /// </summary>
        public string Event
        {
            get
            {
                return _event;
            }
            set
            {
                _event = value;
            }
        }

        private string _eventKey;
        /// <summary>
        /// 事件逻辑键
        /// </summary>
        public string EventKey
        {
            get
            {
                return _eventKey;
            }
            set
            {
                _eventKey = value;
            }
        }

        /// <summary>
        /// 解析事件
        /// </summary>
        /// <param name="rootNode"></param>
        /// <returns></returns>
        internal static RequestBase ParseEvent(XmlNode rootNode)
        {
            RequestBase res;
            string eventType = Tools.GetXmlNodeText(rootNode, "Event");
            // The match ignores case; unknown events throw.
            switch (eventType.ToLower())
            {
                case "click":
                    RequestClickEvent click = new RequestClickEvent();
                    click.Parse(rootNode);
                    // 把点击转换成文本消息，实际上，菜单都是通过点击方式进入系统的
                    RequestTextMsg text = new RequestTextMsg();
                    // The Content setter trims the key. click.Parse reads only Event and EventKey,
                    // so the other fields copied here are still unset. RequestBase.Parse fills
                    // them on the returned object afterwards.
                    text.Content = click.EventKey;
                    text.CreateTime = click.CreateTime;
                    text.Fn = click.Fn;
                    text.FromUserName = click.FromUserName;
                    text.MsgId = "0";
                    text.MsgType = "text";
                    text.ToUserName = click.ToUserName;
                    text.Tel = click.Tel;
                    res = text;
                    break;
                case "view":
                    // url转发
                    RequestViewEvent view = new RequestViewEvent();
                    view.Parse(rootNode);
                    res = view;
                    break;
                case "rb_signin":   //自定义wifi签到
                    RequestRbSignEvent rbSign = new RequestRbSignEvent();
                    rbSign.Parse(rootNode);
                    res = rbSign;
                    break;
                default:
                    throw new Exception(string.Format("未能识别的事件类型: {0}", eventType));
            }
            return res;
        }

        /// <summary>
        /// Reads only Event and EventKey. Subclasses call this first and then read their own
        /// elements.
        /// </summary>
        internal virtual void Parse(XmlNode rootNode)
        {
            _event = Tools.GetXmlNodeText(rootNode, "Event");
            _eventKey = Tools.GetXmlNodeText(rootNode, "EventKey");
        }

        /// <summary>
        /// 是否转发请求
        /// </summary>
        /// <returns></returns>
        protected bool IsForwardReq()
        {
            // 如果是英文字母test结尾，转发到测试环境
            if (this._eventKey.ToLower().EndsWith("test")
                // 如果是英文字母old结尾，则转发到过渡环境
                || this._eventKey.ToLower().EndsWith("old")
                )
                return true;
            // The suffix test ignores case, so "SIGN01Test" forwards and "SIGN01" does not. A null
            // EventKey throws NullReferenceException.
            return false;
        }
        /// <summary>
        /// 转发任务
        /// </summary>
        /// <returns></returns>
        protected ResponseBase Forward()
        {
            // Call only after IsForwardReq returned true; otherwise forwardServerUrl stays null.
            int forwardMsgLen = 0;
            string forwardServerUrl = null;
            // 如果是英文字母test结尾，转发到测试环境
            if (this._eventKey.ToLower().EndsWith("test"))
            {
                forwardMsgLen = "test".Length;
                forwardServerUrl = Tools.GetAppSetting("TestElsaniaUrl");
            }
            // 如果是英文字母old结尾，则转发到过渡环境
            if (this._eventKey.ToLower().EndsWith("old"))
            {
                forwardMsgLen = "old".Length;
                forwardServerUrl = Tools.GetAppSetting("OldElsaniaUrl");
            }
            ResponseBase res = new ResponseBase();
            // For example, EventKey "SIGN01test" is sent to TestElsaniaUrl. Every occurrence of
            // "SIGN01test" in the raw XML becomes "SIGN01".
            res.Forward(forwardServerUrl, PostString.Replace(this._eventKey, this._eventKey.Substring(0, _eventKey.Length - forwardMsgLen)));
            return res;
        }

    }
}
