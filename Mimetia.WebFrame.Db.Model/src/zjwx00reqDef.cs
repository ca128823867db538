/*
 * Pairs a reqCode with a name in a serializable object shaped like zjwx00msgDef; both strings
 * start null and nothing here checks them.
 */
using System;

namespace Mimetia.WebFrame.Db.Model
{
    /// <summary>
    /// zjwx00reqDef:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class zjwx00reqDef
    {
        public zjwx00reqDef()
        { }
        #region Model
        private string _reqcode;
        private string _name;
        public string reqCode
        {
            set { _reqcode = value; }
            get { return _reqcode; }
        }
        public string name
        {
            set { _name = value; }
            get { return _name; }
        }
        #endregion Model

    }
}
