/*
 * Has the same shape as WspParam plus a WspCustoms record. The constructor creates uinfo, jsapi
 * and customs, so none of them starts out null. WxWebToken holds a WspParam rather than this type,
 * so its Save and GetModelByToken do not store customs.
 */
namespace Mimetia.WebFrame.Model
{
    public class WspParamEOAuth
    {
        #region 构造函数

        public WspParamEOAuth()
        {
            uinfo = new WspUInfo();
            jsapi = new WspJsAPI();
            customs = new WspCustoms();
        }
        #endregion

        #region 属性成员

        string _openid;
        public string openid
        {
            get { return _openid; }
            set { _openid = value; }
        }

        string _is_sub;
        public string is_sub
        {
            get { return _is_sub; }
            set { _is_sub = value; }
        }

        WspUInfo _uinfo;
        public WspUInfo uinfo
        {
            get { return _uinfo; }
            set { _uinfo = value; }
        }

        /// <summary>
        /// This is the only member that WspParam lacks.
        /// </summary>
        WspCustoms _customs;
        public WspCustoms customs
        {
            get { return _customs; }
            set { _customs = value; }
        }

        string _unionid;
        public string unionid
        {
            get { return _unionid; }
            set { _unionid = value; }
        }

        WspJsAPI _jsapi;
        public WspJsAPI jsapi
        {
            get { return _jsapi; }
            set { _jsapi = value; }
        }
        #endregion

    }
}
