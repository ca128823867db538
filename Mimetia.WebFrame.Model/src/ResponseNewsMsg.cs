/*
 * Builds an article-list reply with MsgType "news". Format appends, in order, the base header, a
 * share flag, the article count and each NewsItem's own XML inside Articles. The whole result is
 * wrapped in an xml element.
 */
using System.Collections.Generic;
using System.Text;
using Mimetia.WebFrame.Util;

namespace Mimetia.WebFrame.Model
{
    public class ResponseNewsMsg : ResponseBase
    {

        List<NewsItem> _newsItem;

        public ResponseNewsMsg()
        {
            MsgType = "news";
        }

        public List<NewsItem> NewsItem
        {
            get { return _newsItem; }
            set { _newsItem = value; }
        }

        public override string Format()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(base.Format());

            // EnableShare is written as 1 on every call; IsShare is not read here.
            sb.Append(Tools.XmlItem("EnableShare", "1"));
            // The constructor leaves the list null, so Format throws if NewsItem was never set.
            // With three items, ArticleCount is "3".
            sb.Append(Tools.XmlItem("ArticleCount", _newsItem.Count.ToString()));

            StringBuilder _newsBuilder = new StringBuilder();
            foreach (NewsItem news in _newsItem)
            {
                _newsBuilder.Append(news.Format());
            }
            sb.Append(Tools.XmlChild("Articles", _newsBuilder.ToString()));

            return Tools.XmlChild("xml", sb.ToString());
        }

    }
}
