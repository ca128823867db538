/*
 * Passes the logged-in user to and from an external lottery page as JWTs signed with the
 * CloudLotterySecret app setting. DecryptCloudLotteryToken decodes an incoming token into
 * CloudLotteryData and keeps it in the session under WF_cloudLotteryToken. GetCloudLotteryUrl goes
 * the other way: it fills CloudLotteryData from whichever login sits in the session and appends it
 * to the activity URL as a token parameter. Both need an active HttpContext session.
 */
using System;
using Mimetia.WebFrame.Util;
using System.Web;
using System.Web.SessionState;
using Mimetia.WebFrame.Model;
using Mimetia.WebFrame.DataQuery.IModel;


namespace Mimetia.WebFrame.DataQuery.Model
{
    public class CloudLottery : Mimetia.WebFrame.DataQuery.IModel.ResponseBase
    {
        /// <summary>
        /// Set only by DecryptCloudLotteryToken; GetCloudLotteryUrl reads the setting again itself.
        /// </summary>
        private string cloudLotterySecret;

        public override void DoQuery()
        {
        }

        public void DecryptCloudLotteryToken()
        {
            cloudLotterySecret = Tools.GetAppSetting("CloudLotterySecret");
            string token = ReqData.GetParam("token").ToString();
            CloudLotteryData lotteryData = JWT.Decode<CloudLotteryData>(token, cloudLotterySecret);

            HttpSessionState session = HttpContext.Current.Session;
            session["WF_cloudLotteryToken"] = lotteryData;

        }

        public string GetCloudLotteryUrl(int activityId, string activityUrl)
        {
            CloudLotteryData data = new CloudLotteryData();
            data.activityId = activityId;
            HttpSessionState session = HttpContext.Current.Session;
            // A WeChat token stored under WF_zjToken takes precedence over a plain WF_userInfo
            // login; with neither present the call throws a session-expired exception.
            if (session["WF_zjToken"] != null)
            {
                WxWebToken token = (WxWebToken)session["WF_zjToken"];
                data.clerkInfo.clerkCode = token.UserInfo.userCode;
                data.clerkInfo.name = token.UserInfo.name;
                data.clerkInfo.mobile = token.UserInfo.mobile;
                data.userInfo.userCode = token.WspParam.openid;
                data.userInfo.isSub = token.WspParam.is_sub;

                // Avatar and nickname are copied only when the token carries uinfo; otherwise they
                // stay unset in the JWT.
                if (token.WspParam.uinfo != null)
                {
                    data.userInfo.imgUrl = token.WspParam.uinfo.headimg;
                    data.userInfo.name = token.WspParam.uinfo.nickname;
                }



            }
            else if (session["WF_userInfo"] != null)
            {
                // With a plain login the same account fills both clerk and user info, and its
                // mobile doubles as tel.
                Mimetia.WebFrame.Model.UserInfo user = (Mimetia.WebFrame.Model.UserInfo)session["WF_userInfo"];
                data.clerkInfo.clerkCode = user.userCode;
                data.clerkInfo.name = user.name;
                data.clerkInfo.mobile = user.mobile;
                data.userInfo.userCode = user.userCode;
                data.userInfo.name = user.name;
                data.userInfo.tel = user.mobile;
            }
            else
            {
                throw new Exception("会话已过期.");
            }

            string token2;

            token2 = JWT.Encode(data, Tools.GetAppSetting("CloudLotterySecret"));

            // The result is activityUrl, then the separator from Tools.GetUrlParamChar, then
            // "token=" followed by the signed JWT.
            token2 = string.Format("{0}{1}{2}", activityUrl, Tools.GetUrlParamChar(activityUrl), string.Format("{0}={1}", "token", token2));
            return token2;
        }
    }
}
