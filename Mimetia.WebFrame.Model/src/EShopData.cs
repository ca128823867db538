/*
 * Holds the operator id and phone decoded from an EShop EncData payload. Parse then splits the
 * operator id into a two-character channel and a clerk code, by the same rules as GSActData.Parse.
 */
using System;

namespace Mimetia.WebFrame.Model
{
    /// <summary>
    /// EShop参数EncData字段数据
    /// </summary>
    public class EShopData
    {
        private string m_opId;
        public string opid
        {
            get { return m_opId; }
            set { m_opId = value; }
        }


        private string m_phone;
        public string phone
        {
            get { return m_phone; }
            set { m_phone = value; }
        }

        /// <summary>
        /// 将工号（opId）拆分为channel、clerkCode
        /// </summary>
        internal string clerkCode;
        internal string channel;
        /// <summary>
        /// opid must be set first, since a null opid throws on Length. For example,
        /// "AB123456133789" gives channel "AB" and clerk code "133789".
        /// </summary>
        internal void Parse()
        {
            //校验参数
            if (opid.Length <= 2)
            {
                throw new Exception(string.Format("非法的工号参数：{0}", opid));
            }

            clerkCode = opid.Substring(2);

            //如果是渠道科目经理工号，则去掉前缀
            if (clerkCode.Length > 6 && clerkCode.Substring(6).StartsWith("133"))
                clerkCode = clerkCode.Substring(6);

            channel = opid.Substring(0, 2);
        }
    }
}
