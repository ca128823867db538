/*
 * Saves a click as a tb_click_info row built from a web token: the user's openid and userCode, the
 * item id and the current time, plus the referring token's openid if any.
 */
using System;
using Mimetia.WebFrame.Db.DAL;
using Mimetia.WebFrame.Model;

namespace Mimetia.WebFrame.DataQuery.Model
{
    class WxClickInfo
    {
        internal void Save(WxWebToken token)
        {
            string fromUserId = null;
            // The referring token is loaded only to read its openid; without FromToken, fromOpenId
            // stays null.
            if (!string.IsNullOrEmpty(token.FromToken))
            {
                WxWebToken fromToken = new WxWebToken();
                fromToken.GetModelByToken(token.FromToken);
                fromUserId = fromToken.WspParam.openid;
            }

            tb_click_info dal = new tb_click_info();
            var info = new Mimetia.WebFrame.Db.Model.tb_click_info();
            info.fromOpenId = fromUserId;
            // A missing item id is stored as 0; a non-numeric one makes int.Parse throw before
            // anything is saved.
            if (!string.IsNullOrEmpty(token.ItemId))
                info.itemId = int.Parse(token.ItemId);
            else
                info.itemId = 0;
            info.openId = token.WspParam.openid;
            info.userCode = token.UserInfo.userCode;
            info.createTime = DateTime.Now;
            dal.Add(info);
        }
    }
}
