/*
 * Exposes named application settings as read-only string properties. Each property reads its key
 * from appSettings through AppSettingsReader.GetValue on every access, so values are not cached.
 * GetValue throws when a key is absent, so a missing key fails when its property is read, not at
 * construction. Flags and counts such as IsDebugState and AppInSessionCount also come back as raw
 * strings that callers must parse.
 */
using System;
using System.Configuration;

namespace Mimetia.AppFrame.Web.Control
{
    public class SystemConfigValue : AppSettingsReader
    {
        /// <summary>
        /// 应用ID
        /// </summary>
        public String APP_ID
        {
            // The property name differs from its key: APP_ID reads the "AppId" setting.
            get { return (String)this.GetValue("AppId", typeof(String)); }
        }

        /// <summary>
        /// 网关地址
        /// </summary>
        public String GateWayUrl
        {
            get { return (String)this.GetValue("GateWayUrl", typeof(String)); }
        }
        /// <summary>
        /// 应用最大启动服务数
        /// </summary>
        public String AppInSessionCount
        {
            // Returned as text; converting it to a number is left to the caller.
            get { return (String)this.GetValue("AppInSessionCount", typeof(String)); }
        }

        #region 远程报表配置项
        /// <summary>
        /// 远程报表服务器地址
        /// </summary>
        public String RpsUrl
        {
            get { return (String)this.GetValue("RpsUrl", typeof(String)); }
        }
        /// <summary>
        /// 远程报表服务器用户名
        /// </summary>
        public String RpsUserName
        {
            get { return (String)this.GetValue("RpsUserName", typeof(String)); }
        }

        /// <summary>
        /// 远程报表服务器用户密码
        /// </summary>
        public String RpsUserPwd
        {
            get { return (String)this.GetValue("RpsUserPwd", typeof(String)); }
        }
        #endregion

        /// <summary>
        /// 框架自定义CSS样式表
        /// </summary>
        public String FrameCssPath
        {
            get { return (String)this.GetValue("FrameCssPath", typeof(String)); }
        }

        /// <summary>
        /// 是否启动调试模式
        /// </summary>
        public String IsDebugState
        {
            // Returned as text; how it maps to on or off is decided by the caller.
            get { return (String)this.GetValue("IsDebugState", typeof(String)); }
        }
        /// <summary>
        /// 调试模式测试用的用户ID
        /// </summary>
        public String DebugUserId
        {
            get { return (String)this.GetValue("DebugUserId", typeof(String)); }
        }
    }
}
