/*
 * Carries the fields of a market-activity encData payload as strings. Parse derives only channel
 * and clerkCode from workid, and all other fields pass through unchanged.
 */
using System;

namespace Mimetia.WebFrame.Model
{
    /// <summary>
    /// 集市活动参数encData字段数据
    /// </summary>
    public class GSActData
    {
        private string m_workid;
        public string workid
        {
            get { return m_workid; }
            set { m_workid = value; }
        }

        private string m_actid;
        public string actid
        {
            get { return m_actid; }
            set { m_actid = value; }
        }

        private string m_workname;
        public string workname
        {
            get { return m_workname; }
            set { m_workname = value; }
        }

        private string m_tel;
        public string tel
        {
            get { return m_tel; }
            set { m_tel = value; }
        }

        private string m_ticket;
        public string ticket
        {
            get { return m_ticket; }
            set { m_ticket = value; }
        }

        private string m_openid;
        public string openid
        {
            get { return m_openid; }
            set { m_openid = value; }
        }

        private string m_custname;
        public string custname
        {
            get { return m_custname; }
            set { m_custname = value; }
        }

        /// <summary>
        /// 将工号（workid）拆分为channel、clerkCode
        /// </summary>
        internal string clerkCode;
        internal string channel;
        /// <summary>
        /// workid must be set, since a null value throws on Length. Anything of two characters or
        /// fewer is rejected, because it would leave no clerk code.
        /// </summary>
        internal void Parse()
        {
            //校验参数
            if (workid.Length <= 2)
            {
                throw new Exception(string.Format("非法的工号参数：{0}", workid));
            }

            // After the two-character prefix is dropped, a remainder longer than six characters
            // whose text from the seventh character on starts with "133" loses its first six
            // characters. So "CC999999133001" gives "999999133001" and then "133001", while
            // "CC12345" keeps "12345".
            clerkCode = workid.Substring(2);

            //如果是渠道科目经理工号，则去掉前缀
            if (clerkCode.Length > 6 && clerkCode.Substring(6).StartsWith("133"))
                clerkCode = clerkCode.Substring(6);

            // Channel is taken from the untrimmed workid, so it is the same whether or not six
            // characters were cut from the clerk code.
            channel = workid.Substring(0, 2);
        }
    }
}
