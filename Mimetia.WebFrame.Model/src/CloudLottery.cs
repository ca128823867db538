/*
 * Decodes and checks two kinds of signed, AES-encrypted parameter strings, looks up the clerk they
 * name in the user table, and builds a CloudLotteryData describing clerk and user. The URL
 * builders then JWT-encode such data with the CloudLotterySecret setting and append it as a query
 * parameter. Keys, salt and secret are reread from app settings on every call. GetGSActTransUrl
 * reads the gsAData field, so DecodeGSActParam must run first on the same instance.
 */
using System;
using System.Linq;
using Mimetia.WebFrame.Util;
using Mimetia.WebFrame.Db.Model;
using Mimetia.WebFrame.Db.DAL;
using System.Web.SessionState;
using Newtonsoft.Json;

namespace Mimetia.WebFrame.Model
{
    /// <summary>
    /// 云抽奖数据模型
    /// </summary>
    public class CloudLottery
    {
        /// <summary>
        /// The key and salt are shared by both decode methods, so EShop and market payloads are
        /// signed and encrypted the same way.
        /// </summary>
        private string pa_enc_key;
        private string pa_enc_salt;
        private string cloudLotterySecret;

        // eshop相关
        private string encData;
        private string encHash;
        /// <summary>
        /// Set only by DecodeGSActParam; GetGSActTransUrl dereferences it, so calling that method
        /// on a fresh instance throws a NullReferenceException.
        /// </summary>
        private GSActData gsAData;
        private EShopData eShopData;

        /// <summary>
        /// 解码EShop参数串，获读取结果
        /// </summary>
        /// <param name="eShopEncData"></param>
        /// <param name="eShopEncHash"></param>
        /// <returns></returns>
        public CloudLotteryData DecodeEShopParam(string eShopEncData,string eShopEncHash)
        {
            encData = eShopEncData;
            encHash = eShopEncHash;

            pa_enc_key = Tools.GetAppSetting("EShopKey");
            pa_enc_salt = Tools.GetAppSetting("EShopSalt");

            // The signature is the MD5 of the encrypted text followed by the salt. Both sides are
            // lower-cased before comparing, so hex case does not matter.
            string decodeHash = Encryptor.EncryptMD5(string.Format("{0}{1}", eShopEncData, pa_enc_salt));
            if (!decodeHash.ToLower().Equals(eShopEncHash.ToLower()))
            {
                throw new Exception(string.Format("无效的签名：{0}", eShopEncHash));
            }

            // Decryption and deserialization only happen after the signature matches, so a
            // tampered string is rejected with the bad hash in the message.
            string p = EShopEncrypt.AesDescrypt(eShopEncData, pa_enc_key);
            eShopData = JsonConvert.DeserializeObject<EShopData>(p);
            eShopData.Parse();

            Db.DAL.t1_users userService = new Db.DAL.t1_users();

            // The clerk code comes from the decrypted payload. An unknown code throws rather than
            // returning partial data.
            Db.Model.t1_users users = userService.GetModelByUserCode(eShopData.clerkCode);
            if (users == null)
            {
                throw new Exception(string.Format("无法找到业务员信息：{0}",eShopData.clerkCode));
            }
            // The stored mobile wins; the phone from the payload is used only when the database
            // value is null or empty.
            if (string.IsNullOrEmpty(users.Mobile)) users.Mobile = eShopData.phone;

            CloudLotteryData ls = new CloudLotteryData();
            ls.clerkInfo.clerkCode = users.UserCode;
            ls.clerkInfo.branchNo = users.BranchNo;
            ls.clerkInfo.mobile = users.Mobile;
            ls.clerkInfo.name = users.Name;
            ls.clerkInfo.channel = GetChannelFromUserType(users.UserType);
            // In the EShop path the clerk also stands as the user, so userInfo gets the same code.
            ls.userInfo.userCode = users.UserCode;

            return ls;
        }

