namespace Mimetia.AppFrame.Web.Utility.ServiceReference1 {
    using System.Runtime.Serialization;
    using System;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserDefSsoParaData", Namespace="http://schemas.datacontract.org/2004/07/Mimetia.AppFrame.Contract")]
    [System.SerializableAttribute()]
    public class UserDefSsoParaData : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActionUrlField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LoginUrlField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<object, object> ParaDataField;
        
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
        public string ActionUrl {
            get {
                return this.ActionUrlField;
            }
            set {
                if ((object.ReferenceEquals(this.ActionUrlField, value) != true)) {
                    this.ActionUrlField = value;
                    this.RaisePropertyChanged("ActionUrl");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LoginUrl {
            get {
                return this.LoginUrlField;
            }
            set {
                if ((object.ReferenceEquals(this.LoginUrlField, value) != true)) {
                    this.LoginUrlField = value;
                    this.RaisePropertyChanged("LoginUrl");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<object, object> ParaData {
            get {
                return this.ParaDataField;
            }
            set {
                if ((object.ReferenceEquals(this.ParaDataField, value) != true)) {
                    this.ParaDataField = value;
                    this.RaisePropertyChanged("ParaData");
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceReference1.IAppFrameService")]
    public interface IAppFrameService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_Login", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_LoginResponse")]
        Mimetia.AppFrame.Web.Utility.ServiceReference1.UserLoginResult zjaf_Login(int appId, string userCode, string userPassword, string clientIP);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_Logout", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_LogoutResponse")]
        Mimetia.AppFrame.Web.Utility.ServiceReference1.ServiceResult zjaf_Logout(int appId, string loginCert);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_GetUserMenuList", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_GetUserMenuListResponse")]
        Mimetia.AppFrame.Web.Utility.ServiceReference1.UserMenuResult zjaf_GetUserMenuList(int appId, string loginCert);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_GetUserInfo", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_GetUserInfoResponse")]
        Mimetia.AppFrame.Web.Utility.ServiceReference1.UserInfoResult zjaf_GetUserInfo(int appId, string loginCert);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_GetInvalidUserInfo", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_GetInvalidUserInfoResponse")]
        Mimetia.AppFrame.Web.Utility.ServiceReference1.UserInfoResult zjaf_GetInvalidUserInfo(int appId, string userCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_GetUserFrameData", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_GetUserFrameDataResponse")]
        Mimetia.AppFrame.Web.Utility.ServiceReference1.UserFrameDataResult zjaf_GetUserFrameData(int appId, string loginCert, string userCode, string frameType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_GetUserApplication", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_GetUserApplicationResponse")]
        Mimetia.AppFrame.Web.Utility.ServiceReference1.ServiceResult zjaf_GetUserApplication(int appId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_GetAppInfo", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_GetAppInfoResponse")]
        Mimetia.AppFrame.Web.Utility.ServiceReference1.ServiceResult zjaf_GetAppInfo(int appId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_GetUserAppList", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_GetUserAppListResponse")]
        Mimetia.AppFrame.Web.Utility.ServiceReference1.UserAppListResult zjaf_GetUserAppList(int appId, string loginCert);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_SSOLogin", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_SSOLoginResponse")]
        Mimetia.AppFrame.Web.Utility.ServiceReference1.UserSSOLoginResult zjaf_SSOLogin(int userId, int rootAppId, string loginCert, int appId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_GeneralLogin", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_GeneralLoginResponse")]
        Mimetia.AppFrame.Web.Utility.ServiceReference1.UserLoginResult zjaf_GeneralLogin(int appId, string tmpPwd);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_GetFuncUrl", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_GetFuncUrlResponse")]
        Mimetia.AppFrame.Web.Utility.ServiceReference1.UserMenuResult zjaf_GetFuncUrl(int appId, int funcId, string menuType, string loginCert);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_GetFuncId", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_GetFuncIdResponse")]
        Mimetia.AppFrame.Web.Utility.ServiceReference1.UserMenuResult zjaf_GetFuncId(int appId, string url, string loginCert);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_SendSms", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_SendSmsResponse")]
        Mimetia.AppFrame.Web.Utility.ServiceReference1.ServiceResult zjaf_SendSms(int appId, string loginCertId, int smsTypeId, string content, string[] mobileList);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_SendGroupSms", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_SendGroupSmsResponse")]
        Mimetia.AppFrame.Web.Utility.ServiceReference1.ServiceResult zjaf_SendGroupSms(int appId, string loginCertId, int smsTypeId, string content, string groupName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_SendActiveCode", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_SendActiveCodeResponse")]
        Mimetia.AppFrame.Web.Utility.ServiceReference1.ServiceResult zjaf_SendActiveCode(int appId, string userCode, string activeType, int sendTypeId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_SendActiveCode1", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_SendActiveCode1Response")]
        Mimetia.AppFrame.Web.Utility.ServiceReference1.ServiceResult zjaf_SendActiveCode1(int appId, string userCode, string activeType, string connectNo, int sendTypeId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_CheckActiveCode", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_CheckActiveCodeResponse")]
        Mimetia.AppFrame.Web.Utility.ServiceReference1.ServiceResult zjaf_CheckActiveCode(int appId, string userCode, string activeCode, string newPwd, string extraData, string extraType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_CheckActiveCode1", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_CheckActiveCode1Response")]
        Mimetia.AppFrame.Web.Utility.ServiceReference1.ServiceResult zjaf_CheckActiveCode1(int appId, string userCode, string activeCode, string newPwd, string connectNo, string activeType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_CheckActiveCodeForLossPwd", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_CheckActiveCodeForLossPwdResponse")]
        Mimetia.AppFrame.Web.Utility.ServiceReference1.ServiceResult zjaf_CheckActiveCodeForLossPwd(int appId, string userCode, string activeCode, string newPwd);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_UserFuncLog", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_UserFuncLogResponse")]
        Mimetia.AppFrame.Web.Utility.ServiceReference1.ServiceResult zjaf_UserFuncLog(int appId, string loginCertId, int funcId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_GetUserSsoPara", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_GetUserSsoParaResponse")]
        Mimetia.AppFrame.Web.Utility.ServiceReference1.UserDefSsoParaResult zjaf_GetUserSsoPara(string loginCertId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_GetUserFuncModule", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_GetUserFuncModuleResponse")]
        Mimetia.AppFrame.Web.Utility.ServiceReference1.ServiceResult zjaf_GetUserFuncModule(int appId, string loginCertId, string moduleId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppFrameService/zjaf_GetFuncParaList", ReplyAction="http://tempuri.org/IAppFrameService/zjaf_GetFuncParaListResponse")]
        Mimetia.AppFrame.Web.Utility.ServiceReference1.ServiceResult zjaf_GetFuncParaList(int funcId, int userId, string loginCertId);
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AppFrameServiceClient : System.ServiceModel.ClientBase<Mimetia.AppFrame.Web.Utility.ServiceReference1.IAppFrameService>, Mimetia.AppFrame.Web.Utility.ServiceReference1.IAppFrameService {
        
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
        
        public Mimetia.AppFrame.Web.Utility.ServiceReference1.UserLoginResult zjaf_Login(int appId, string userCode, string userPassword, string clientIP) {
            return base.Channel.zjaf_Login(appId, userCode, userPassword, clientIP);
        }
        
        public Mimetia.AppFrame.Web.Utility.ServiceReference1.ServiceResult zjaf_Logout(int appId, string loginCert) {
            return base.Channel.zjaf_Logout(appId, loginCert);
        }
        
        public Mimetia.AppFrame.Web.Utility.ServiceReference1.UserMenuResult zjaf_GetUserMenuList(int appId, string loginCert) {
            return base.Channel.zjaf_GetUserMenuList(appId, loginCert);
        }
        
        public Mimetia.AppFrame.Web.Utility.ServiceReference1.UserInfoResult zjaf_GetUserInfo(int appId, string loginCert) {
            return base.Channel.zjaf_GetUserInfo(appId, loginCert);
        }
        
        public Mimetia.AppFrame.Web.Utility.ServiceReference1.UserInfoResult zjaf_GetInvalidUserInfo(int appId, string userCode) {
            return base.Channel.zjaf_GetInvalidUserInfo(appId, userCode);
        }
        
        public Mimetia.AppFrame.Web.Utility.ServiceReference1.UserFrameDataResult zjaf_GetUserFrameData(int appId, string loginCert, string userCode, string frameType) {
            return base.Channel.zjaf_GetUserFrameData(appId, loginCert, userCode, frameType);
        }
        
        public Mimetia.AppFrame.Web.Utility.ServiceReference1.ServiceResult zjaf_GetUserApplication(int appId) {
            return base.Channel.zjaf_GetUserApplication(appId);
        }
        
        public Mimetia.AppFrame.Web.Utility.ServiceReference1.ServiceResult zjaf_GetAppInfo(int appId) {
            return base.Channel.zjaf_GetAppInfo(appId);
        }
        
        public Mimetia.AppFrame.Web.Utility.ServiceReference1.UserAppListResult zjaf_GetUserAppList(int appId, string loginCert) {
            return base.Channel.zjaf_GetUserAppList(appId, loginCert);
        }
        
        public Mimetia.AppFrame.Web.Utility.ServiceReference1.UserSSOLoginResult zjaf_SSOLogin(int userId, int rootAppId, string loginCert, int appId) {
            return base.Channel.zjaf_SSOLogin(userId, rootAppId, loginCert, appId);
        }
        
        public Mimetia.AppFrame.Web.Utility.ServiceReference1.UserLoginResult zjaf_GeneralLogin(int appId, string tmpPwd) {
            return base.Channel.zjaf_GeneralLogin(appId, tmpPwd);
        }
        
        public Mimetia.AppFrame.Web.Utility.ServiceReference1.UserMenuResult zjaf_GetFuncUrl(int appId, int funcId, string menuType, string loginCert) {
            return base.Channel.zjaf_GetFuncUrl(appId, funcId, menuType, loginCert);
        }
        
        public Mimetia.AppFrame.Web.Utility.ServiceReference1.UserMenuResult zjaf_GetFuncId(int appId, string url, string loginCert) {
            return base.Channel.zjaf_GetFuncId(appId, url, loginCert);
        }
        
        public Mimetia.AppFrame.Web.Utility.ServiceReference1.ServiceResult zjaf_SendSms(int appId, string loginCertId, int smsTypeId, string content, string[] mobileList) {
            return base.Channel.zjaf_SendSms(appId, loginCertId, smsTypeId, content, mobileList);
        }
        
        public Mimetia.AppFrame.Web.Utility.ServiceReference1.ServiceResult zjaf_SendGroupSms(int appId, string loginCertId, int smsTypeId, string content, string groupName) {
            return base.Channel.zjaf_SendGroupSms(appId, loginCertId, smsTypeId, content, groupName);
        }
        
        public Mimetia.AppFrame.Web.Utility.ServiceReference1.ServiceResult zjaf_SendActiveCode(int appId, string userCode, string activeType, int sendTypeId) {
            return base.Channel.zjaf_SendActiveCode(appId, userCode, activeType, sendTypeId);
        }
        
        public Mimetia.AppFrame.Web.Utility.ServiceReference1.ServiceResult zjaf_SendActiveCode1(int appId, string userCode, string activeType, string connectNo, int sendTypeId) {
            return base.Channel.zjaf_SendActiveCode1(appId, userCode, activeType, connectNo, sendTypeId);
        }
        
        public Mimetia.AppFrame.Web.Utility.ServiceReference1.ServiceResult zjaf_CheckActiveCode(int appId, string userCode, string activeCode, string newPwd, string extraData, string extraType) {
            return base.Channel.zjaf_CheckActiveCode(appId, userCode, activeCode, newPwd, extraData, extraType);
        }
        
        public Mimetia.AppFrame.Web.Utility.ServiceReference1.ServiceResult zjaf_CheckActiveCode1(int appId, string userCode, string activeCode, string newPwd, string connectNo, string activeType) {
            return base.Channel.zjaf_CheckActiveCode1(appId, userCode, activeCode, newPwd, connectNo, activeType);
        }
        
        public Mimetia.AppFrame.Web.Utility.ServiceReference1.ServiceResult zjaf_CheckActiveCodeForLossPwd(int appId, string userCode, string activeCode, string newPwd) {
            return base.Channel.zjaf_CheckActiveCodeForLossPwd(appId, userCode, activeCode, newPwd);
        }
        
        public Mimetia.AppFrame.Web.Utility.ServiceReference1.ServiceResult zjaf_UserFuncLog(int appId, string loginCertId, int funcId) {
            return base.Channel.zjaf_UserFuncLog(appId, loginCertId, funcId);
        }
        
        public Mimetia.AppFrame.Web.Utility.ServiceReference1.UserDefSsoParaResult zjaf_GetUserSsoPara(string loginCertId) {
            return base.Channel.zjaf_GetUserSsoPara(loginCertId);
        }
        
        public Mimetia.AppFrame.Web.Utility.ServiceReference1.ServiceResult zjaf_GetUserFuncModule(int appId, string loginCertId, string moduleId) {
            return base.Channel.zjaf_GetUserFuncModule(appId, loginCertId, moduleId);
        }
        
        public Mimetia.AppFrame.Web.Utility.ServiceReference1.ServiceResult zjaf_GetFuncParaList(int funcId, int userId, string loginCertId) {
            return base.Channel.zjaf_GetFuncParaList(funcId, userId, loginCertId);
        }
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
}
