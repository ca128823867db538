/*
 * Holds a user's profile text: nickname, head image, area, sex and language, all strings.
 * WxWebToken saves and restores only nickname and headimg. Area, sex and language therefore come
 * back empty when a token is reloaded from its row.
 */
namespace Mimetia.WebFrame.Model
{
    public class WspUInfo
    {
        #region 构造函数
        public WspUInfo()
        { }

        #endregion

        #region 属性成员
        string _nickname;
        public string nickname
        {
            get { return _nickname; }
            set { _nickname = value; }
        }

        string _headimg;
        public string headimg
        {
            get { return _headimg; }
            set { _headimg = value; }
        }

        string _area;
        public string area
        {
            get { return _area; }
            set { _area = value; }
        }

        string _sex;
        public string sex
        {
            get { return _sex; }
            set { _sex = value; }
        }

        string _language;
        public string language
        {
            get { return _language; }
            set { _language = value; }
        }
        #endregion

    }
}
