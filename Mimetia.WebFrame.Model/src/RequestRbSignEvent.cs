/*
 * Handles the rb_signin event. Parse reads Event and EventKey, then the Wi-Fi fields under
 * SendSigninInfo into an RbSignInfo. Process forwards keys ending in "test" or "old". Otherwise it
 * looks up EventKey in the command config and throws if it is undefined. It then attaches this
 * request, serializes the sign-in info as ExtraData and returns the command's response.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Mimetia.WebFrame.Util;

namespace Mimetia.WebFrame.Model
{
    /// <summary>
    /// 自定义的wifi点击事件
    /// </summary>
    public class RequestRbSignEvent : RequestEventBase
    {
        private RbSignInfo _signInfo;

        /// <summary>
        /// 解析
        /// </summary>
        /// <param name="rootNode"></param>
        internal override void Parse(XmlNode rootNode)
        {
            // Fills Event and EventKey, which Process uses as the command key.
            base.Parse(rootNode);
            this._signInfo = new RbSignInfo();
            XmlNode signInfoNode = Tools.GetXmlNode(rootNode, "SendSigninInfo");
            _signInfo.Type = Tools.GetXmlNodeText(signInfoNode, "Type");
            _signInfo.Ssid = Tools.GetXmlNodeText(signInfoNode, "Ssid");
            _signInfo.Bssid = Tools.GetXmlNodeText(signInfoNode, "Bssid");
            _signInfo.DeviceDesc = Tools.GetXmlNodeText(signInfoNode, "DeviceDesc");
            _signInfo.DeviceId = Tools.GetXmlNodeText(signInfoNode, "DeviceId");
        }

        public override ResponseBase Process()
        {
            // 如果是测试或过渡，则转发请求
            if (IsForwardReq())
                return this.Forward();
            // 取得消息定义列表
            Dictionary<string, MsgCommand> msgCodeList = MsgCommand.GetAllMsgCode();
            // 判断编码是否有定义
            if (!msgCodeList.ContainsKey(this.EventKey))
            {
                // 指示签到编码未定义
                throw new Exception(string.Format("未定义的WIFI签到消息类型：{0}", this.EventKey));
            }
            // 取得要操办的消息
            MsgCommand command = msgCodeList[this.EventKey];
            // 指定要请求信息
            command.Request = this;
            // The sign-in fields travel as JSON in ExtraData, which GetWebEntranceUrl puts into
            // the WebEntrance link.
            command.ExtraData = Newtonsoft.Json.JsonConvert.SerializeObject(_signInfo);
            Log.Debug("ExtraData", command.ExtraData);
            // 返回处理
            return command.Process();
        }
    }
}
