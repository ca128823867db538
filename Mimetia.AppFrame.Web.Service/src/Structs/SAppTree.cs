using System;
using System.Web;

namespace Mimetia.AppFrame.Web.Service.Structs
{
    /// <summary>
    /// 菜单树的实体类（每个对象代表树的一个节点，树状包含树）
    /// </summary>
    [Serializable]
    public class SAppTree
    {

        /// <summary>
        /// 菜单树的实体类构造方法
        /// </summary>
        public SAppTree()
        { }

        /// <summary>
        /// 实体ID
        /// </summary>
        private int _id;
        /// <summary>
        /// 实体类型
        /// </summary>
        private char _type;
        /// <summary>
        /// 实体标题
        /// </summary>
        private string _name;
        /// <summary>
        /// 实体地址
        /// </summary>
        private char _url;
        /// <summary>
        /// 上级功能ID
        /// </summary>
        private int _upId;

        /// <summary>
        /// 节点ID
        /// </summary>
        public int id
        {
            // This is plain storage and nothing here validates the id.
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 节点类型 'P'-    'M'-菜单  'F'-功能
        /// </summary>
        public char type
        {
            // The expected values are 'P', 'M' and 'F', but the setter accepts any char.
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// 节点名称
        /// </summary>
        public string name
        {
            // The name may be null, since no default is set.
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// 节点链接 菜单是url 功能是功能URL 板块暂时单独处理
        /// </summary>
        public char url
        {
            // Unlike SMenuFun.url, this field is a char, so it can hold only one character and
            // cannot store a full address.
            get { return _url; }
            set { _url = value; }
        }

        /// <summary>
        /// 上级功能ID
        /// </summary>
        public int upId
        {
            // Children reference their parent through upId, with 0 used for top-level nodes in the
            // sample data.
            get { return _upId; }
            set { _upId = value; }
        }

    }
}
