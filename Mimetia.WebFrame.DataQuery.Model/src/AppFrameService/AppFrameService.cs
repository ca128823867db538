namespace Mimetia.WebFrame.DataQuery.Model.AppFrameService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceResultType", Namespace="http://schemas.datacontract.org/2004/07/Mimetia.AppFrame.Contract")]
    public enum ServiceResultType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Normal = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E9901_LoginException = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E9902_GetMenuException = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E9001_QueryException = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E9002_AddException = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E9003_UpdateException = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E9004_DelException = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E9999_Exception = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E9999_Argument = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E0001_Argument_AppID = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E0002_Argument_UserCode = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E0003_Argument_Password = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E0004_InvalidLoginCert = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E0005_LoginCertNotMatchApp = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E0006_LoginCertNotMatchUser = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E0007_LoginCertTimeOut = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E0008_InvalidPlateId = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E0010_AddFail = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E0011_UpdateFail = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E0012_QueryFail = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E0013_DelFail = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E0101_UserNotActive = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E0102_UserLock = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E0103_UserDisabled = 23,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E0104_ErrorPassword = 24,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E0105_InvalidUserStatus = 25,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E0106_InvalidActiveCode = 26,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E0107_ActiveCodeExpire = 27,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E0201_NoPermit = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E0202_SameRoleName = 33,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E0301_NotPortalApp = 34,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E00302_InvalidApp = 35,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E0303_AppExists = 36,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E0304_AppException = 37,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E0501_InvalidMobile = 40,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E0502_TypedKeyNotFound = 41,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E0503_UntreatedTypedKey = 42,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E0504_NoSendObject = 43,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E0505_TypedKeyNotMatchApp = 44,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MenuItemType", Namespace="http://schemas.datacontract.org/2004/07/Mimetia.AppFrame.Contract")]
    public enum MenuItemType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PlateItem = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MenuItem = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FuncItem = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="AppFrameService.IAppFrameService")]
    public interface IAppFrameService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_CheckVerifyCode", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_CheckVerifyCodeResponse")]
        Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_CheckVerifyCode(int appId, string userCode, string activeCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_CheckActiveCode1", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_CheckActiveCode1Response")]
        Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_CheckActiveCode1(int appId, string userCode, string activeCode, string newPwd, string connectNo, string activeType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_CheckActiveCodeForLossPwd", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_CheckActiveCodeForLossPwdResponse")]
        ServiceResult zjaf_CheckActiveCodeForLossPwd(int appId, string userCode, string activeCode, string newPwd);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_UserFuncLog", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_UserFuncLogResponse")]
        Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_UserFuncLog(int appId, string loginCertId, int funcId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_GetUserSsoPara", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_GetUserSsoParaResponse")]
        Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserDefSsoParaResult zjaf_GetUserSsoPara(string loginCertId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_GetUserFuncModule", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_GetUserFuncModuleResponse")]
        Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_GetUserFuncModule(int appId, string loginCertId, string moduleId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_GetFuncParaList", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_GetFuncParaListResponse")]
        Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_GetFuncParaList(int funcId, int userId, string loginCertId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_GetUserList_UZ", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_GetUserList_UZResponse")]
        Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_GetUserList_UZ(string strBranchNo, string strUserType, int appId, string loginCertId, int funcId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_GetUserBidInfo", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_GetUserBidInfoResponse")]
        Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_GetUserBidInfo(int appId, string loginCertId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_GenerateWXBatch", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_GenerateWXBatchResponse")]
        Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_GenerateWXBatch(int appId, string loginCertId, int wxTypeId, string accountCode, string name, string sendType, System.Collections.Generic.Dictionary<string, string> keyList);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_GetLineUserList", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_GetLineUserListResponse")]
        Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_GetLineUserList(int appId, string loginCertId, int lineId, string branchLevel, string branchNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_IsLowerBranchUser", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_IsLowerBranchUserResponse")]
        Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_IsLowerBranchUser(int appId, string loginCertId, string userCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_GetLowerBranchList", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_GetLowerBranchListResponse")]
        Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_GetLowerBranchList(int appId, string loginCertId, string branchNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_GetLineDefineList", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_GetLineDefineListResponse")]
        Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_GetLineDefineList(int appId, string loginCertId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_GetRankDefineList", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_GetRankDefineListResponse")]
        Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_GetRankDefineList(int appId, string loginCertId, string userType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_GetRankUserList", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_GetRankUserListResponse")]
        Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_GetRankUserList(int appId, string loginCertId, string rank, string branchNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_ResetPassword", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_ResetPasswordResponse")]
        Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_ResetPassword(int appId, string loginCertId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_SendPartnerVerifyCode", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_SendPartnerVerifyCodeResponse")]
        Mimetia.WebFrame.DataQuery.Model.AppFrameService.VerifyCodeResult zjaf_SendPartnerVerifyCode(string partnerId, string mobile, string fromBranchNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_Login", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_LoginResponse")]
        Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserLoginResult zjaf_Login(int appId, string userCode, string userPassword, string clientIP);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_BatchLogin", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_BatchLoginResponse")]
        Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserLoginResult zjaf_BatchLogin(int portalAppId, int appId, string userCode, string clientIP);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_CardLogin", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_CardLoginResponse")]
        Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserLoginResult zjaf_CardLogin(int appId, string cardId, string token, string tempKey, string clientIP);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_Logout", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_LogoutResponse")]
        Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_Logout(int appId, string loginCert);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_GetUserMenuList", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_GetUserMenuListResponse")]
        Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserMenuResult zjaf_GetUserMenuList(int appId, string loginCert);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_GetUserInfo", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_GetUserInfoResponse")]
        Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserInfoResult zjaf_GetUserInfo(int appId, string loginCert);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_GetInvalidUserInfo", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_GetInvalidUserInfoResponse")]
        Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserInfoResult zjaf_GetInvalidUserInfo(int appId, string userCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_GetUserFrameData", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_GetUserFrameDataResponse")]
        Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserFrameDataResult zjaf_GetUserFrameData(int appId, string loginCert, string userCode, string frameType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_GetUserApplication", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_GetUserApplicationResponse")]
        Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_GetUserApplication(int appId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_GetAppInfo", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_GetAppInfoResponse")]
        Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_GetAppInfo(int appId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_GetFuncInfo", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_GetFuncInfoResponse")]
        Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_GetFuncInfo(int funcId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_GetUserAppList", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_GetUserAppListResponse")]
        Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserAppListResult zjaf_GetUserAppList(int appId, string loginCert);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_SSOLogin", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_SSOLoginResponse")]
        Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserSSOLoginResult zjaf_SSOLogin(int userId, int rootAppId, string loginCert, int appId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_GeneralLogin", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_GeneralLoginResponse")]
        Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserLoginResult zjaf_GeneralLogin(int appId, string tmpPwd);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_GetFuncUrl", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_GetFuncUrlResponse")]
        Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserMenuResult zjaf_GetFuncUrl(int appId, int funcId, string menuType, string loginCert);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_GetFuncId", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_GetFuncIdResponse")]
        Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserMenuResult zjaf_GetFuncId(int appId, string url, string loginCert);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_GetDeptUserList", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_GetDeptUserListResponse")]
        Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserListResult zjaf_GetDeptUserList(int appId, string loginCert, string branchNo, int deptId);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_GetPostUserList", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_GetPostUserListResponse")]
        Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserListResult zjaf_GetPostUserList(int appId, string loginCert, string branchNo, int deptId, int postId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_GetDeptRankUserList", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_GetDeptRankUserListResponse")]
        Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserListResult zjaf_GetDeptRankUserList(int appId, string loginCert, string branchNo, int deptId, string rank, bool includeSuper);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_GetAllRankUserList", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_GetAllRankUserListResponse")]
        Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserListResult zjaf_GetAllRankUserList(int appId, string loginCert, string branchNo, string rank, bool includeSuper);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_GetSubBranchRankUserList", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_GetSubBranchRankUserListResponse")]
        Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserListResult zjaf_GetSubBranchRankUserList(int appId, string loginCert, string branchNo, string rank, bool includeSuper);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_GetWorkDate", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_GetWorkDateResponse")]
        Mimetia.WebFrame.DataQuery.Model.AppFrameService.WorkDateListResult zjaf_GetWorkDate(System.DateTime startDate, System.DateTime endDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_SendSms", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_SendSmsResponse")]
        Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_SendSms(int appId, string loginCertId, int smsTypeId, System.Collections.Generic.Dictionary<string, string> keyList, string[] mobileList);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_SendBatchSms", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_SendBatchSmsResponse")]
        Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_SendBatchSms(int appId, string loginCertId, string userCode, string content);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_SendActiveCode", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_SendActiveCodeResponse")]
        Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_SendActiveCode(int appId, string userCode, string activeType, int sendTypeId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_SendVerifyCode", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_SendVerifyCodeResponse")]
        Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_SendVerifyCode(int appId, string userCode, int sendTypeId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_SendActiveCode1", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_SendActiveCode1Response")]
        Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_SendActiveCode1(int appId, string userCode, string activeType, string connectNo, int sendTypeId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_CheckActiveCode", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_CheckActiveCodeResponse")]
        Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_CheckActiveCode(int appId, string userCode, string activeCode, string newPwd, string extraData, string extraType);
    }
}
