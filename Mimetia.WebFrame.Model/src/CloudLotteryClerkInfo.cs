/*
 * Holds a clerk's branch, name, mobile and channel code, filled from a user row looked up by
 * clerkCode. Callers set clerkCode and then call GetClerkInfo. It loads the row through the
 * t1_users data layer, copies three fields directly, and turns UserType into a two-letter channel
 * code through GetChannelFromUserType.
 */
using System;
using Mimetia.WebFrame.Db.DAL;
using Mimetia.WebFrame.Db.Model;

namespace Mimetia.WebFrame.Model
{
    public class CloudLotteryClerkInfo
    {
        private string m_branchNo;
        public string branchNo
        {
            get { return m_branchNo; }
            set { m_branchNo = value; }
        }

        private string m_clerkCode;
        public string clerkCode
        {
            get { return m_clerkCode; }
            set { m_clerkCode = value; }
        }

        private string m_name;
        public string name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        private string m_mobile;
        public string mobile
        {
            get { return m_mobile; }
            set { m_mobile = value; }
        }

        private string m_channel;
        public string channel
        {
            get { return m_channel; }
            set { m_channel = value; }
        }

        /// <summary>
        /// 获取业务员信息
        /// </summary>
        public void GetClerkInfo()
        {
            Db.DAL.t1_users users = new Db.DAL.t1_users();
            // clerkCode must be set before this call, because it is the only lookup key.
            Db.Model.t1_users model = users.GetModelByUserCode(clerkCode);

            // A missing row stops here with an exception naming the code, before any property is
            // assigned, so a failed lookup leaves the earlier values untouched.
            if (model == null) throw new Exception(string.Format("找不到业务员：{0}", clerkCode));

            branchNo = model.BranchNo;
            name = model.Name;
            mobile = model.Mobile;
            channel = GetChannelFromUserType(model.UserType);
        }

        /// <summary>
        /// 获取用户通道
        /// </summary>
        /// <param name="userType"></param>
        /// <returns></returns>
        private string GetChannelFromUserType(string userType)
        {
            // Maps the text codes "0" to "4" onto fixed channel strings, so "3" gives "BS".
            // Anything else, including null, falls to default and yields an empty string rather
            // than an error.
            switch (userType)
            {
                case "0":
                    return "HR";
                case "1":
                    return "PA";
                case "2":
                    return "OA";
                case "3":
                    return "BS";
                case "4":
                    return "PH";
                default:
                    return "";
            }
        }
    }
}
