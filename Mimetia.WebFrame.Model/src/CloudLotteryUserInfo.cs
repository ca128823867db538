/*
 * Holds the lottery participant's code, display name, avatar address, follow state and phone
 * number as plain strings, with no validation or lookup of its own.
 */
using Mimetia.WebFrame.Util;

namespace Mimetia.WebFrame.Model
{
    /// <summary>
    /// 云抽奖用户信息
    /// </summary>
    public class CloudLotteryUserInfo
    {
        private string m_userCode;
        /// <summary>
        /// 用户编码
        /// </summary>
        public string userCode
        {
            get { return m_userCode; }
            set { m_userCode = value; }
        }

        private string m_name;
        /// <summary>
        /// 用户名称
        /// </summary>
        public string name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        private string m_imgUrl;
        /// <summary>
        /// 头像地址
        /// </summary>
        public string imgUrl
        {
            get { return m_imgUrl; }
            set { m_imgUrl = value; }
        }

        /// <summary>
        /// The follow state is kept as text, not a bool, so it holds whatever string the setter
        /// received and nothing here converts it.
        /// </summary>
        private string m_isSub;
        /// <summary>
        /// 关注账号
        /// </summary>
        public string isSub
        {
            get { return m_isSub; }
            set { m_isSub = value; }
        }

        private string m_tel;
        /// <summary>
        /// 手机号
        /// </summary>
        public string tel
        {
            get { return m_tel; }
            set { m_tel = value; }
        }
    }
}
