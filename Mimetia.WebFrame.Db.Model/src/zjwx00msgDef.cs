/*
 * Pairs a msgCode with a name in a serializable object; both strings start null and are stored as
 * given, with no check that the code is non-empty or unique.
 */
using System;

namespace Mimetia.WebFrame.Db.Model
{
    /// <summary>
    /// zjwx00msgDef:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class zjwx00msgDef
    {
        public zjwx00msgDef()
        { }
        #region Model
        private string _msgcode;
        private string _name;
        public string msgCode
        {
            set { _msgcode = value; }
            get { return _msgcode; }
        }
        public string name
        {
            set { _name = value; }
            get { return _name; }
        }
        #endregion Model

    }
}
