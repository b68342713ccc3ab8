namespace DockLib.MapDataService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OS", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Model" +
        "s")]
    public enum OS : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Mac = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Windows = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
    }

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(Namespace="http://services.calvora.com/enterprise/", ConfigurationName="MapDataService.IMapDataService")]
public interface IMapDataService {
    
    [System.ServiceModel.OperationContractAttribute(Action="http://services.calvora.com/enterprise/IMapDataService/HelloBrisanix", ReplyAction="http://services.calvora.com/enterprise/IMapDataService/HelloBrisanixResponse")]
    string HelloBrisanix();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://services.calvora.com/enterprise/IMapDataService/GetActivationCode", ReplyAction="http://services.calvora.com/enterprise/IMapDataService/GetActivationCodeRespons" +
        "e")]
    ActivateResponse GetActivationCode(ActivateRequest activateRequest);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://services.calvora.com/enterprise/IMapDataService/ActivateMapDownload", ReplyAction="http://services.calvora.com/enterprise/IMapDataService/ActivateMapDownloadResp" +
        "onse")]
    ActivateResponse ActivateMapDownload(ActivateRequest activateRequest);
}
}
