using System.Linq;
using System.Text;
using Mimetia.WebFrame.Util;

namespace Mimetia.WebFrame.Model
{
    /// <summary>
    /// 新闻项
    /// </summary>
    public class NewsItem
    {
        /// <summary>
        /// 消息编号
        /// </summary>
        public int ItemId { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// 图片URL
        /// </summary>
        public string PicUrl { get; set; }
        /// <summary>
        /// URL地址
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// 格式化
        /// </summary>
        /// <returns></returns>
        internal string Format()
        {
            // Builds one news "item" element with the child order Title, Description, PicUrl, Url.
            StringBuilder sb = new StringBuilder();
            sb.Append(Tools.XmlItem("Title", Title));
            sb.Append(Tools.XmlItem("Description", Description));
            sb.Append(Tools.XmlItem("PicUrl", PicUrl));
            sb.Append(Tools.XmlItem("Url", Url));
            return Tools.XmlChild("item", sb.ToString());
        }
    }
}
