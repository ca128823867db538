/*
 * Carries a user's branch, code, name and mobile, plus a random number, between JSON,
 * DES-encrypted text and session state. Parse rebuilds a user from JSON. GetUserInfo reads the
 * user from the session, preferring the one inside a stored WxWebToken. GetBranchInfo fills
 * branchNo from the user table. GetUserStr chains session lookup, branch lookup and encryption
 * into one string.
 */
using System;
using Mimetia.WebFrame.Util;
using Newtonsoft.Json;

namespace Mimetia.WebFrame.Model
{
    [Serializable]
    public class UserInfo
    {
        #region 构造函数
        public UserInfo()
        {
            // The seed is Ticks mod 1,000,000, so rand usually differs between instances, and so
            // does the JSON fed to EncryptDES. During deserialization this constructor runs first,
            // and any rand in the JSON then overwrites this value.
            rand = new Random((int)(DateTime.Now.Ticks % 1000000L)).Next();
        }
        #endregion

        #region 成员方法

        internal string GetEncryptData()
        {
            // Encrypts the JSON of all five properties, including branchNo and rand.
            return Encryptor.EncryptDES(JsonConvert.SerializeObject(this));
        }

        #endregion

        #region 属性成员

        string _branchNo;
        /// <summary>
        /// 网点
        /// </summary>
        public string branchNo
        {
            get { return _branchNo; }
            set { _branchNo = value; }
        }

        string _userCode;
        /// <summary>
        /// 用户编号
        /// </summary>
        public string userCode
        {
            get { return _userCode; }
            set { _userCode = value; }
        }

        string _name;
        /// <summary>
        /// 姓名
        /// </summary>
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        string _mobile;
        /// <summary>
        /// 手机号
        /// </summary>
        public string mobile
        {
            get { return _mobile; }
            set { _mobile = value; }
        }

        int _rand;
        /// <summary>
        /// 随机数
        /// </summary>
        public int rand
        {
            get { return _rand; }
            set { _rand = value; }
        }

        #endregion

        #region 重载
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
        #endregion

        #region 工厂方法

        public static UserInfo Parse(string psnData)
        {
            // Null or empty input gives a fresh user with only rand set, not null.
            if (string.IsNullOrEmpty(psnData))
                return new UserInfo();
            Log.Debug("userInfo", psnData);

            // JSON "null" yields null here, and malformed JSON throws.
            UserInfo model = JsonConvert.DeserializeObject<UserInfo>(psnData);

            return model;
        }

        public static UserInfo GetUserInfo()
        {
            // Needs a current HTTP request with session state; outside a request
            // HttpContext.Current is null.
            System.Web.SessionState.HttpSessionState session = System.Web.HttpContext.Current.Session;
            // A WxWebToken under WF_zjToken wins over a bare UserInfo under WF_userInfo. If
            // neither key is present, the session is treated as expired.
            if (session["WF_zjToken"] != null)
            {
                WxWebToken zjModel;
                zjModel = (WxWebToken)session["WF_zjToken"];
                return zjModel.UserInfo;
            }
            else if (session["WF_userInfo"] != null)
            {
                return (UserInfo)session["WF_userInfo"];
            }
            else
                throw new Exception("会话超时出错，请退出重试。");
        }

        public void GetBranchInfo()
        {
            // Without a userCode, branchNo is left untouched and no database call is made.
            if (userCode == null)
                return;

            Db.DAL.t1_users userDal = new Db.DAL.t1_users();
            Db.Model.t1_users userModel = userDal.GetModelByUserCode(userCode);

            if (userModel == null)
                throw new Exception(string.Format("无法找到工号：{0}的人员数据。", userCode));

            // A user row whose Status is "C" is rejected with an exception instead of supplying a
            // branch.
            if (userModel.Status == "C")
                throw new Exception(string.Format("工号：{0}的人员已处于离职状态，请联系管理员。", userCode));

            branchNo = userModel.BranchNo;
        }

        /// <summary>
        /// Ignores this instance's own fields. GetBranchInfo sets branchNo on the object returned
        /// from the session, and that object is what gets encrypted.
        /// </summary>
        public string GetUserStr()
        {
            UserInfo userInfo = GetUserInfo();
            userInfo.GetBranchInfo();
            string userStr = userInfo.GetEncryptData();

            return userStr;
        }
        #endregion

    }
}
