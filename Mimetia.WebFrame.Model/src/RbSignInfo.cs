/*
 * Holds the Wi-Fi sign-in fields read from SendSigninInfo; RequestRbSignEvent serializes it to
 * JSON as ExtraData.
 */
using System;
using Mimetia.WebFrame.Util;

namespace Mimetia.WebFrame.Model
{
    /// <summary>
    /// 优博讯签到信息
    /// </summary>
    internal class RbSignInfo
    {
        public string Type { get; set; }
        public string Ssid { get; set; }
        public string Bssid { get; set; }
        public string DeviceDesc { get; set; }
        public string DeviceId { get; set; }
    }
}
