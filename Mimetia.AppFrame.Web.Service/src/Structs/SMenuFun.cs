namespace Mimetia.AppFrame.Web.Service.Structs
{
    /// <summary>
    /// This is the node type used by the sample tree. Its url is a string, unlike SAppTree, and ids
    /// need not be unique.
    /// </summary>
    public class SMenuFun
    {
        private int _id;
        private char _type;
        private string _name;
        private string _url;
        private int _upId;

        /// <summary>
        /// 节点ID
        /// </summary>
        public int id
        {
            // The id is not unique in the sample data, so it is not a safe dictionary key.
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 节点类型 'P'-    'M'-菜单  'F'-功能
        /// </summary>
        public char type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// 节点名称
        /// </summary>
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// 节点链接 菜单是url 功能是功能URL 板块暂时单独处理
        /// </summary>
        public string url
        {
            get { return _url; }
            set { _url = value; }
        }

        /// <summary>
        /// 上级功能ID
        /// </summary>
        public int upId
        {
            // A value of 0 marks a root node, and any other value refers to a parent id.
            get { return _upId; }
            set { _upId = value; }
        }
    }
}
