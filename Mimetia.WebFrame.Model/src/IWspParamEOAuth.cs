/*
 * Persists a user from an e-wallet OAuth2 wspParam into tb_wx_user. Save copies the customer
 * fields and the openid into a new row and stamps both times with the same second count. It
 * inserts the row only when no row with that id card and openid exists, and leaves an existing row
 * as it is.
 */
using System;
using Mimetia.WebFrame.Db.DAL;
using Mimetia.WebFrame.Db.Model;

namespace Mimetia.WebFrame.Model
{
    /// <summary>
    /// 电子钱包OAuth2接入WspParam对象
    /// </summary>
    public class IWspParamEOAuth
    {
        private WspParamEOAuth m_wspParam;
        /// <summary>
        /// wspParam参数
        /// </summary>
        public WspParamEOAuth wspParam
        {
            get { return m_wspParam; }
            set { m_wspParam = value; }
        }


        /// <summary>
        /// 保存
        /// </summary>
        public void Save()
        {
            Db.DAL.tb_wx_user wxUserDB = new Db.DAL.tb_wx_user();
            Db.Model.tb_wx_user model = new Db.Model.tb_wx_user();

            // Times are whole seconds elapsed since 1970-01-01 08:00 local time, truncated by the
            // int cast.
            DateTime startTime = Convert.ToDateTime("1970-01-01 08:00:00");
            DateTime nowTime = DateTime.Now;
            TimeSpan timeSpan = nowTime - startTime;

            model.add_time = (int)timeSpan.TotalSeconds;
            model.update_time = (int)timeSpan.TotalSeconds;

            model.birth = wspParam.customs.birth;
            model.gender = wspParam.customs.gender;
            model.name = wspParam.customs.name;
            model.idcard = wspParam.customs.idno;
            model.idtype = wspParam.customs.idtype;
            model.openid = wspParam.openid;
            // Only the first entry of a comma-separated phone list is stored, so "a,b" gives "a";
            // a null phone throws here.
            model.mobile = wspParam.customs.phone.Split(',')[0];
            model.del = 0;
            model.status = 1;

            if (!wxUserDB.Exists(model.idcard, model.openid))
            {
                wxUserDB.Add(model);
            }
        }
    }
}
