/*
 * Central string constants for request parameters, Session keys, URL query names, a user-facing
 * timeout message, a configuration key name and the OAuth2 callback parameters. Code that writes a
 * value and code that reads it back use one shared name.
 */
namespace Mimetia.WebFrame.Model
{
    public class InternalTypes
    {
        //请求的web参数
        public const string PROCPARAM_token = "userToken";
        public const string PROCPARAM_branchNo = "branchNo";

        //Session中键值
        public const string SESSION_zjToken = "WF_zjToken";
        /// <summary>
        /// Renaming any Session key makes values already stored under the old name unreachable in
        /// live sessions.
        /// </summary>
        public const string SESSION_wsp = "WF_wspParam";
        public const string SESSION_psn = "WF_psn";
        public const string SESSION_targetUrl = "WF_targetUrl";
        public const string SESSION_fromToken = "WF_fromToken";
        public const string SESSION_itemId = "WF_itemId";
        public const string SESSION_userInfo = "WF_userInfo";
        public const string SESSION_extraData = "WF_extraData";
        public const string SESSION_randKey = "WF_randKey";
        public const string SESSION_cloudLotteryToken = "WF_cloudLotteryToken";
        public const string SESSION_lotInfo = "WF_lotInfo";


        //url请求参数
        public const string URLPARAM_token = "zjToken";
        public const string URLPARAM_sign = "signature";
        public const string URLPARAM_from = "fromToken";
        public const string URLPARAM_psn = "psn";
        public const string URLPARAM_param = "param";
        public const string URLPARAM_targetUrl = "targetUrl";
        public const string URLPARAM_itemId = "itemId";

        //共享抽奖相关参数
        public const string URLPARAM_lotInfo = "p";
        public const string URLPARAM_activityId = "activityId";
        public const string URLPARAM_lotToken = "token";

        //会话超时消息
        public const string SESSION_timeOutMsg = "会话超时出错，请退出重试。";

        //Key
        public const string KEY_lotSecret = "CloudLotterySecret";

        //url oauth2
        public const string URLPARAM_oauthCode = "code";
        /// <summary>
        /// An OAuth2 authorization response returns its grant and round-trip value under the query
        /// names code and state, which the protocol fixes.
        /// </summary>
        public const string URLPARAM_oauthState = "state";
    }
}
