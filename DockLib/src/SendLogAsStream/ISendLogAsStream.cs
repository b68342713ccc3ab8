namespace DockLib.SendLogAsStream {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://services.calvora.com/sendlogenterprise/", ConfigurationName="SendLogAsStream.ISendLogAsStream")]
    public interface ISendLogAsStream {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://services.calvora.com/sendlogenterprise/ISendLogAsStream/SendLogsAs" +
            "Stream")]
        void SendLogsAsStream(DockLib.SendLogAsStream.SendLogModel request);
    }
}
