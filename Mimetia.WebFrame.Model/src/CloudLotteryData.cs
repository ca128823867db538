/*
 * Bundles what one shared-lottery session carries: numeric ids, the user, clerk, share and WeChat
 * sub-objects, and a token expiry time. The constructor creates every sub-object so none starts
 * null. The clerk and WeChat parts stay empty until their own GetClerkInfo and GetTicket are
 * called. The constructor also stamps the expiry from the TokenExpireMinutes app setting.
 */
using Mimetia.WebFrame.Util;
using System;

namespace Mimetia.WebFrame.Model
{
    /// <summary>
    /// 共享抽奖数据
    /// </summary>
    public class CloudLotteryData
    {
        private int m_id;

        /// <summary>
        /// ID
        /// </summary>
        public int id
        {
            get { return m_id; }
            set { m_id = value; }
        }

        private int m_org_id;

        /// <summary>
        /// 机构号
        /// </summary>
        public int org_id
        {
            get { return m_org_id; }
            set { m_org_id = value; }
        }

        private int m_activityId;

        /// <summary>
        /// 活动ID
        /// </summary>
        public int activityId
        {
            get { return m_activityId; }
            set { m_activityId = value; }
        }

        private CloudLotteryUserInfo m_userInfo;

        /// <summary>
        /// 用户信息
        /// </summary>
        public CloudLotteryUserInfo userInfo
        {
            get { return m_userInfo; }
            set { m_userInfo = value; }
        }

        private CloudLotteryClerkInfo m_clerkInfo;

        /// <summary>
        /// 业务员信息
        /// </summary>
        public CloudLotteryClerkInfo clerkInfo
        {
            get { return m_clerkInfo; }
            set { m_clerkInfo = value; }
        }

        private CloudLotteryShareInfo m_shareInfo;

        /// <summary>
        /// 分享信息
        /// </summary>
        public CloudLotteryShareInfo shareInfo
        {
            get { return m_shareInfo; }
            set { m_shareInfo = value; }
        }

        private CloudLotteryWxInfo m_wxInfo;

        /// <summary>
        /// 微信信息
        /// </summary>
        public CloudLotteryWxInfo wxInfo
        {
            get { return m_wxInfo; }
            set { m_wxInfo = value; }
        }

        /// <summary>
        /// Set by the constructor, and nothing in this class refreshes it, so a later lifetime
        /// change has to be assigned explicitly.
        /// </summary>
        private DateTime m_expireTime;

        /// <summary>
        /// 令牌超时时间
        /// </summary>
        public DateTime expireTime
        {
            get { return m_expireTime; }
            set { m_expireTime = value; }
        }

        /// <summary>
        /// 构造
        /// </summary>
        public CloudLotteryData()
        {
            userInfo = new CloudLotteryUserInfo();
            clerkInfo = new CloudLotteryClerkInfo();
            shareInfo = new CloudLotteryShareInfo();
            wxInfo = new CloudLotteryWxInfo();

            // Expiry is local time plus the configured minutes, so a setting of "30" read at 10:00
            // gives 10:30. int.Parse throws if the setting text is not a whole number, which makes
            // construction itself fail.
            expireTime = System.DateTime.Now.AddMinutes(int.Parse(Tools.GetAppSetting("TokenExpireMinutes")));
        }
    }
}
