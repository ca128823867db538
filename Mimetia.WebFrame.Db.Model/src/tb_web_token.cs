/*
 * Groups the values kept for one web token into a serializable object: the token, the user it
 * belongs to, several user fields and a set of signing inputs. Every property stores and returns
 * its private field, and the empty constructor leaves strings null, tokenId at 0 and CreateTime at
 * DateTime.MinValue. No member computes or checks the signature from the other fields, so keeping
 * them consistent falls to whoever fills the object.
 */
using System;

namespace Mimetia.WebFrame.Db.Model
{
    /// <summary>
    /// tb_web_token:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class tb_web_token
    {
        public tb_web_token()
        { }
        #region Model
        private int _tokenid;
        private string _token;
        private string _usercode;
        private string _mobile;
        private string _name;
        private string _openid;
        private string _issub;
        private string _neekname;
        private string _headimg;
        /// <summary>
        /// timestamp is a string rather than a number or DateTime, so it is kept exactly as given
        /// and no parsing or range check happens here.
        /// </summary>
        private string _timestamp;
        private string _appid;
        private string _noncestr;
        private string _signature;
        private string _fromtoken;
        private DateTime _createtime;
        /// <summary>
        /// itemId is a string in this type, while tb_click_info and tb_share_info use int, so
        /// moving a value between them needs an explicit conversion, and a non-numeric string fails
        /// to parse.
        /// </summary>
        private string _itemid;
        public int tokenId
        {
            set { _tokenid = value; }
            get { return _tokenid; }
        }
        public string token
        {
            set { _token = value; }
            get { return _token; }
        }
        public string userCode
        {
            set { _usercode = value; }
            get { return _usercode; }
        }
        public string mobile
        {
            set { _mobile = value; }
            get { return _mobile; }
        }
        public string name
        {
            set { _name = value; }
            get { return _name; }
        }
        public string OpenId
        {
            set { _openid = value; }
            get { return _openid; }
        }
        public string isSub
        {
            set { _issub = value; }
            get { return _issub; }
        }
        public string neekName
        {
            set { _neekname = value; }
            get { return _neekname; }
        }
        public string headImg
        {
            set { _headimg = value; }
            get { return _headimg; }
        }
        public string timestamp
        {
            set { _timestamp = value; }
            get { return _timestamp; }
        }
        public string appId
        {
            set { _appid = value; }
            get { return _appid; }
        }
        public string nonceStr
        {
            set { _noncestr = value; }
            get { return _noncestr; }
        }
        public string signature
        {
            set { _signature = value; }
            get { return _signature; }
        }
        public string fromToken
        {
            set { _fromtoken = value; }
            get { return _fromtoken; }
        }
        public DateTime CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }
        public string itemId
        {
            set { _itemid = value; }
            get { return _itemid; }
        }
        #endregion Model

    }
}
