/*
 * Describes an entry into a target page for a user and turns it into a launch URL. GetUrl first
 * copies the user's code, name and mobile into a fresh UserInfo with an empty branch. When
 * TransToWx is true, it builds a link on the WxWebIntfUrl setting carrying the encrypted user and
 * the target. Otherwise it serializes the whole entrance, DES-encrypts it as zjToken and adds an
 * MD5 signature on WebInterface.aspx. Parse reverses that DES step to rebuild an entrance.
 */
using System;
using System.Text;
using Mimetia.WebFrame.Util;
using Newtonsoft.Json;
using System.Web;

namespace Mimetia.WebFrame.Model
{
    public class WebEntrance
    {
        #region 构造函数
        public WebEntrance()
        {
            IsShare = false;
            // With a TokenExpireMinutes value of 30, ExpireTime is 30 minutes after construction.
            // A setting that int.Parse cannot read throws here. After Parse, the ExpireTime from
            // the JSON replaces this value.
            ExpireTime = DateTime.Now.AddMinutes(int.Parse(Tools.GetAppSetting("TokenExpireMinutes", "1")));
        }

        #endregion

        #region 成员方法

        /// <summary>
        /// serverUrl is read only by the branch taken when TransToWx is false.
        /// </summary>
        public string GetUrl()
        {
            return GetUrl(Tools.GetAppSetting("WebEntranceRoot"));
        }

        public static WebEntrance Parse(string token)
        {
            // Reverses the EncryptDES step of GetUrl's non-TransToWx branch. It then rebuilds the
            // entrance from the JSON, including UserData and ExpireTime.
            string json = Encryptor.DecryptDES(token);
            WebEntrance model = JsonConvert.DeserializeObject<WebEntrance>(json);
            return model;
        }

        public string GetJsonData()
        {
            return JsonConvert.SerializeObject(this);
        }

        #endregion

        #region 属性成员

        /// <summary>
        /// 是否要转到微信
        /// </summary>
        private bool _transToWx;
        public bool TransToWx
        {
            get { return _transToWx; }
            set { _transToWx = value; }
        }

        /// <summary>
        /// 是否允许转发分享
        /// </summary>
        private bool _isShare;
        public bool IsShare
        {
            get { return _isShare; }
            set { _isShare = value; }
        }
        /// <summary>
        /// 用户信息
        /// </summary>
        private UserInfo _userData;
        /// <summary>
        /// Must be set before GetUrl, which reads its fields and also clears its branchNo.
        /// </summary>
        public UserInfo UserData
        {
            get { return _userData; }
            set { _userData = value; }
        }

        /// <summary>
        /// 请求地址
        /// </summary>
        private string _targetUrl;
        public string TargetUrl
        {
            get { return _targetUrl; }
            set { _targetUrl = value; }
        }

        /// <summary>
        /// 过期失效时间
        /// </summary>
        private DateTime _expireTime;
        public DateTime ExpireTime
        {
            get { return _expireTime; }
            set { _expireTime = value; }
        }

        /// <summary>
        /// 消息Id
        /// </summary>
        private string _itemId;
        public string ItemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }

        /// <summary>
        /// 扩展数据
        /// </summary>
        private string _extraData;
        public string ExtraData
        {
            get { return _extraData; }
            set { _extraData = value; }
        }
        #endregion

        #region 工厂方法

        internal string GetUrl(string serverUrl)
        {
            StringBuilder sb = new StringBuilder();

            string ret;

            // The copy encrypted into psn carries code, name and mobile, with the branch blanked.
            UserInfo userInfo = new UserInfo();
            userInfo.userCode = UserData.userCode;
            userInfo.name = UserData.name;
            userInfo.mobile = UserData.mobile;
            userInfo.branchNo = "";//不向接口中的页面传网点编号
            // UserData's branchNo is cleared as well, so the JSON in the other branch also has an
            // empty branch. This changes the caller's object.
            UserData.branchNo = userInfo.branchNo;

            if (TransToWx)
            {
                string psn = userInfo.GetEncryptData();

                sb.Append(string.Format("{0}={1}", "param", UserData.userCode));
                sb.Append("&");
                sb.Append(string.Format("{0}={1}", "psn", psn));

                string userStr = sb.ToString();

                string targetUrlReal;
                if (TargetUrl.ToLower().StartsWith("http://") || TargetUrl.ToLower().StartsWith("https://"))
                    targetUrlReal = string.Format("{0}", TargetUrl);
                else
                    targetUrlReal = string.Format("{0}/{1}", Tools.GetAppSetting("WebEntranceRoot"), TargetUrl);

                string wxUrl = Tools.GetAppSetting("WxWebIntfUrl");

                sb = new StringBuilder();
                // The result reads wxUrl, then the character from GetUrlParamChar, then
                // "&param=…&psn=…&in=0&itemId=…&targetUrl=…". Only targetUrl passes through
                // EncodeUrl.
                sb.Append(string.Format("{0}{1}", wxUrl, Tools.GetUrlParamChar(wxUrl)));
                sb.Append("&");
                sb.Append(string.Format("{0}&in=0", userStr));
                sb.Append(string.Format("&{0}={1}", "itemId", ItemId));
                sb.Append(string.Format("&{0}={1}", "targetUrl", Tools.EncodeUrl(targetUrlReal)));
                ret = sb.ToString();
                Log.Debug(string.Format("userCode={0}, url={1}", userInfo.userCode, ret));
                return ret;
            }
            else
            {
                // Serializes the whole entrance: UserData with its branch cleared, TargetUrl,
                // ExpireTime, ItemId, ExtraData and both flags. The signature is the MD5 of this
                // same plaintext JSON that zjToken encrypts.
                string userJson = JsonConvert.SerializeObject(this);
                string userData = Encryptor.EncryptDES(userJson);
                string token = Encryptor.EncryptMD5(userJson);

                sb = new StringBuilder();
                sb.Append(string.Format("{0}/WebInterface.aspx", serverUrl));
                sb.Append(string.Format("?{0}={1}", "zjToken", userData));
                sb.Append(string.Format("&{0}={1}", "signature", token));

                ret = sb.ToString();
                return ret;
            }

        }
        #endregion

    }
}
