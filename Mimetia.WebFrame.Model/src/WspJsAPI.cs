/*
 * Holds four JS-SDK values as strings: timestamp, appId, nonceStr and signature. WspParam and
 * WspParamEOAuth each create one in their constructors. WxWebToken copies all four fields to and
 * from its token row.
 */
using Newtonsoft.Json;

namespace Mimetia.WebFrame.Model
{
    public class WspJsAPI
    {
        #region JS-SDK自定义分享、扫描获取网点二维码等需要的数据
        public WspJsAPI()
        { }

        /// <summary>
        /// 时间戳
        /// </summary>
        string _timestamp;
        public string timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }

        /// <summary>
        /// 企业号的唯一标识
        /// </summary>
        string _appId;
        public string appId
        {
            get { return _appId; }
            set { _appId = value; }
        }

        /// <summary>
        /// 随机串
        /// </summary>
        string _nonceStr;
        public string nonceStr
        {
            get { return _nonceStr; }
            set { _nonceStr = value; }
        }

        /// <summary>
        /// 签名
        /// </summary>
        string _signature;
        /// <summary>
        /// Only stored here; nothing in this class computes or checks it.
        /// </summary>
        public string signature
        {
            get { return _signature; }
            set { _signature = value; }
        }

        #endregion
    }
}
