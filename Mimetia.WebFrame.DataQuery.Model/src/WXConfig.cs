/*
 * Holds the four values for the WeChat JS-SDK page config (app id, timestamp, nonce, signature)
 * and looks up the stored jsapi ticket. SystemModel.WxGetSignature fills these properties and
 * calls GetWxTicket.
 */
using System;
using System.Web;
using Mimetia.WebFrame.Db.DAL;
using Mimetia.WebFrame.Model;
using System.Web.Security;
using Newtonsoft.Json;
using Mimetia.WebFrame.Util;

namespace Mimetia.WebFrame.DataQuery.Model
{
    public class WXConfig
    {
        private string _appId;
        private string _timeStamp;
        private string _nonceStr;
        private string _signature;

        public string AppId
        {
            get { return _appId; }
            set { _appId = value; }
        }
        public string TimeStamp
        {
            get { return _timeStamp; }
            set { _timeStamp = value; }
        }
        public string NonceStr
        {
            get { return _nonceStr; }
            set { _nonceStr = value; }
        }

        public string Signature
        {
            get { return _signature; }
            set { _signature = value; }
        }
       


        internal string GetWxTicket()
        {
            //没有考虑时效。
            Mimetia.WebFrame.Db.DAL.tb_wx_token tb_wx_token = new Mimetia.WebFrame.Db.DAL.tb_wx_token();
            // The tb_wx_token row is keyed by the WxAppId setting; a missing row throws, otherwise
            // its js_ticket is returned as stored.
            var tempInfo = tb_wx_token.GetModel(Mimetia.WebFrame.Util.Tools.GetAppSetting("WxAppId"));
            if (tempInfo == null) throw new Exception("找不到微信ticket记录.");
            return tempInfo.js_ticket;

        }
    }
}
