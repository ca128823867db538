namespace Mimetia.WebFrame.DataQuery.Model.AppFrameService {
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceResult", Namespace="http://schemas.datacontract.org/2004/07/Mimetia.AppFrame.Contract")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(string[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserAppData[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.DateTime[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResultType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Mimetia.WebFrame.DataQuery.Model.AppFrameService.MenuItemType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserData[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Mimetia.WebFrame.DataQuery.Model.AppFrameService.MenuItem[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserFrameData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Mimetia.WebFrame.DataQuery.Model.AppFrameService.AnyData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<object, object>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Mimetia.WebFrame.DataQuery.Model.AppFrameService.VerifyCodeResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Mimetia.WebFrame.DataQuery.Model.AppFrameService.VerifyCodeData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Mimetia.WebFrame.DataQuery.Model.AppFrameService.MenuItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Mimetia.WebFrame.DataQuery.Model.AppFrameService.LoginCertData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserDefSsoParaResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserDefSsoParaData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserAppData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserAppListResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserAppListData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserInfoResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserInfoData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserInfoDetailData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserListResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserListData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserMenuResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserMenuData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserSSOLoginResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserSSOLoginData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Mimetia.WebFrame.DataQuery.Model.AppFrameService.TempPwdData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Mimetia.WebFrame.DataQuery.Model.AppFrameService.WorkDateListResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Mimetia.WebFrame.DataQuery.Model.AppFrameService.WorkDateListData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserFrameDataResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserFrameDataDetail))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserLoginResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Mimetia.WebFrame.DataQuery.Model.AppFrameService.UserLoginData))]
    public class ServiceResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Mimetia.WebFrame.DataQuery.Model.AppFrameService.AnyData AnyOtherDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceData DataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DebugMessageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MessageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] OutListField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceResultType ResultTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private object ServiceDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StringDataField;
        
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
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.AnyData AnyOtherData {
            get {
                return this.AnyOtherDataField;
            }
            set {
                if ((object.ReferenceEquals(this.AnyOtherDataField, value) != true)) {
                    this.AnyOtherDataField = value;
                    this.RaisePropertyChanged("AnyOtherData");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Mimetia.WebFrame.DataQuery.Model.AppFrameService.ServiceData Data {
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
        public string DebugMessage {
            get {
                return this.DebugMessageField;
            }
            set {
                if ((object.ReferenceEquals(this.DebugMessageField, value) != true)) {
                    this.DebugMessageField = value;
                    this.RaisePropertyChanged("DebugMessage");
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
        public string[] OutList {
            get {
                return this.OutListField;
            }
            set {
                if ((object.ReferenceEquals(this.OutListField, value) != true)) {
                    this.OutListField = value;
                    this.RaisePropertyChanged("OutList");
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public object ServiceData {
            get {
                return this.ServiceDataField;
            }
            set {
                if ((object.ReferenceEquals(this.ServiceDataField, value) != true)) {
                    this.ServiceDataField = value;
                    this.RaisePropertyChanged("ServiceData");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StringData {
            get {
                return this.StringDataField;
            }
            set {
                if ((object.ReferenceEquals(this.StringDataField, value) != true)) {
                    this.StringDataField = value;
                    this.RaisePropertyChanged("StringData");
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
