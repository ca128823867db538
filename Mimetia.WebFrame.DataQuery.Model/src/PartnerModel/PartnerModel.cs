/*
 * Serves partner pages opened in WeChat. It signs JS-SDK configuration for a page URL and runs an
 * SMS verification flow. Codes are requested from the AppFrame service, stored per user and mobile
 * through the zjwx00verifyCode data layer, and later compared with the stored record. Generation
 * is gated by daily per-mobile and per-user counts, and checking by a try limit per code. The user
 * is the openid of the WeChat token from the session, or else from the zjToken parameter, and
 * every rejection surfaces as an exception with a user-facing message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Mimetia.WebFrame.Util;
using System.Web;
using System.Web.SessionState;
using System.Web.Security;
using Mimetia.WebFrame.Model;
using Mimetia.WebFrame.Db.DAL;
using Mimetia.WebFrame.DataQuery.IModel;
using Mimetia.WebFrame.DataQuery.Model.AppFrameService;
namespace Mimetia.WebFrame.DataQuery.Model.PartnerModel
{
    class PartnerModel : Mimetia.WebFrame.DataQuery.IModel.ResponseBase
    {
        public override void DoQuery()
        {
        }


        public  void WxGetSignature()
        {
            string url = ReqData.GetParam("url").ToString();

            string ticket;

            WXConfig WxConfig = new WXConfig();

            // The cast applies to Ticks before the modulo, so only the low 32 bits are kept and
            // the nonce ranges from -99999999 to 99999999.
            WxConfig.NonceStr = ((int)DateTime.Now.Ticks % 100000000).ToString();

            WxConfig.AppId = Tools.GetAppSetting("WxAppId");

            WxConfig.TimeStamp = Tools.ConvertDateTimeToInt(DateTime.Now).ToString();

            ticket = WxConfig.GetWxTicket();



            // With isDebug set to "true", the ticket from WeChat is replaced by the "ticket" app
            // setting.
            if (Tools.GetAppSetting("isDebug", "false") == "true")
                ticket = Tools.GetAppSetting("ticket", "YOUR_JSAPI_TICKET");

            // The sorted list yields keys alphabetically, giving
            // "jsapi_ticket=T&noncestr=N&timestamp=S&url=U", the order the signature string needs.
            // Values are joined unencoded.
            System.Collections.Generic.SortedList<string, string> lst = new System.Collections.Generic.SortedList<string, string>();

            lst.Add("noncestr", WxConfig.NonceStr);
            lst.Add("url", url);
            lst.Add("timestamp", WxConfig.TimeStamp);
            lst.Add("jsapi_ticket", ticket);

            int index = 0;
            System.Text.StringBuilder buff = new System.Text.StringBuilder();
            foreach (KeyValuePair<string, string> kv in lst)
            {
                if (index > 0)
                    buff.Append("&");
                buff.Append(string.Format("{0}={1}", kv.Key, kv.Value));
                index++;
            }

            // HashPasswordForStoringInConfigFile returns the SHA1 digest as uppercase hex; it is
            // lowercased here before being returned.
            WxConfig.Signature = FormsAuthentication.HashPasswordForStoringInConfigFile(buff.ToString(), "SHA1").ToLower();


            // The ticket itself is not returned; the page gets only the values it needs to repeat
            // the signature.
            RetData.AddReturnData("appId", WxConfig.AppId);
            RetData.AddReturnData("timestamp", WxConfig.TimeStamp);
            RetData.AddReturnData("nonceStr", WxConfig.NonceStr);
            RetData.AddReturnData("signature", WxConfig.Signature);


        }


        public void WxGenVerifyCode()
        {
            string userCode;
            string mobile;
            string zjToken;
            // "mobile" is preferred over "bjj_mobile" when both are sent.
            if (ReqData.HasParam("mobile"))
                mobile = ReqData.GetParam("mobile").ToString();
            else if (ReqData.HasParam("bjj_mobile"))
                mobile = ReqData.GetParam("bjj_mobile").ToString();
            else
                mobile = ReqData.GetParam("mobile").ToString();
            if (ReqData.HasParam("zjToken"))
                zjToken = ReqData.GetParam("zjToken").ToString();
            else
                throw new Exception("非法请求，请退出重试。");
            // GetWebToken uses the session token first, so zjToken only matters when the session
            // has none.
            WxWebToken zjModel = GetWebToken(zjToken);
            userCode = zjModel.WspParam.openid;



            // Both daily limits are checked before the service is called, so a request over either
            // limit sends no SMS and stores nothing.
            CheckMobileVerifyGenLimit(mobile);
            CheckUserVerifyGenLimit(userCode);



            GenVerifyCode(userCode, mobile);



        }

        /// <summary>
        /// Completing without an exception means the code matched; ChkVerifyCode adds nothing to
        /// the response itself.
        /// </summary>
        public void ChkVerifyCode()
        {
            string userCode;
            string mobile;
            string verifyCode;
            string zjToken;
            if (ReqData.HasParam("zjToken"))
                zjToken = ReqData.GetParam("zjToken").ToString();
            else
                throw new Exception("非法请求，请退出重试。");
            mobile = ReqData.GetParam("mobile").ToString();
            verifyCode = ReqData.GetParam("verifyCode").ToString();
            WxWebToken zjModel = GetWebToken(zjToken);
            userCode = zjModel.WspParam.openid;

            CheckMobileVerifyChkLimit(userCode, mobile, verifyCode);
        }


        /// <summary>
        /// A stored record starts with status "N" and zero tries. It expires ExpireTime seconds
        /// after creation: with 300 at 10:00:00, it expires at 10:05:00. Only the lifetime is
        /// returned, never the code.
        /// </summary>
        private void GenVerifyCode(string userCode, string mobile)
        {
            var partnerId = Tools.GetAppSetting("PartnerId");



            VerifyCodeResult result;
            using (var service = new AppFrameServiceClient())
                result = service.zjaf_SendPartnerVerifyCode(partnerId, mobile, null);
            Log.Debug("result", result.Message);
            // A non-Normal service result throws the service message before any record is written.
            if (result.ResultType != ServiceResultType.Normal)
                throw new Exception(result.Message);


            zjwx00verifyCode dal = new zjwx00verifyCode();

            Db.Model.zjwx00verifyCode model = new Db.Model.zjwx00verifyCode();

            model.CreateTime = DateTime.Now;


            model.ExpireTime = model.CreateTime.AddSeconds(result.Data.ExpireTime);
            model.Status = "N";
            model.UserCode = userCode;
            model.Mobile = mobile;
            model.TryTimes = 0;
            model.VerifyCode = result.Data.ValidCode;

            dal.Add(model);

            RetData.AddReturnData("expireTime", result.Data.ExpireTime.ToString());

        }

        /// <summary>
        /// Counts this user's records in today's window from 00:00:00 to 23:59:59. With the default
        /// limit of 10, the eleventh request of the day throws because the count has reached 10.
        /// </summary>
        private void CheckUserVerifyGenLimit(string userCode)
        {
            //验证是否超过当天获取验证码的次数 
            DateTime now = DateTime.Now;
            DateTime startTime = new DateTime(now.Year, now.Month, now.Day, 0, 0, 0);
            DateTime endTime = new DateTime(now.Year, now.Month, now.Day, 23, 59, 59);
            int limitTimes = int.Parse(Tools.GetAppSetting("VerifyGenUserTimes", "10"));// limit to 10 times a day


            zjwx00verifyCode dal = new zjwx00verifyCode();


            int recordCount = dal.GetRecordCountByUser(userCode, startTime, endTime);
            if (recordCount >= limitTimes)
                throw new Exception(string.Format("对不起，您今日已经获取过多的短信验证码，超过了限制：{0}次", limitTimes));
        }

        /// <summary>
        /// Same daily rule keyed by mobile, with its own VerifyGenMobileTimes setting, so one
        /// number cannot be flooded from several WeChat users.
        /// </summary>
        private void CheckMobileVerifyGenLimit(string mobile)
        {
            //验证是否超过当天获取验证码的次数 
            DateTime now = DateTime.Now;
            DateTime startTime = new DateTime(now.Year, now.Month, now.Day, 0, 0, 0);
            DateTime endTime = new DateTime(now.Year, now.Month, now.Day, 23, 59, 59);
            int limitTimes = int.Parse(Tools.GetAppSetting("VerifyGenMobileTimes", "10"));// limit to 10 times a day


            zjwx00verifyCode dal = new zjwx00verifyCode();


            int recordCount = dal.GetRecordCountByMobile(mobile, startTime, endTime);
            if (recordCount >= limitTimes)
                throw new Exception(string.Format("对不起，该手机号今日已经获取过多的短信验证码，超过了限制：{0}次", limitTimes));
        }


        /// <summary>
        /// Each call counts as a try before the code is compared. With the default of 5, tries one
        /// to five can succeed and the sixth throws even with the right code. The record is saved
        /// before either exception, so failed tries persist.
        /// </summary>
        private void CheckMobileVerifyChkLimit(string userCode, string mobile, string verifyCode)
        {



            //验证验证码合法性
            zjwx00verifyCode dal = new zjwx00verifyCode();


            var model = dal.GetValidModel(userCode, mobile);

            if (model == null)
                throw new Exception("未获取或您输入的验证码已失效，请先获取。");

            int maxTryTimes = int.Parse(Tools.GetAppSetting("VerifyChkTimes", "5"));// try not more than 5 times


            model.TryTimes = (model.TryTimes ?? 0) + 1;
            bool tryLimitExceeded = model.TryTimes > maxTryTimes;

            Log.Debug("verifyCode", string.Format("{0}", model.VerifyCode == verifyCode));
            if (!tryLimitExceeded && model.VerifyCode == verifyCode)
                model.Status = "Y";

            dal.Update(model);

            if (tryLimitExceeded)
            {
                throw new Exception(string.Format("对不起，您已试错多次短信验证码，超过了限制：{0}次，请重新获取。", maxTryTimes));
            }

            if (model.Status != "Y")
            {
                throw new Exception("输入错误，请按短信提供的验证码输入，短信验证码请务必保密，不要泄漏给他人使用。");
            }




        }

        /// <summary>
        /// Prefers the WF_zjToken session entry. Without it the token argument is resolved, and an
        /// empty argument throws the session time-out message.
        /// </summary>
        private WxWebToken GetWebToken(string token)
        {
            WxWebToken webToken;
            HttpSessionState session = HttpContext.Current.Session;
            if (session["WF_zjToken"] != null)
            {
                webToken = (WxWebToken)session["WF_zjToken"];
            }
            else
            {
                if (string.IsNullOrEmpty(token))
                    throw new Exception(InternalTypes.SESSION_timeOutMsg);

                webToken = new WxWebToken();
                webToken.GetModelByToken(token);
            }
            return webToken;

        }
    }
}
