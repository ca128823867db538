// 替身（stand-in）：AppFrame 服务的合作方短信验证码接口，契约为 AppFrameService.IAppFrameService。
// zjaf_SendPartnerVerifyCode 生成新的 6 位随机验证码（11 位手机号以外的号码返回 E0501_InvalidMobile）；其它操作不支持。
using System;
using System.Security.Cryptography;
using System.ServiceModel;
using Mimetia.WebFrame.DataQuery.Model.AppFrameService;

namespace StandIns
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class PartnerStandIn : IAppFrameService
    {
        private readonly StandInData data;

        public PartnerStandIn(StandInData data)
        {
            this.data = data;
        }

        public VerifyCodeResult zjaf_SendPartnerVerifyCode(string partnerId, string mobile, string fromBranchNo)
        {
            if (mobile == null || mobile.Length != 11 || !long.TryParse(mobile, out _))
                return new VerifyCodeResult { ResultType = ServiceResultType.E0501_InvalidMobile, Message = "无效的手机号：" + mobile };
            byte[] bytes = new byte[4];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                rng.GetBytes(bytes);
            string code = (BitConverter.ToUInt32(bytes, 0) % 1000000).ToString("D6");
            return new VerifyCodeResult { ResultType = ServiceResultType.Normal, Message = "验证码已发送", Data = new VerifyCodeData { ExpireTime = data.VerifyCodeSeconds, ValidCode = code } };
        }

        // 以下操作本项目的代码不调用
        public ServiceResult zjaf_CheckVerifyCode(int appId, string userCode, string activeCode) { throw new NotSupportedException(); }
        public ServiceResult zjaf_CheckActiveCode1(int appId, string userCode, string activeCode, string newPwd, string connectNo, string activeType) { throw new NotSupportedException(); }
        public ServiceResult zjaf_CheckActiveCodeForLossPwd(int appId, string userCode, string activeCode, string newPwd) { throw new NotSupportedException(); }
        public ServiceResult zjaf_UserFuncLog(int appId, string loginCertId, int funcId) { throw new NotSupportedException(); }
        public UserDefSsoParaResult zjaf_GetUserSsoPara(string loginCertId) { throw new NotSupportedException(); }
        public ServiceResult zjaf_GetUserFuncModule(int appId, string loginCertId, string moduleId) { throw new NotSupportedException(); }
        public ServiceResult zjaf_GetFuncParaList(int funcId, int userId, string loginCertId) { throw new NotSupportedException(); }
        public ServiceResult zjaf_GetUserList_UZ(string strBranchNo, string strUserType, int appId, string loginCertId, int funcId) { throw new NotSupportedException(); }
        public ServiceResult zjaf_GetUserBidInfo(int appId, string loginCertId) { throw new NotSupportedException(); }
        public ServiceResult zjaf_GenerateWXBatch(int appId, string loginCertId, int wxTypeId, string accountCode, string name, string sendType, System.Collections.Generic.Dictionary<string, string> keyList) { throw new NotSupportedException(); }
        public ServiceResult zjaf_GetLineUserList(int appId, string loginCertId, int lineId, string branchLevel, string branchNo) { throw new NotSupportedException(); }
        public ServiceResult zjaf_IsLowerBranchUser(int appId, string loginCertId, string userCode) { throw new NotSupportedException(); }
        public ServiceResult zjaf_GetLowerBranchList(int appId, string loginCertId, string branchNo) { throw new NotSupportedException(); }
        public ServiceResult zjaf_GetLineDefineList(int appId, string loginCertId) { throw new NotSupportedException(); }
        public ServiceResult zjaf_GetRankDefineList(int appId, string loginCertId, string userType) { throw new NotSupportedException(); }
        public ServiceResult zjaf_GetRankUserList(int appId, string loginCertId, string rank, string branchNo) { throw new NotSupportedException(); }
        public ServiceResult zjaf_ResetPassword(int appId, string loginCertId) { throw new NotSupportedException(); }
        public UserLoginResult zjaf_Login(int appId, string userCode, string userPassword, string clientIP) { throw new NotSupportedException(); }
        public UserLoginResult zjaf_BatchLogin(int portalAppId, int appId, string userCode, string clientIP) { throw new NotSupportedException(); }
        public UserLoginResult zjaf_CardLogin(int appId, string cardId, string token, string tempKey, string clientIP) { throw new NotSupportedException(); }
        public ServiceResult zjaf_Logout(int appId, string loginCert) { throw new NotSupportedException(); }
        public UserMenuResult zjaf_GetUserMenuList(int appId, string loginCert) { throw new NotSupportedException(); }
        public UserInfoResult zjaf_GetUserInfo(int appId, string loginCert) { throw new NotSupportedException(); }
        public UserInfoResult zjaf_GetInvalidUserInfo(int appId, string userCode) { throw new NotSupportedException(); }
        public UserFrameDataResult zjaf_GetUserFrameData(int appId, string loginCert, string userCode, string frameType) { throw new NotSupportedException(); }
        public ServiceResult zjaf_GetUserApplication(int appId) { throw new NotSupportedException(); }
        public ServiceResult zjaf_GetAppInfo(int appId) { throw new NotSupportedException(); }
        public ServiceResult zjaf_GetFuncInfo(int funcId) { throw new NotSupportedException(); }
        public UserAppListResult zjaf_GetUserAppList(int appId, string loginCert) { throw new NotSupportedException(); }
        public UserSSOLoginResult zjaf_SSOLogin(int userId, int rootAppId, string loginCert, int appId) { throw new NotSupportedException(); }
        public UserLoginResult zjaf_GeneralLogin(int appId, string tmpPwd) { throw new NotSupportedException(); }
        public UserMenuResult zjaf_GetFuncUrl(int appId, int funcId, string menuType, string loginCert) { throw new NotSupportedException(); }
        public UserMenuResult zjaf_GetFuncId(int appId, string url, string loginCert) { throw new NotSupportedException(); }
        public UserListResult zjaf_GetDeptUserList(int appId, string loginCert, string branchNo, int deptId) { throw new NotSupportedException(); }
        public UserListResult zjaf_GetPostUserList(int appId, string loginCert, string branchNo, int deptId, int postId) { throw new NotSupportedException(); }
        public UserListResult zjaf_GetDeptRankUserList(int appId, string loginCert, string branchNo, int deptId, string rank, bool includeSuper) { throw new NotSupportedException(); }
        public UserListResult zjaf_GetAllRankUserList(int appId, string loginCert, string branchNo, string rank, bool includeSuper) { throw new NotSupportedException(); }
        public UserListResult zjaf_GetSubBranchRankUserList(int appId, string loginCert, string branchNo, string rank, bool includeSuper) { throw new NotSupportedException(); }
        public WorkDateListResult zjaf_GetWorkDate(System.DateTime startDate, System.DateTime endDate) { throw new NotSupportedException(); }
        public ServiceResult zjaf_SendSms(int appId, string loginCertId, int smsTypeId, System.Collections.Generic.Dictionary<string, string> keyList, string[] mobileList) { throw new NotSupportedException(); }
        public ServiceResult zjaf_SendBatchSms(int appId, string loginCertId, string userCode, string content) { throw new NotSupportedException(); }
        public ServiceResult zjaf_SendActiveCode(int appId, string userCode, string activeType, int sendTypeId) { throw new NotSupportedException(); }
        public ServiceResult zjaf_SendVerifyCode(int appId, string userCode, int sendTypeId) { throw new NotSupportedException(); }
        public ServiceResult zjaf_SendActiveCode1(int appId, string userCode, string activeType, string connectNo, int sendTypeId) { throw new NotSupportedException(); }
        public ServiceResult zjaf_CheckActiveCode(int appId, string userCode, string activeCode, string newPwd, string extraData, string extraType) { throw new NotSupportedException(); }
    }
}