        /// <summary>
        /// 解码集市活动参数串,获取读取结果
        /// </summary>
        /// <param name="eShopEncData"></param>
        /// <param name="eShopEncHash"></param>
        /// <returns></returns>
        public CloudLotteryData DecodeGSActParam(string eShopEncData, string eShopEncHash)
        {
            pa_enc_key = Tools.GetAppSetting("EShopKey");
            pa_enc_salt = Tools.GetAppSetting("EShopSalt");

            string decodeHash = Encryptor.EncryptMD5(string.Format("{0}{1}", eShopEncData, pa_enc_salt));
            if (!decodeHash.ToLower().Equals(eShopEncHash.ToLower()))
            {
                throw new Exception(string.Format("无效的签名：{0}", eShopEncHash));
            }

            string p = EShopEncrypt.AesDescrypt(eShopEncData, pa_enc_key);
            gsAData = JsonConvert.DeserializeObject<GSActData>(p);
            gsAData.Parse();

            Db.DAL.t1_users userService = new Db.DAL.t1_users();

            Db.Model.t1_users users = userService.GetModelByUserCode(gsAData.clerkCode);
            if (users == null)
            {
                throw new Exception(string.Format("无法找到业务员信息：{0}", gsAData.clerkCode));
            }
            // Same fallback as the EShop path, but the market payload calls the field tel.
            if (string.IsNullOrEmpty(users.Mobile)) users.Mobile = gsAData.tel;

            CloudLotteryData ls = new CloudLotteryData();
            ls.clerkInfo.clerkCode = users.UserCode;
            ls.clerkInfo.branchNo = users.BranchNo;
            ls.clerkInfo.mobile = users.Mobile;
            ls.clerkInfo.name = users.Name;
            ls.clerkInfo.channel = GetChannelFromUserType(users.UserType);
            ls.userInfo.userCode = users.UserCode;
            // The clerk fills the user fields by default. These are overwritten just below when
            // the payload names a customer.
            ls.userInfo.name = users.Name;

            // A non-empty openid marks a customer. Its openid and custname replace the clerk's
            // code and name, and the clerk data stays in clerkInfo.
            if (gsAData.openid != null && gsAData.openid.Length > 0)
            {
                ls.userInfo.userCode = gsAData.openid;
                ls.userInfo.name = gsAData.custname;
            }

            return ls;
        }

        /// <summary>
        /// 获取交易地址
        /// 注：所有3dlife链接均采用jwt加密json数据
        /// </summary>
        /// <param name="transType">比如：PCRSubmit</param>
        /// <returns></returns>
        private string GetTransUrl(string transType)
        {
            // transType is not used, so every type gets the CloudLotteryElsaniaMain URL.
            return Tools.GetAppSetting("CloudLotteryElsaniaMain");
        }

        /// <summary>
        /// 获取用户通道
        /// </summary>
        /// <param name="userType"></param>
        /// <returns></returns>
        private string GetChannelFromUserType(string userType)
        {
            // Maps the stored user type to a channel code, for example "1" gives "PA". Null or
            // unknown types give an empty channel.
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

        /// <summary>
        /// 获取共享抽奖链接
        /// </summary>
        /// <param name="transType"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public string GetElsaniaActivityMainUrl(string transType, CloudLotteryData data)
        {
            string transUrl;

            // Only "0" builds a link. Any other type returns an empty string, which is still
            // logged.
            if (transType == "0") // EShop查询线
            {

                //共享抽奖加密密钥
                cloudLotterySecret = Tools.GetAppSetting("CloudLotterySecret");

                string jwsMsg = JWT.Encode(data, cloudLotterySecret);
              
                transUrl = GetTransUrl(transType);
                // Picks the separator. For example, "main?a=1" becomes "main?a=1&" plus the
                // lotInfo parameter and the token, and "main" becomes "main?" plus the same.
                if (transUrl.Contains("?"))
                {
                    transUrl = string.Format("{0}&{1}={2}", transUrl, InternalTypes.URLPARAM_lotInfo, jwsMsg);
                }
                else
                {
                    transUrl = string.Format("{0}?{1}={2}", transUrl, InternalTypes.URLPARAM_lotInfo, jwsMsg);
                }


            }
            else
            {
                transUrl = "";
            }

            Log.Debug("TransUrl", transUrl);
            return transUrl;
        }

        /// <summary>
        /// 获取集市共享抽奖链接
        /// </summary>
        /// <param name="transType"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public string GetGSActTransUrl(string transType, string url, CloudLotteryData data)
        {
            string transUrl;

            // Unlike the EShop variant, the base URL comes from the caller, not from app settings.
            if (transType == "0") // 集市
            {

                //共享抽奖加密密钥
                cloudLotterySecret = Tools.GetAppSetting("CloudLotterySecret");

                string jwsMsg = JWT.Encode(data, cloudLotterySecret);

                if (url.Contains("?"))
                {
                    transUrl = string.Format("{0}&{1}={2}", url, InternalTypes.URLPARAM_lotInfo, jwsMsg);
                }
                else
                {
                    transUrl = string.Format("{0}?{1}={2}", url, InternalTypes.URLPARAM_lotInfo, jwsMsg);
                }

                // This always uses "&", since the line above has already added a "?". The actid
                // and ticket come from the last DecodeGSActParam call.
                transUrl = string.Format("{0}&actid={1}&ticket={2}", transUrl,gsAData.actid,gsAData.ticket);
            }
            else
            {
                transUrl = "";
            }

            Log.Debug("TransUrl", transUrl);
            return transUrl;
        }
    }
}
