#pragma warning disable 1591

namespace RalbeRen.SOLDAREXBiztalkSrv {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TowStatus", Namespace="http://www.uri.com/schema/soldarex_cad")]
    public class TowStatus : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TCNField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatusCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OwnerNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OwnerAddressField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OwnerCityField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OwnerStateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OwnerZipField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LienNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LienAddressField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LienCityField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LienStateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LienZipField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StolenField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InsuranceField;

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
        public string TCN {
            get {
                return this.TCNField;
            }
            set {
                if ((object.ReferenceEquals(this.TCNField, value) != true)) {
                    this.TCNField = value;
                    this.RaisePropertyChanged("TCN");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public string StatusCode {
            get {
                return this.StatusCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.StatusCodeField, value) != true)) {
                    this.StatusCodeField = value;
                    this.RaisePropertyChanged("StatusCode");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string OwnerName {
            get {
                return this.OwnerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.OwnerNameField, value) != true)) {
                    this.OwnerNameField = value;
                    this.RaisePropertyChanged("OwnerName");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public string OwnerAddress {
            get {
                return this.OwnerAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.OwnerAddressField, value) != true)) {
                    this.OwnerAddressField = value;
                    this.RaisePropertyChanged("OwnerAddress");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public string OwnerCity {
            get {
                return this.OwnerCityField;
            }
            set {
                if ((object.ReferenceEquals(this.OwnerCityField, value) != true)) {
                    this.OwnerCityField = value;
                    this.RaisePropertyChanged("OwnerCity");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public string OwnerState {
            get {
                return this.OwnerStateField;
            }
            set {
                if ((object.ReferenceEquals(this.OwnerStateField, value) != true)) {
                    this.OwnerStateField = value;
                    this.RaisePropertyChanged("OwnerState");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public string OwnerZip {
            get {
                return this.OwnerZipField;
            }
            set {
                if ((object.ReferenceEquals(this.OwnerZipField, value) != true)) {
                    this.OwnerZipField = value;
                    this.RaisePropertyChanged("OwnerZip");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public string LienName {
            get {
                return this.LienNameField;
            }
            set {
                if ((object.ReferenceEquals(this.LienNameField, value) != true)) {
                    this.LienNameField = value;
                    this.RaisePropertyChanged("LienName");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public string LienAddress {
            get {
                return this.LienAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.LienAddressField, value) != true)) {
                    this.LienAddressField = value;
                    this.RaisePropertyChanged("LienAddress");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public string LienCity {
            get {
                return this.LienCityField;
            }
            set {
                if ((object.ReferenceEquals(this.LienCityField, value) != true)) {
                    this.LienCityField = value;
                    this.RaisePropertyChanged("LienCity");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public string LienState {
            get {
                return this.LienStateField;
            }
            set {
                if ((object.ReferenceEquals(this.LienStateField, value) != true)) {
                    this.LienStateField = value;
                    this.RaisePropertyChanged("LienState");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public string LienZip {
            get {
                return this.LienZipField;
            }
            set {
                if ((object.ReferenceEquals(this.LienZipField, value) != true)) {
                    this.LienZipField = value;
                    this.RaisePropertyChanged("LienZip");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public string Stolen {
            get {
                return this.StolenField;
            }
            set {
                if ((object.ReferenceEquals(this.StolenField, value) != true)) {
                    this.StolenField = value;
                    this.RaisePropertyChanged("Stolen");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=13)]
        public string Insurance {
            get {
                return this.InsuranceField;
            }
            set {
                if ((object.ReferenceEquals(this.InsuranceField, value) != true)) {
                    this.InsuranceField = value;
                    this.RaisePropertyChanged("Insurance");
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class DLMSWCFServiceClient : System.ServiceModel.ClientBase<IDLMSWCFService>, IDLMSWCFService {
        
        public DLMSWCFServiceClient() {
        }
        
        public DLMSWCFServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public DLMSWCFServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DLMSWCFServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DLMSWCFServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public int AcceptSOLDAREXRequest(RalbeRen.SOLDAREXBiztalkSrv.SOLDAREXRequest Request) {
            return base.Channel.AcceptSOLDAREXRequest(Request);
        }
        
        public System.Threading.Tasks.Task<int> AcceptSOLDAREXRequestAsync(RalbeRen.SOLDAREXBiztalkSrv.SOLDAREXRequest Request) {
            return base.Channel.AcceptSOLDAREXRequestAsync(Request);
        }
    }
}
#pragma warning restore 1591
