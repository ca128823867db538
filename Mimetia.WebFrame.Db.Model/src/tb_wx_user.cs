/*
 * Holds one user record with public properties, each declared right below the private field it
 * reads and writes. Unlike the other entity types it has no Serializable attribute and no explicit
 * constructor, so the compiler-provided parameterless constructor leaves the ints at 0 and the
 * strings null.
 */
namespace Mimetia.WebFrame.Db.Model
{
    /// <summary>
    /// tb_wx_user:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class tb_wx_user
    {
        private int _id;
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _openid;
        public string openid
        {
            get { return _openid; }
            set { _openid = value; }
        }

        private string _mobile;
        public string mobile
        {
            get { return _mobile; }
            set { _mobile = value; }
        }

        private string _idcard;
        public string idcard
        {
            get { return _idcard; }
            set { _idcard = value; }
        }

        private string _name;
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// add_time and update_time are ints, not DateTime, so whatever time encoding the caller
        /// uses is stored unchanged and no conversion happens here.
        /// </summary>
        private int _add_time;
        public int add_time
        {
            get { return _add_time; }
            set { _add_time = value; }
        }

        private int _update_time;
        public int update_time
        {
            get { return _update_time; }
            set { _update_time = value; }
        }

        /// <summary>
        /// del and status are plain ints that default to 0, so a freshly created object cannot be
        /// told apart from one explicitly set to 0.
        /// </summary>
        private int _del;
        public int del
        {
            get { return _del; }
            set { _del = value; }
        }

        private int _status;
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }

        private string _gender;
        public string gender
        {
            get { return _gender; }
            set { _gender = value; }
        }

        private string _idtype;
        public string idtype
        {
            get { return _idtype; }
            set { _idtype = value; }
        }

        private string _birth;
        public string birth
        {
            get { return _birth; }
            set { _birth = value; }
        }
    }
}
