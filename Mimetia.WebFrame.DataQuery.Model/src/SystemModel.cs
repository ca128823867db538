/*
 * Serves a WeChat-facing web front end: each public method reads request values from ReqData, does
 * one job and writes its results into RetData. A WxWebToken cached in the session under
 * "WF_zjToken" is preferred, and when it is absent the token is loaded from the zjToken request
 * value. SMS verification runs in two calls: WxGenVerifyCode checks the daily limits, has
 * AppFrameService send a code and stores a record with a GUID serial. ChkVerifyCode then finds
 * that record by serial or by openid and mobile, counts the try, and marks it "Y" on a match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Mimetia.WebFrame.DataQuery.IModel;
using Newtonsoft.Json;
using Mimetia.WebFrame.Util;
using System.Web.Security;
using System.Web;
using System.Web.SessionState;
using Mimetia.WebFrame.Db.DAL;
using Mimetia.WebFrame.Model;
using Mimetia.WebFrame.Db.Model;

namespace Mimetia.WebFrame.DataQuery.Model
{
    public class SystemModel : Mimetia.WebFrame.DataQuery.IModel.ResponseBase
    {
        /// <summary>
        /// The generic query entry is not supported, so this model only does work through its named
        /// public methods.
        /// </summary>
        public override void DoQuery()
        {
            throw new NotSupportedException();
        }

        public void GetMsgExtraData()
        {
            // Echoes the request's MsgExtraData back unchanged under the key "data".
            string data = ReqData.MsgExtraData;
            RetData.AddReturnData("data", data);
        }


        public void ChkPsnData()
        {
            // The parsed "psn" user must carry a UserCode equal to the "param" value; otherwise it
            // throws, and on a match the user is returned re-serialized as JSON.
            Mimetia.WebFrame.DataQuery.IModel.UserInfo psnInfo = Mimetia.WebFrame.DataQuery.IModel.UserInfo.Parse( this.ReqData.Param["psn"].ToString());
            if (psnInfo.UserCode != this.ReqData.Param["param"].ToString()) throw new Exception("非法的加密值");
            RetData.AddReturnData("psnInfo", Newtonsoft.Json.JsonConvert.SerializeObject(psnInfo));
        }


        public void GetRSAKey()
        {
            // Returns the E and M values from RSACtrl as two entries, RSA_E and RSA_M, through the
            // dictionary overload of AddReturnData.
            RSACtrl rsa = new RSACtrl();
           Dictionary<string, object> retParam=new Dictionary<string,object>();
           retParam.Add("RSA_E",rsa.GetRSA_E());
           retParam.Add("RSA_M", rsa.GetRSA_M());
            RetData.AddReturnData(retParam);
            
        }

        /// <summary>
        /// 微官网主页获取用户信息
        /// </summary>
        public void WxParseParam()
        {
            string psn;
            string token = this.ReqData.GetParam("zjToken").ToString();
            string sub;
            HttpSessionState session = HttpContext.Current.Session;
            // Both branches build the same result: the user info as JSON, DES-encrypted, plus
            // is_sub defaulting to "0" when empty. Only the token branch logs, and neither branch
            // writes the loaded model back into the session.
            if (session["WF_zjToken"] != null)
            {
                WxWebToken model = (WxWebToken)session["WF_zjToken"];
                Mimetia.WebFrame.Model.UserInfo psnInfo = model.UserInfo;
                psn = Util.Encryptor.EncryptDES(Newtonsoft.Json.JsonConvert.SerializeObject(psnInfo));
                sub = model.WspParam.is_sub;
                if (string.IsNullOrEmpty(sub)) sub = "0";
            }
            else
            {
                WxWebToken model = new WxWebToken();
                model.GetModelByToken(token);

                Mimetia.WebFrame.Model.UserInfo psnInfo = model.UserInfo;
                psn = Util.Encryptor.EncryptDES(Newtonsoft.Json.JsonConvert.SerializeObject(psnInfo));

                sub = model.WspParam.is_sub;
                if (string.IsNullOrEmpty(sub)) sub = "0";

                Log.Debug("是否关注", string.Format("openId:{0}, is_sub{1}, sub:{2}", model.WspParam.openid, model.WspParam.is_sub, sub));
            }
            // The client gets the encrypted user info as "psn" and the follow flag as "subscribe".
            RetData.AddReturnData("psn", psn);
            RetData.AddReturnData("subscribe", sub);
        }


        public void WxGetSignature()
        {
            string url = this.ReqData.GetParam("url").ToString();
            WXConfig config = new WXConfig();
            // Ticks are cut to int and then taken modulo 100000000, so the nonce has at most eight
            // digits.
            config.NonceStr = ((int)DateTime.Now.Ticks % 100000000).ToString();
            config.AppId = Tools.GetAppSetting("WxAppId");
            config.TimeStamp = Tools.ConvertDateTimeToInt(DateTime.Now).ToString();
            string jsapi_ticket;
            jsapi_ticket = config.GetWxTicket();

            // With isDebug set to "true", the stored ticket is replaced by the "ticket" app
            // setting, which defaults to empty.
            if (Tools.GetAppSetting("isDebug", "false") == "true")
                jsapi_ticket = Tools.GetAppSetting("ticket","");

            // SortedList orders the keys, so the signed string is always
            // jsapi_ticket=T&noncestr=N&timestamp=S&url=U, with no URL encoding of the values.
            SortedList<string, string> args = new SortedList<string, string>();
            args.Add("noncestr", config.NonceStr);
            args.Add("url", url);
            args.Add("timestamp", config.TimeStamp);
            args.Add("jsapi_ticket", jsapi_ticket);
            
            Log.Debug("noncestr", config.NonceStr);
            Log.Debug("url", url);
            Log.Debug("timestamp", config.TimeStamp);
            int i = 0;
            var buff = new StringBuilder();
            foreach (KeyValuePair<string, string> pair in args)
            {
                if (i > 0)
                    buff.Append("&");
                buff.Append(String.Format("{0}={1}", pair.Key, pair.Value));
                i++;
            }
            // HashPasswordForStoringInConfigFile returns upper-case hex SHA1, and it is
            // lower-cased here to form the signature.
            config.Signature = FormsAuthentication.HashPasswordForStoringInConfigFile(buff.ToString(), "SHA1").ToLower();

            // The jsapi_ticket itself is not returned, only the values the page needs to pass the
            // signed config.
            RetData.AddReturnData("appId", config.AppId);
            RetData.AddReturnData("timestamp", config.TimeStamp);
            RetData.AddReturnData("nonceStr", config.NonceStr);
            RetData.AddReturnData("signature", config.Signature);

            Log.Debug("signature", config.Signature);
        }

        /// <summary>
        /// 微官网主页获取用户访问量
        /// </summary>

        public void WxLogVisitInfo()
        {
            // Uses the same session-or-token lookup as WxParseParam, but keeps the model so it can
            // be logged and saved as a click.
            string psn;
            string token = this.ReqData.GetParam("zjToken").ToString();
            WxWebToken model;
            HttpSessionState session = HttpContext.Current.Session;
            if (session["WF_zjToken"] != null)
            {
                model = (WxWebToken)session["WF_zjToken"];
                Mimetia.WebFrame.Model.UserInfo psnInfo = model.UserInfo;
                psn = Util.Encryptor.EncryptDES(Newtonsoft.Json.JsonConvert.SerializeObject(psnInfo));
            }
            else
            {
                model = new WxWebToken();
                model.GetModelByToken(token);

                Mimetia.WebFrame.Model.UserInfo psnInfo = model.UserInfo;
                psn = Util.Encryptor.EncryptDES(Newtonsoft.Json.JsonConvert.SerializeObject(psnInfo));

            }

            Mimetia.WebFrame.Util.Log.Debug("psn", string.Format("token={0},psn={1}, from={2}", token, psn,model.FromToken));

            RetData.AddReturnData("psn", psn);


            // The visit is recorded from the resolved token model after the response data has been
            // set.
            WxClickInfo info = new WxClickInfo();
            info.Save(model);
        }
        public void WxLogShareInfo()
        {
            string token = this.ReqData.GetParam("zjToken").ToString();
            // If there is no session entry and zjToken is empty, GetWebToken throws the
            // session-timeout message.
            WxWebToken model = GetWebToken(token);
            string shareType = this.ReqData.GetParam("shareType").ToString();
            WxShareInfo info = new WxShareInfo();
            info.Save(model, shareType);
        }

        public void WxGetBaseUrl()
        {
            RetData.AddReturnData("url", Mimetia.WebFrame.Util.Tools.GetAppSetting("WxRootUrl"));
        }


        public void WxGenVerifyCode()
        {
            string mobile;
            // "mobile" takes priority over "bjj_mobile".
            if (this.ReqData.HasParam("mobile"))
                mobile = this.ReqData.GetParam("mobile").ToString();
            else if( this.ReqData.HasParam("bjj_mobile"))
                 mobile = this.ReqData.GetParam("bjj_mobile").ToString();
            else
                 mobile = this.ReqData.GetParam("mobile").ToString();

            // No token is passed here, so a session-cached WxWebToken is required, and its openid
            // becomes the user code for the limits and the record.
            WxWebToken model = GetWebToken();
            string userCode = model.WspParam.openid;

            // Both limits are checked before sending, so a rejected request sends no SMS and adds
            // no record. The mobile limit is checked first.
            CheckMobileVerifyGenLimit(mobile);

            CheckUserVerifyGenLimit(userCode);

            GenVerifyCode(userCode, mobile);
        }

        private void GenVerifyCode(string userCode,string mobile)
        {
            string partnerId = Mimetia.WebFrame.Util.Tools.GetAppSetting("PartnerId");
            Mimetia.WebFrame.DataQuery.Model.AppFrameService.VerifyCodeResult result;
            // The service client is disposed right after the one call. The partner id comes from
            // the PartnerId app setting.
            using (Mimetia.WebFrame.DataQuery.Model.AppFrameService.AppFrameServiceClient sv = new Mimetia.WebFrame.DataQuery.Model.AppFrameService.AppFrameServiceClient())
                result = sv.zjaf_SendPartnerVerifyCode(partnerId, mobile,null);
            Log.Debug("result", result.Message);
            // A non-Normal result throws with the service message and nothing is stored.
            if (result.ResultType != Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResultType.Normal)
                throw new Exception(result.Message);
            else
            {
                Mimetia.WebFrame.Db.DAL.zjwx00verifyCode DAL = new Mimetia.WebFrame.Db.DAL.zjwx00verifyCode();
                Mimetia.WebFrame.Db.Model.zjwx00verifyCode model = new Mimetia.WebFrame.Db.Model.zjwx00verifyCode();
                model.CreateTime = DateTime.Now;
                // The expiry is the creation time plus ExpireTime seconds; for example, 300 gives
                // an expiry five minutes after now.
                model.ExpireTime = model.CreateTime.AddSeconds(result.Data.ExpireTime);
                // A new record starts unverified ("N") with zero tries. Its GUID serial goes back
                // to the client as verifySerial so ChkVerifyCode can find it.
                model.Status = "N";
                model.UserCode = userCode;
                model.Mobile = mobile;
                model.TryTimes = 0;
                model.VerifyCode = result.Data.ValidCode;
                model.serialNo = Guid.NewGuid().ToString();

                DAL.Add(model);

                RetData.AddReturnData("expireTime", result.Data.ExpireTime.ToString());
                RetData.AddReturnData("verifySerial", model.serialNo);
            }
        }


        private void CheckUserVerifyGenLimit(string userCode)
        {
            DateTime today;
            DateTime tomorrow;
            DateTime now = DateTime.Now;
            // The counting window runs from 00:00:00 to 23:59:59 of the current local day.
            today = new DateTime(now.Year, now.Month, now.Day, 0, 0, 0);
            tomorrow = new DateTime(now.Year, now.Month, now.Day, 23, 59, 59);

            // The limit defaults to 10. Because the check is count >= limit, a user who already
            // has 10 records today is refused, which allows at most 10 codes a day.
            int verifyGenUserTimes = int.Parse(Tools.GetAppSetting("VerifyGenUserTimes", "10"));
            int count;
            Mimetia.WebFrame.Db.DAL.zjwx00verifyCode DAL = new Mimetia.WebFrame.Db.DAL.zjwx00verifyCode();
            count = DAL.GetRecordCountByUser(userCode, today, tomorrow);
            if (count >= verifyGenUserTimes)
                throw new Exception(string.Format("对不起，您今日已经获取过多的短信验证码，超过了限制：{0}次", verifyGenUserTimes));
        }

        private void CheckMobileVerifyGenLimit(string mobile)
        {
            DateTime today;
            DateTime tomorrow;
            DateTime now = DateTime.Now;
            today = new DateTime(now.Year, now.Month, now.Day, 0, 0, 0);
            tomorrow = new DateTime(now.Year, now.Month, now.Day, 23, 59, 59);

            // Same daily rule as the per-user check, applied to the phone number with its own
            // VerifyGenMobileTimes setting.
            int verifyGenMobileTimes = int.Parse(Tools.GetAppSetting("VerifyGenMobileTimes", "10"));

            int count;
            Mimetia.WebFrame.Db.DAL.zjwx00verifyCode DAL = new Mimetia.WebFrame.Db.DAL.zjwx00verifyCode();
            count = DAL.GetRecordCountByMobile(mobile, today, tomorrow);
            if (count >= verifyGenMobileTimes)
                throw new Exception(string.Format("对不起，该手机号今日已经获取过多的短信验证码，超过了限制：{0}次", verifyGenMobileTimes));

        }

        private void CheckMobileVerifyChkLimit(string userCode,string mobile,string verifyCode)
        {
            Mimetia.WebFrame.Db.DAL.zjwx00verifyCode DAL = new Mimetia.WebFrame.Db.DAL.zjwx00verifyCode();
            // Which record counts as valid for this openid and mobile is decided by the DAL. With
            // none found, the caller is asked to request a code first.
            Mimetia.WebFrame.Db.Model.zjwx00verifyCode model= DAL.GetValidModel(userCode,mobile);
            if (model == null)
                throw new Exception("未获取或您输入的验证码已失效，请先获取。");

            int verifyChktimes = int.Parse(Tools.GetAppSetting("VerifyChkTimes", "5"));

            // Every check raises TryTimes, matching or not, and the record is updated before any
            // throw, so failed tries persist. With the default limit of 5, tries 1 to 5 can
            // succeed, and a 6th throws the limit message even with the right code.
            int? tryTimes = ++model.TryTimes;
            if (tryTimes <= verifyChktimes && model.VerifyCode == verifyCode)
                model.Status = "Y";

            DAL.Update(model);

            if (tryTimes > verifyChktimes && tryTimes != null)
                throw new Exception(string.Format("对不起，您已试错多次短信验证码，超过了限制：{0}次，请重新获取。", verifyChktimes));

            if (model.Status != "Y")
                throw new Exception("输入错误，请按短信提供的验证码输入，短信验证码请务必保密，不要泄漏给他人使用。");

        }

        private void CheckMobileVerifyChkLimit(string serialNo, string verifyCode)
        {
            Mimetia.WebFrame.Db.DAL.zjwx00verifyCode DAL = new Mimetia.WebFrame.Db.DAL.zjwx00verifyCode();
            // Same rules as the openid-and-mobile overload, but the record is looked up only by
            // the serial returned from GenVerifyCode.
            Mimetia.WebFrame.Db.Model.zjwx00verifyCode model = DAL.GetValidModel(serialNo);
            if (model == null)
                throw new Exception("未获取或您输入的验证码已失效，请先获取。");

            int verifyChktimes = int.Parse(Tools.GetAppSetting("VerifyChkTimes", "5"));

            int? tryTimes = ++model.TryTimes;
            if (tryTimes <= verifyChktimes && model.VerifyCode == verifyCode)
                model.Status = "Y";

            DAL.Update(model);

            if (tryTimes > verifyChktimes && tryTimes != null)
                throw new Exception(string.Format("对不起，您已试错多次短信验证码，超过了限制：{0}次，请重新获取。", verifyChktimes));

            if (model.Status != "Y")
                throw new Exception("输入错误，请按短信提供的验证码输入，短信验证码请务必保密，不要泄漏给他人使用。");
        }

        public void ChkVerifyCode()
        {
            string verifyCode = this.ReqData.GetParam("verifyCode").ToString();

            // A verifySerial in the request takes precedence. Otherwise the record is located by
            // the session user's openid and the mobile.
            if (this.ReqData.HasParam("verifySerial"))
            {
                CheckMobileVerifyChkLimit(this.ReqData.GetParam("verifySerial").ToString(), verifyCode);
            }else
            {
            string mobile;
            if (this.ReqData.HasParam("mobile"))
                mobile = this.ReqData.GetParam("mobile").ToString();
            else if (this.ReqData.HasParam("bjj_mobile"))
                mobile = this.ReqData.GetParam("bjj_mobile").ToString();
            else
                mobile = this.ReqData.GetParam("mobile").ToString();

            WxWebToken model = GetWebToken();
            string userCode = model.WspParam.openid;

            CheckMobileVerifyChkLimit(userCode, mobile, verifyCode);
            }

        }

        private WxWebToken GetWebToken()
        {
            // Passing null means the session entry is required, and its absence throws the timeout
            // message.
            return GetWebToken(null);
        }
        private WxWebToken GetWebToken(string token)
        {
            WxWebToken model;
            HttpSessionState session = HttpContext.Current.Session;
            // The session model wins even when a token is supplied. A model loaded from the token
            // is not stored into the session.
            if (session["WF_zjToken"] != null)
            {
                model = (WxWebToken)session["WF_zjToken"];
            }else
            {
                if (string.IsNullOrEmpty(token))
                    throw new Exception(InternalTypes.SESSION_timeOutMsg);

                model = new WxWebToken();
                model.GetModelByToken(token);
            }

            return model;
        }


        public void SetLogName()
        {
            string logName = this.ReqData.GetParam("logName").ToString();
          
            HttpSessionState session = HttpContext.Current.Session;
            // Overwrites any earlier value under "WF_LogName" for the current session.
            session["WF_LogName"] = logName;
        }

    }



}
