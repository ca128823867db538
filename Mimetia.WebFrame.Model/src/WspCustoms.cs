/*
 * Holds a customer's profile: birth, name, gender, ID type and number, phone and an authorization
 * flag, all as strings. WspParamEOAuth creates an empty one in its constructor. Nothing here
 * validates or converts the values, so formats are left to whoever fills them.
 */
namespace Mimetia.WebFrame.Model
{
    public class WspCustoms
    {
        #region 构造函数
        public WspCustoms()
        { }

        #endregion

        #region 属性成员
        string _birth;
        public string birth
        {
            get { return _birth; }
            set { _birth = value; }
        }

        string _name;
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        string _gender;
        public string gender
        {
            get { return _gender; }
            set { _gender = value; }
        }


        string _idno;
        public string idno
        {
            get { return _idno; }
            set { _idno = value; }
        }

        string _idtype;
        public string idtype
        {
            get { return _idtype; }
            set { _idtype = value; }
        }

        string _phone;
        public string phone
        {
            get { return _phone; }
            set { _phone = value; }
        }

        /// <summary>
        /// Kept as a string rather than a bool, so any test of it must compare text.
        /// </summary>
        string _is_auth;
        public string is_auth
        {
            get { return _is_auth; }
            set { _is_auth = value; }
        }
        #endregion

    }
}
