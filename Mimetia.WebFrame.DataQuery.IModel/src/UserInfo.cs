/*
 * Carries a user's branch, code, name and mobile number as a serializable object that converts to
 * plain JSON and is rebuilt from an encrypted JSON string.
 */
using System;
using Mimetia.WebFrame.Util;
using Newtonsoft.Json;

namespace Mimetia.WebFrame.DataQuery.IModel
{
    [Serializable]
    public class UserInfo
    {
        private string _branchNo;

        public string BranchNo
        {
            get { return _branchNo; }
            set { _branchNo = value; }
        }
        private string _userCode;
        public string UserCode
        {
            get { return _userCode; }
            set { _userCode = value; }
        }

        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _mobile;
        public string Mobile
        {
            get { return _mobile; }
            set { _mobile = value; }
        }

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }

        /// <summary>
        /// Decrypts psnData with Encryptor.DecryptDES before reading JSON, so it expects encrypted
        /// text, not the plain output of ToString; fields absent from the JSON leave the matching
        /// properties null.
        /// </summary>
        public static UserInfo Parse(string psnData)
        {
            string str = Encryptor.DecryptDES(psnData);
            UserInfo usrInfo = JsonConvert.DeserializeObject<UserInfo>(str);

            return usrInfo;
        }
    }
}
