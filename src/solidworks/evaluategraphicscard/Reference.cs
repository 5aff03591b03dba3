namespace solidworks.evaluategraphicscard {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GraphicsCardInfoRequest", Namespace="http://schemas.datacontract.org/2004/07/SolidWorks.EvaluateGraphicsCard.ServiceCo" +
        "ntracts")]
    public partial class GraphicsCardInfoRequest : object, System.Runtime.Serialization.IExtensibleDataObject {
        private string DxSupportVersionField;
        private int graphicsmemoryField;
        private string localTimeField;
        private string osVersionField;
        private string osVersionMajorField;
        private string videoCardField;
        private string videoCardManufacturerField;
        private string videoDriverDateGmtField;
        private string videoDriverDateLocalField;
        private string videoDriverNameField;
        private string videoDriverVersionField;
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string DxSupportVersion {
            get {
                return this.DxSupportVersionField;
            }
            set {
                this.DxSupportVersionField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int graphicsmemory {
            get {
                return this.graphicsmemoryField;
            }
            set {
                this.graphicsmemoryField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string localTime {
            get {
                return this.localTimeField;
            }
            set {
                this.localTimeField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string osVersion {
            get {
                return this.osVersionField;
            }
            set {
                this.osVersionField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string osVersionMajor {
            get {
                return this.osVersionMajorField;
            }
            set {
                this.osVersionMajorField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string videoCard {
            get {
                return this.videoCardField;
            }
            set {
                this.videoCardField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string videoCardManufacturer {
            get {
                return this.videoCardManufacturerField;
            }
            set {
                this.videoCardManufacturerField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string videoDriverDateGmt {
            get {
                return this.videoDriverDateGmtField;
            }
            set {
                this.videoDriverDateGmtField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string videoDriverDateLocal {
            get {
                return this.videoDriverDateLocalField;
            }
            set {
                this.videoDriverDateLocalField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string videoDriverName {
            get {
                return this.videoDriverNameField;
            }
            set {
                this.videoDriverNameField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string videoDriverVersion {
            get {
                return this.videoDriverVersionField;
            }
            set {
                this.videoDriverVersionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EvaluatorResponse", Namespace="http://schemas.datacontract.org/2004/07/SolidWorks.EvaluateGraphicsCard.ServiceCo" +
        "ntracts")]
    public partial class EvaluatorResponse : object, System.Runtime.Serialization.IExtensibleDataObject {
        private string EdrawingsErrMsgField;
        private int EdrawingsRecommendUpdateField;
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string EdrawingsErrMsg {
            get {
                return this.EdrawingsErrMsgField;
            }
            set {
                this.EdrawingsErrMsgField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int EdrawingsRecommendUpdate {
            get {
                return this.EdrawingsRecommendUpdateField;
            }
            set {
                this.EdrawingsRecommendUpdateField = value;
            }
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(ConfigurationName="IEvaluateGraphicsCard", SessionMode=System.ServiceModel.SessionMode.Required)]
public interface IEvaluateGraphicsCard {
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEvaluateGraphicsCard/EvaluateGraphicsCardForEDrawings", ReplyAction="http://tempuri.org/IEvaluateGraphicsCard/EvaluateGraphicsCardForEDrawingsRespo" +
        "nse", IsInitiating=true, IsTerminating=false)]
    [System.ServiceModel.FaultContractAttribute(typeof(solidworks.evaluategraphicscard.ServiceFault), Action="http://tempuri.org/IEvaluateGraphicsCard/EvaluateGraphicsCardForEDrawingsServiceF" +
        "aultFault", Name="ServiceFault", Namespace="http://schemas.datacontract.org/2004/07/SolidWorks.EvaluateGraphicsCard.ServiceCo" +
        "ntracts")]
    [System.ServiceModel.FaultContractAttribute(typeof(solidworks.evaluategraphicscard.CommunicationFault), Action="http://tempuri.org/IEvaluateGraphicsCard/EvaluateGraphicsCardForEDrawingsCommunica" +
        "tionFaultFault", Name="CommunicationFault", Namespace="http://schemas.datacontract.org/2004/07/SolidWorks.EvaluateGraphicsCard.ServiceCo" +
        "ntracts")]
    solidworks.evaluategraphicscard.EvaluatorResponse EvaluateGraphicsCardForEDrawings(solidworks.evaluategraphicscard.GraphicsCardInfoRequest requestInfo, int edrawingsVersion);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEvaluateGraphicsCard/EDrawingsInvalidCardCount", ReplyAction="http://tempuri.org/IEvaluateGraphicsCard/EDrawingsInvalidCardCountResponse", IsInitiating=false, IsTerminating=false)]
    [System.ServiceModel.FaultContractAttribute(typeof(solidworks.evaluategraphicscard.ServiceFault), Action="http://tempuri.org/IEvaluateGraphicsCard/EDrawingsInvalidCardCountServiceFaultFaul" +
        "t", Name="ServiceFault", Namespace="http://schemas.datacontract.org/2004/07/SolidWorks.EvaluateGraphicsCard.ServiceCo" +
        "ntracts")]
    [System.ServiceModel.FaultContractAttribute(typeof(solidworks.evaluategraphicscard.CommunicationFault), Action="http://tempuri.org/IEvaluateGraphicsCard/EDrawingsInvalidCardCountCommunicatio" +
        "nFaultFault", Name="CommunicationFault", Namespace="http://schemas.datacontract.org/2004/07/SolidWorks.EvaluateGraphicsCard.ServiceCo" +
        "ntracts")]
    decimal EDrawingsInvalidCardCount(solidworks.evaluategraphicscard.GraphicsCardInfoRequest invalidCard, int edrawingsVersion);
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
public interface IEvaluateGraphicsCardChannel : IEvaluateGraphicsCard, System.ServiceModel.IClientChannel {
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
public partial class EvaluateGraphicsCardClient : System.ServiceModel.ClientBase<IEvaluateGraphicsCard>, IEvaluateGraphicsCard {
    
    public EvaluateGraphicsCardClient() {
    }
    
    public EvaluateGraphicsCardClient(string endpointConfigurationName) : 
            base(endpointConfigurationName) {
    }
    
    public EvaluateGraphicsCardClient(string endpointConfigurationName, string remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public EvaluateGraphicsCardClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public EvaluateGraphicsCardClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress) {
    }
    
    public solidworks.evaluategraphicscard.EvaluatorResponse EvaluateGraphicsCardForEDrawings(solidworks.evaluategraphicscard.GraphicsCardInfoRequest requestInfo, int edrawingsVersion) {
        return base.Channel.EvaluateGraphicsCardForEDrawings(requestInfo, edrawingsVersion);
    }
    
    public decimal EDrawingsInvalidCardCount(solidworks.evaluategraphicscard.GraphicsCardInfoRequest invalidCard, int edrawingsVersion) {
        return base.Channel.EDrawingsInvalidCardCount(invalidCard, edrawingsVersion);
    }
}
