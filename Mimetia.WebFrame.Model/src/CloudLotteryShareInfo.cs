/*
 * Carries the four text values of a shared-lottery share card: title, description, image address
 * and link. It is a plain holder with no checks, so any value may be null or empty and each
 * consumer has to handle that.
 */
namespace Mimetia.WebFrame.Model
{
    /// <summary>
    /// 共享抽奖分享信息
    /// </summary>
    public class CloudLotteryShareInfo
    {
        private string m_title;
        /// <summary>
        /// 标题
        /// </summary>
        public string title
        {
            get { return m_title; }
            set { m_title = value; }
        }

        private string m_desc;
        /// <summary>
        /// 描述
        /// </summary>
        public string desc
        {
            get { return m_desc; }
            set { m_desc = value; }
        }

        private string m_imgUrl;
        /// <summary>
        /// 图片地址
        /// </summary>
        public string imgUrl
        {
            get { return m_imgUrl; }
            set { m_imgUrl = value; }
        }

        private string m_link;
        /// <summary>
        /// 链接地址
        /// </summary>
        public string link
        {
            get { return m_link; }
            set { m_link = value; }
        }
    }
}
