namespace Mimetia.WebFrame.DataQuery.Model.AppFrameService {
    
    [System.Runtime.Serialization.DataContractAttribute(Name="AnyData", Namespace="http://schemas.datacontract.org/2004/07/Mimetia.AppFrame.Contract")]
    public class AnyData {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceData", Namespace="http://schemas.datacontract.org/2004/07/Mimetia.AppFrame.Contract")]
    public class ServiceData {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="UserAppData", Namespace="http://schemas.datacontract.org/2004/07/Mimetia.AppFrame.Contract")]
    public class UserAppData {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="UserData", Namespace="http://schemas.datacontract.org/2004/07/Mimetia.AppFrame.Contract")]
    public class UserData {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="MenuItem", Namespace="http://schemas.datacontract.org/2004/07/Mimetia.AppFrame.Contract")]
    public class MenuItem {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="UserFrameData", Namespace="http://schemas.datacontract.org/2004/07/Mimetia.AppFrame.Contract")]
    public class UserFrameData {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VerifyCodeResult", Namespace="http://schemas.datacontract.org/2004/07/Mimetia.AppFrame.Contract")]
    [System.SerializableAttribute()]
    public class VerifyCodeResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Mimetia.WebFrame.DataQuery.Model.AppFrameService.VerifyCodeData DataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MessageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResultType ResultTypeField;
        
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
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.VerifyCodeData Data {
            get {
                return this.DataField;
            }
            set {
                if ((object.ReferenceEquals(this.DataField, value) != true)) {
                    this.DataField = value;
                    this.RaisePropertyChanged("Data");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                if ((object.ReferenceEquals(this.MessageField, value) != true)) {
                    this.MessageField = value;
                    this.RaisePropertyChanged("Message");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResultType ResultType {
            get {
                return this.ResultTypeField;
            }
            set {
                if ((this.ResultTypeField.Equals(value) != true)) {
                    this.ResultTypeField = value;
                    this.RaisePropertyChanged("ResultType");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VerifyCodeData", Namespace="http://schemas.datacontract.org/2004/07/Mimetia.AppFrame.Contract")]
    [System.SerializableAttribute()]
    public class VerifyCodeData : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ExpireTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ValidCodeField;
        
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
        public int ExpireTime {
            get {
                return this.ExpireTimeField;
            }
            set {
                if ((this.ExpireTimeField.Equals(value) != true)) {
                    this.ExpireTimeField = value;
                    this.RaisePropertyChanged("ExpireTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ValidCode {
            get {
                return this.ValidCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ValidCodeField, value) != true)) {
                    this.ValidCodeField = value;
                    this.RaisePropertyChanged("ValidCode");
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
    
    [System.Runtime.Serialization.DataContractAttribute(Name="LoginCertData", Namespace="http://schemas.datacontract.org/2004/07/Mimetia.AppFrame.Contract")]
    public class LoginCertData {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="UserDefSsoParaResult", Namespace="http://schemas.datacontract.org/2004/07/Mimetia.AppFrame.Contract")]
    public class UserDefSsoParaResult {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="UserDefSsoParaData", Namespace="http://schemas.datacontract.org/2004/07/Mimetia.AppFrame.Contract")]
    public class UserDefSsoParaData {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="UserAppListResult", Namespace="http://schemas.datacontract.org/2004/07/Mimetia.AppFrame.Contract")]
    public class UserAppListResult {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="UserAppListData", Namespace="http://schemas.datacontract.org/2004/07/Mimetia.AppFrame.Contract")]
    public class UserAppListData {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="UserInfoResult", Namespace="http://schemas.datacontract.org/2004/07/Mimetia.AppFrame.Contract")]
    public class UserInfoResult {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="UserInfoData", Namespace="http://schemas.datacontract.org/2004/07/Mimetia.AppFrame.Contract")]
    public class UserInfoData {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="UserInfoDetailData", Namespace="http://schemas.datacontract.org/2004/07/Mimetia.AppFrame.Contract")]
    public class UserInfoDetailData {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="UserListResult", Namespace="http://schemas.datacontract.org/2004/07/Mimetia.AppFrame.Contract")]
    public class UserListResult {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="UserListData", Namespace="http://schemas.datacontract.org/2004/07/Mimetia.AppFrame.Contract")]
    public class UserListData {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="UserMenuResult", Namespace="http://schemas.datacontract.org/2004/07/Mimetia.AppFrame.Contract")]
    public class UserMenuResult {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="UserMenuData", Namespace="http://schemas.datacontract.org/2004/07/Mimetia.AppFrame.Contract")]
    public class UserMenuData {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="UserSSOLoginResult", Namespace="http://schemas.datacontract.org/2004/07/Mimetia.AppFrame.Contract")]
    public class UserSSOLoginResult {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="UserSSOLoginData", Namespace="http://schemas.datacontract.org/2004/07/Mimetia.AppFrame.Contract")]
    public class UserSSOLoginData {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="TempPwdData", Namespace="http://schemas.datacontract.org/2004/07/Mimetia.AppFrame.Contract")]
    public class TempPwdData {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="WorkDateListResult", Namespace="http://schemas.datacontract.org/2004/07/Mimetia.AppFrame.Contract")]
    public class WorkDateListResult {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="UserFrameDataResult", Namespace="http://schemas.datacontract.org/2004/07/Mimetia.AppFrame.Contract")]
    public class UserFrameDataResult {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="UserFrameDataDetail", Namespace="http://schemas.datacontract.org/2004/07/Mimetia.AppFrame.Contract")]
    public class UserFrameDataDetail {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="UserLoginResult", Namespace="http://schemas.datacontract.org/2004/07/Mimetia.AppFrame.Contract")]
    public class UserLoginResult {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="UserLoginData", Namespace="http://schemas.datacontract.org/2004/07/Mimetia.AppFrame.Contract")]
    public class UserLoginData {
    }
}
