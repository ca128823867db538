/*
 * Builds a signed award-claim URL for the current WeChat user and returns it to the caller under
 * the key "transUrl". GetAwardUrl reads the openid from the session token, and GenAwardUrl
 * combines it with configured app credentials and a millisecond timestamp. The parameters are
 * sorted by key, signed with an MD5 of their concatenated key-value pairs plus the secret, and
 * then formatted into the auth URL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Mimetia.WebFrame.DataQuery.IModel;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using Mimetia.WebFrame.Util;
using System.Collections;
using System.Web.SessionState;
using Mimetia.WebFrame.Model;
using System.Web.Security;

namespace Mimetia.WebFrame.DataQuery.VirtualAward
{
    public class Model : Mimetia.WebFrame.DataQuery.IModel.ResponseBase
    {
        #region Methods
        /// <summary>
        /// 获取奖励信息地址
        /// </summary>
        public void GetAwardUrl()
        {
            String awardUrl;
            String openId = GetOpenId();
            awardUrl = GenAwardUrl(openId);
            // Publishes the result through the inherited RetData rather than a return value.
            RetData.AddReturnData("transUrl", awardUrl);
        }
    
        /// <summary>
        /// 生成奖励领取地址
        /// </summary>
        public String GenAwardUrl(String openId)
        {
            String transUrl;
            String appKey = Tools.GetAppSetting("FlowPlusAppKey");
            String appSecret = Tools.GetAppSetting("FlowPlusAppSecret");
            // Milliseconds since the Unix epoch, not seconds.
            String timeStamp = ConvertDateTimeToInt(DateTime.Now).ToString();
            String type = "bank";
            String flowPlusAuthUrl = Tools.GetAppSetting("FlowPlusAuthUrl");

            // A SortedList keeps keys in comparer order (appKey, thirdUserId, timeStamp, type),
            // which fixes the order the signature string is built in.
            SortedList<String, String> signList = new SortedList<String, String>();
            signList.Add("appKey", appKey);
            signList.Add("timeStamp", timeStamp);
            signList.Add("thirdUserId", openId);
            signList.Add("type", type);

            //生成Sign
            String sign = GetCardIntfSign(appSecret, signList);
            // Sign is added only after it is computed, so it is not part of its own input.
            signList.Add("sign", sign);

            //签名后的参数列表  appKey, type, thirdUserId, sign, timeStamp
            String postData = GetPostCardData(signList);
            // The joined string is only logged and is not used to build the returned URL.
            Log.Debug("postData", postData);

            //生成领奖的集成URL地址
            transUrl = String.Format("{0}?appKey={1}&type=bank&thirdUserId={2}&sign={3}&timeStamp={4}", flowPlusAuthUrl, appKey, openId, sign, timeStamp);
            return transUrl;
        }

        private String GetOpenId()
        {
            WxWebToken tokenUser;
            HttpSessionState session = System.Web.HttpContext.Current.Session;
            // If no token is stored under this key, the cast yields null and reading WspParam
            // throws.
            tokenUser = (WxWebToken)session["WF_zjToken"];  

            return tokenUser.WspParam.openid;
        }

        

        private String GetPostCardData(SortedList<String, String> sortedList)
        {
            StringBuilder sb = new StringBuilder();
            int i = 0;
            foreach (KeyValuePair<String, String> item in sortedList)
            {
                // Puts "&" between pairs but not before the first, giving "appKey=k&sign=s&...".
                if (i > 0)
                    sb.Append("&");
                sb.Append(String.Format("{0}={1}", item.Key, item.Value));
                i++;
            }

            return sb.ToString();
        }

        private static long ConvertDateTimeToInt(System.DateTime time)
        {
            // The epoch is treated as UTC and shifted to local time, so subtracting it from local
            // DateTime.Now gives UTC-based epoch milliseconds.
            System.DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1, 0, 0, 0));
            return (long)(time - startTime).TotalMilliseconds;
        }

        /// <summary>
        /// 生成获取卡相关接口访问参数
        /// </summary>
        private String GetCardIntfSign(String appSecret, SortedList<String, String> signList)
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<String, String> item in signList)
            {
                // For appKey=k, thirdUserId=u, timeStamp=1, type=bank with secret S, the hashed
                // string is "appKeykthirdUserIdutimeStamp1typebankappSecretS".
                sb.Append(String.Format("{0}{1}", item.Key, item.Value));
            }
            sb.Append("appSecret");
            sb.Append(appSecret);

            return Encryptor.EncryptMD5(sb.ToString());
        }
        #endregion

        #region Public Override
        public override void DoQuery()
        {
            // Only the named methods serve requests; the generic query entry point always throws.
            throw new NotSupportedException();
        }
        #endregion
    }
}
