/*
 * Links a user and their per-user parameters to a generated token stored in tb_web_token. Save
 * copies the user's code, name and mobile, the openid, the subscription flag, nickname, head image
 * and four JS-SDK values into a new row. That row is keyed by a fresh GUID, which is written back
 * to Token. GetModelByToken loads a row and rebuilds UserInfo and WspParam from it. GetOpenId
 * reads the openid of the token object kept in session under WF_zjToken.
 */
using System;
using Mimetia.WebFrame.Db.DAL;
using Mimetia.WebFrame.Util;

namespace Mimetia.WebFrame.Model
{
    public class WxWebToken
    {
        #region 构造方法
        public WxWebToken()
        { }

        /// <summary>
        /// UserInfo, WspParam and WspParam.jsapi must be set before calling. Only uinfo may be
        /// null, in which case nickname and head image are left unset in the row.
        /// </summary>
        public void Save()
        {
            tb_web_token web_tokenDal = new tb_web_token();
            Db.Model.tb_web_token web_tokenModel = new Db.Model.tb_web_token();
            web_tokenModel.userCode = this.UserInfo.userCode;
            web_tokenModel.name = this.UserInfo.name;
            web_tokenModel.mobile = this.UserInfo.mobile;

            web_tokenModel.OpenId = this.WspParam.openid;
            web_tokenModel.isSub = this.WspParam.is_sub;
            if (this.WspParam.uinfo != null)
            {
                web_tokenModel.neekName = this.WspParam.uinfo.nickname;
                web_tokenModel.headImg = this.WspParam.uinfo.headimg;
            }

            web_tokenModel.timestamp = this.WspParam.jsapi.timestamp;
            web_tokenModel.signature = this.WspParam.jsapi.signature;
            web_tokenModel.nonceStr = this.WspParam.jsapi.nonceStr;
            web_tokenModel.appId = this.WspParam.jsapi.appId;

            web_tokenModel.fromToken = FromToken;

            // Uses local server time.
            web_tokenModel.CreateTime = DateTime.Now;
            // Each Save issues a new GUID. Saving the same object twice adds two rows, and Token
            // ends up holding the latest.
            web_tokenModel.token = Guid.NewGuid().ToString();
            web_tokenModel.itemId = ItemId;

            web_tokenDal.Add(web_tokenModel);

            // Token is assigned only after Add returns, so if Add throws, Token keeps its previous
            // value.
            Token = web_tokenModel.token;
        }

        #endregion

        #region 成员属性

        private string _token;
        /// <summary>
        /// token值
        /// </summary>
        public string Token
        {
            get { return _token; }
            set { _token = value; }
        }

        private UserInfo _userInfo;
        /// <summary>
        /// 用户信息
        /// </summary>
        public UserInfo UserInfo
        {
            get { return _userInfo; }
            set { _userInfo = value; }
        }

        private WspParam _wspParam;
        /// <summary>
        /// 微信服务器验证信息
        /// </summary>
        public WspParam WspParam
        {
            get { return _wspParam; }
            set { _wspParam = value; }
        }

        private string _fromToken;
        /// <summary>
        /// 来源token值
        /// </summary>
        public string FromToken
        {
            get { return _fromToken; }
            set { _fromToken = value; }
        }

        private string _itemId;
        /// <summary>
        /// 消息Id
        /// </summary>
        public string ItemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }

        #endregion

        #region 工厂方法
        /// <summary>
        /// Replaces UserInfo and WspParam with fresh objects and fills them from the row. Token is
        /// not set here and keeps whatever value it had. The new UserInfo has a new rand and a null
        /// branchNo, and unionid stays null.
        /// </summary>
        public void GetModelByToken(string token)
        {
            tb_web_token tokenDal = new tb_web_token();
            Db.Model.tb_web_token tokenModel = tokenDal.GetModelByToken(token);
            // An unknown token throws before any property of this object changes.
            if (tokenModel == null)
                throw new Exception(string.Format("无效的token值：{0}", token));

            UserInfo = new UserInfo();
            WspParam = new WspParam();

            UserInfo.userCode = tokenModel.userCode;
            UserInfo.name = tokenModel.name;
            UserInfo.mobile = tokenModel.mobile;

            WspParam.openid = tokenModel.OpenId;
            WspParam.is_sub = tokenModel.isSub;
            // This depends on WspParam's constructor having already created uinfo and jsapi.
            WspParam.uinfo.nickname = tokenModel.neekName;
            WspParam.uinfo.headimg = tokenModel.headImg;

            WspParam.jsapi.timestamp = tokenModel.timestamp;
            WspParam.jsapi.signature = tokenModel.signature;
            WspParam.jsapi.nonceStr = tokenModel.nonceStr;
            WspParam.jsapi.appId = tokenModel.appId;

            FromToken = tokenModel.fromToken;

            ItemId = tokenModel.itemId;

        }

        /// <summary>
        /// Unlike UserInfo.GetUserInfo, there is no WF_userInfo fallback. Without a WF_zjToken
        /// entry the session is treated as expired.
        /// </summary>
        public static string GetOpenId()
        {
            System.Web.SessionState.HttpSessionState session = System.Web.HttpContext.Current.Session;
            if (session["WF_zjToken"] != null)
            {
                WxWebToken zjModel;
                zjModel = (WxWebToken)session["WF_zjToken"];
                return zjModel.WspParam.openid;
            }
            else
                throw new Exception("会话超时出错，请退出重试。");
        }
        #endregion
    }
}
