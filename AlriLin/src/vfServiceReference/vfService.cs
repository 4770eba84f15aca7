namespace AlriLin.vfServiceReference {
    using System.Runtime.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="VerificationInfo", Namespace="http://schemas.datacontract.org/2004/07/WSServiceLibrary")]
    public class VerificationInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string checkInfoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string serMsgField;
        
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
        public string checkInfo {
            get {
                return this.checkInfoField;
            }
            set {
                if ((object.ReferenceEquals(this.checkInfoField, value) != true)) {
                    this.checkInfoField = value;
                    this.RaisePropertyChanged("checkInfo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string serMsg {
            get {
                return this.serMsgField;
            }
            set {
                if ((object.ReferenceEquals(this.serMsgField, value) != true)) {
                    this.serMsgField = value;
                    this.RaisePropertyChanged("serMsg");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DrateNorServiceClient : System.ServiceModel.ClientBase<AlriLin.vfServiceReference.IDrateNorService>, AlriLin.vfServiceReference.IDrateNorService {
        
        public DrateNorServiceClient() {
        }
        
        public DrateNorServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public DrateNorServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DrateNorServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DrateNorServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public AlriLin.vfServiceReference.VerificationInfo checkVerificationInfo(string v1, string v2, string v3) {
            return base.Channel.checkVerificationInfo(v1, v2, v3);
        }
        
        public string returnVerificationInfo(string v1, string v2, string v3) {
            return base.Channel.returnVerificationInfo(v1, v2, v3);
        }
    }
}
