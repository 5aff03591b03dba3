[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(ConfigurationName="vidcards1.vidcards")]
public interface vidcards {
    
    [System.ServiceModel.OperationContractAttribute(Action="vidcards/LogInvalidCard", ReplyAction="vidcards/LogInvalidCardResponse")]
    void LogInvalidCard(string VideoManufacturer, string HardwareModel, string VideoDriverName, string VideoVersion, string OSVersion, string edrawingsVersion);
    
    [System.ServiceModel.OperationContractAttribute(Action="vidcards/GetTestedDriversForVideoCard", ReplyAction="vidcards/GetTestedDriversForVideoCardResponse")]
    string GetTestedDriversForVideoCard(string fVendor, string fCard, string fOS, string fSWVersion);
    
    [System.ServiceModel.OperationContractAttribute(Action="vidcards/GetGCInfoToXML", ReplyAction="vidcards/GetGCInfoToXMLResponse")]
    string GetGCInfoToXML();
    
    [System.ServiceModel.OperationContractAttribute(Action="vidcards/isSupportedVideoCard", ReplyAction="vidcards/isSupportedVideoCardResponse")]
    bool isSupportedVideoCard(string fVendor, string fCard);
    
    [System.ServiceModel.OperationContractAttribute(Action="vidcards/GetDriverInfo", ReplyAction="vidcards/GetDriverInfoResponse")]
    string GetDriverInfo(string fVendor, string fCard, string fDriver, string fOS, string fSWVersion);
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
public interface vidcardsChannel : vidcards, System.ServiceModel.IClientChannel {
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
public partial class vidcardsClient : System.ServiceModel.ClientBase<vidcards>, vidcards {
    
    public vidcardsClient() {
    }
    
    public vidcardsClient(string endpointConfigurationName) : 
            base(endpointConfigurationName) {
    }
    
    public vidcardsClient(string endpointConfigurationName, string remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public vidcardsClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public vidcardsClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress) {
    }
    
    public void LogInvalidCard(string VideoManufacturer, string HardwareModel, string VideoDriverName, string VideoVersion, string OSVersion, string edrawingsVersion) {
        base.Channel.LogInvalidCard(VideoManufacturer, HardwareModel, VideoDriverName, VideoVersion, OSVersion, edrawingsVersion);
    }
    
    public string GetTestedDriversForVideoCard(string fVendor, string fCard, string fOS, string fSWVersion) {
        return base.Channel.GetTestedDriversForVideoCard(fVendor, fCard, fOS, fSWVersion);
    }
    
    public string GetGCInfoToXML() {
        return base.Channel.GetGCInfoToXML();
    }
    
    public bool isSupportedVideoCard(string fVendor, string fCard) {
        return base.Channel.isSupportedVideoCard(fVendor, fCard);
    }
    
    public string GetDriverInfo(string fVendor, string fCard, string fDriver, string fOS, string fSWVersion) {
        return base.Channel.GetDriverInfo(fVendor, fCard, fDriver, fOS, fSWVersion);
    }
}
