/*
 * Fetches the stored JS ticket from the tb_wx_token table, looking it up by the app id named in
 * the WxAppId setting, and stores it in ticket. GetTicket throws when no row matches that app id.
 */
using Mimetia.WebFrame.Db.Model;
using Mimetia.WebFrame.Db.DAL;
using Mimetia.WebFrame.Util;
using System;


namespace Mimetia.WebFrame.Model
{
    public class CloudLotteryWxInfo
    {
        private string m_ticket;
        public string ticket
        {
            get { return m_ticket; }
            set { m_ticket = value; }
        }


        public void GetTicket()
        {
            Db.DAL.tb_wx_token tb_wx_tokenService = new Db.DAL.tb_wx_token();
            Db.Model.tb_wx_token model = tb_wx_tokenService.GetModel(Tools.GetAppSetting("WxAppId"));

            if (model!=null) ticket = model.js_ticket;
            else throw new Exception("无法找到ticket值");
        }
    }
}
