namespace Mimetia.WebFrame.DataQuery.Model.AppFrameService
{
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WorkDateListData", Namespace="http://schemas.datacontract.org/2004/07/Mimetia.AppFrame.Contract")]
    [System.SerializableAttribute()]
    public class WorkDateListData : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime[] DateListField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime[] DateList {
            get {
                return this.DateListField;
            }
            set {
                if ((object.ReferenceEquals(this.DateListField, value) != true)) {
                    this.DateListField = value;
                    this.RaisePropertyChanged("DateList");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace Mimetia.WebFrame.DataQuery.Model.AppFrameService
{
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AppFrameServiceClient : System.ServiceModel.ClientBase<IAppFrameService>, IAppFrameService {
        
        public AppFrameServiceClient() {
        }
        
        public AppFrameServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AppFrameServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AppFrameServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AppFrameServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_CheckVerifyCode(int appId, string userCode, string activeCode) {
            return base.Channel.zjaf_CheckVerifyCode(appId, userCode, activeCode);
        }
        
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_CheckActiveCode1(int appId, string userCode, string activeCode, string newPwd, string connectNo, string activeType) {
            return base.Channel.zjaf_CheckActiveCode1(appId, userCode, activeCode, newPwd, connectNo, activeType);
        }
        
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_CheckActiveCodeForLossPwd(int appId, string userCode, string activeCode, string newPwd) {
            return base.Channel.zjaf_CheckActiveCodeForLossPwd(appId, userCode, activeCode, newPwd);
        }
        
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_UserFuncLog(int appId, string loginCertId, int funcId) {
            return base.Channel.zjaf_UserFuncLog(appId, loginCertId, funcId);
        }
        
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserDefSsoParaResult zjaf_GetUserSsoPara(string loginCertId) {
            return base.Channel.zjaf_GetUserSsoPara(loginCertId);
        }
        
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_GetUserFuncModule(int appId, string loginCertId, string moduleId) {
            return base.Channel.zjaf_GetUserFuncModule(appId, loginCertId, moduleId);
        }
        
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_GetFuncParaList(int funcId, int userId, string loginCertId) {
            return base.Channel.zjaf_GetFuncParaList(funcId, userId, loginCertId);
        }
        
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_GetUserList_UZ(string strBranchNo, string strUserType, int appId, string loginCertId, int funcId) {
            return base.Channel.zjaf_GetUserList_UZ(strBranchNo, strUserType, appId, loginCertId, funcId);
        }
        
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_GetUserBidInfo(int appId, string loginCertId) {
            return base.Channel.zjaf_GetUserBidInfo(appId, loginCertId);
        }
        
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_GenerateWXBatch(int appId, string loginCertId, int wxTypeId, string accountCode, string name, string sendType, System.Collections.Generic.Dictionary<string, string> keyList) {
            return base.Channel.zjaf_GenerateWXBatch(appId, loginCertId, wxTypeId, accountCode, name, sendType, keyList);
        }
        
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_GetLineUserList(int appId, string loginCertId, int lineId, string branchLevel, string branchNo) {
            return base.Channel.zjaf_GetLineUserList(appId, loginCertId, lineId, branchLevel, branchNo);
        }
        
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_IsLowerBranchUser(int appId, string loginCertId, string userCode) {
            return base.Channel.zjaf_IsLowerBranchUser(appId, loginCertId, userCode);
        }
        
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_GetLowerBranchList(int appId, string loginCertId, string branchNo) {
            return base.Channel.zjaf_GetLowerBranchList(appId, loginCertId, branchNo);
        }
        
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_GetLineDefineList(int appId, string loginCertId) {
            return base.Channel.zjaf_GetLineDefineList(appId, loginCertId);
        }
        
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_GetRankDefineList(int appId, string loginCertId, string userType) {
            return base.Channel.zjaf_GetRankDefineList(appId, loginCertId, userType);
        }
        
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_GetRankUserList(int appId, string loginCertId, string rank, string branchNo) {
            return base.Channel.zjaf_GetRankUserList(appId, loginCertId, rank, branchNo);
        }
        
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_ResetPassword(int appId, string loginCertId) {
            return base.Channel.zjaf_ResetPassword(appId, loginCertId);
        }
        
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.VerifyCodeResult zjaf_SendPartnerVerifyCode(string partnerId, string mobile, string fromBranchNo) {
            return base.Channel.zjaf_SendPartnerVerifyCode(partnerId, mobile, fromBranchNo);
        }
        
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserLoginResult zjaf_Login(int appId, string userCode, string userPassword, string clientIP) {
            return base.Channel.zjaf_Login(appId, userCode, userPassword, clientIP);
        }
        
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserLoginResult zjaf_BatchLogin(int portalAppId, int appId, string userCode, string clientIP) {
            return base.Channel.zjaf_BatchLogin(portalAppId, appId, userCode, clientIP);
        }
        
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserLoginResult zjaf_CardLogin(int appId, string cardId, string token, string tempKey, string clientIP) {
            return base.Channel.zjaf_CardLogin(appId, cardId, token, tempKey, clientIP);
        }
        
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_Logout(int appId, string loginCert) {
            return base.Channel.zjaf_Logout(appId, loginCert);
        }
        
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserMenuResult zjaf_GetUserMenuList(int appId, string loginCert) {
            return base.Channel.zjaf_GetUserMenuList(appId, loginCert);
        }
        
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserInfoResult zjaf_GetUserInfo(int appId, string loginCert) {
            return base.Channel.zjaf_GetUserInfo(appId, loginCert);
        }
        
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserInfoResult zjaf_GetInvalidUserInfo(int appId, string userCode) {
            return base.Channel.zjaf_GetInvalidUserInfo(appId, userCode);
        }
        
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserFrameDataResult zjaf_GetUserFrameData(int appId, string loginCert, string userCode, string frameType) {
            return base.Channel.zjaf_GetUserFrameData(appId, loginCert, userCode, frameType);
        }
        
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_GetUserApplication(int appId) {
            return base.Channel.zjaf_GetUserApplication(appId);
        }
        
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_GetAppInfo(int appId) {
            return base.Channel.zjaf_GetAppInfo(appId);
        }
        
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_GetFuncInfo(int funcId) {
            return base.Channel.zjaf_GetFuncInfo(funcId);
        }
        
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserAppListResult zjaf_GetUserAppList(int appId, string loginCert) {
            return base.Channel.zjaf_GetUserAppList(appId, loginCert);
        }
        
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserSSOLoginResult zjaf_SSOLogin(int userId, int rootAppId, string loginCert, int appId) {
            return base.Channel.zjaf_SSOLogin(userId, rootAppId, loginCert, appId);
        }
        
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserLoginResult zjaf_GeneralLogin(int appId, string tmpPwd) {
            return base.Channel.zjaf_GeneralLogin(appId, tmpPwd);
        }
        
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserMenuResult zjaf_GetFuncUrl(int appId, int funcId, string menuType, string loginCert) {
            return base.Channel.zjaf_GetFuncUrl(appId, funcId, menuType, loginCert);
        }
        
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserMenuResult zjaf_GetFuncId(int appId, string url, string loginCert) {
            return base.Channel.zjaf_GetFuncId(appId, url, loginCert);
        }
        
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserListResult zjaf_GetDeptUserList(int appId, string loginCert, string branchNo, int deptId) {
            return base.Channel.zjaf_GetDeptUserList(appId, loginCert, branchNo, deptId);
        }
        
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserListResult zjaf_GetPostUserList(int appId, string loginCert, string branchNo, int deptId, int postId) {
            return base.Channel.zjaf_GetPostUserList(appId, loginCert, branchNo, deptId, postId);
        }
        
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserListResult zjaf_GetDeptRankUserList(int appId, string loginCert, string branchNo, int deptId, string rank, bool includeSuper) {
            return base.Channel.zjaf_GetDeptRankUserList(appId, loginCert, branchNo, deptId, rank, includeSuper);
        }
        
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserListResult zjaf_GetAllRankUserList(int appId, string loginCert, string branchNo, string rank, bool includeSuper) {
            return base.Channel.zjaf_GetAllRankUserList(appId, loginCert, branchNo, rank, includeSuper);
        }
        
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserListResult zjaf_GetSubBranchRankUserList(int appId, string loginCert, string branchNo, string rank, bool includeSuper) {
            return base.Channel.zjaf_GetSubBranchRankUserList(appId, loginCert, branchNo, rank, includeSuper);
        }
        
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.WorkDateListResult zjaf_GetWorkDate(System.DateTime startDate, System.DateTime endDate) {
            return base.Channel.zjaf_GetWorkDate(startDate, endDate);
        }
        
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_SendSms(int appId, string loginCertId, int smsTypeId, System.Collections.Generic.Dictionary<string, string> keyList, string[] mobileList) {
            return base.Channel.zjaf_SendSms(appId, loginCertId, smsTypeId, keyList, mobileList);
        }
        
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_SendBatchSms(int appId, string loginCertId, string userCode, string content) {
            return base.Channel.zjaf_SendBatchSms(appId, loginCertId, userCode, content);
        }
        
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_SendActiveCode(int appId, string userCode, string activeType, int sendTypeId) {
            return base.Channel.zjaf_SendActiveCode(appId, userCode, activeType, sendTypeId);
        }
        
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_SendVerifyCode(int appId, string userCode, int sendTypeId) {
            return base.Channel.zjaf_SendVerifyCode(appId, userCode, sendTypeId);
        }
        
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_SendActiveCode1(int appId, string userCode, string activeType, string connectNo, int sendTypeId) {
            return base.Channel.zjaf_SendActiveCode1(appId, userCode, activeType, connectNo, sendTypeId);
        }
        
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResult zjaf_CheckActiveCode(int appId, string userCode, string activeCode, string newPwd, string extraData, string extraType) {
            return base.Channel.zjaf_CheckActiveCode(appId, userCode, activeCode, newPwd, extraData, extraType);
        }
    }
}
