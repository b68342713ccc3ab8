namespace DockLib.SendLogAsStream {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SendLogModel", WrapperNamespace="http://services.calvora.com/sendlogenterprise/", IsWrapped=true)]
    public class SendLogModel {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.calvora.com/sendlogenterprise/", Order=0)]
        public System.IO.Stream Data;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://services.calvora.com/sendlogenterprise/")]
        public string Comments;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://services.calvora.com/sendlogenterprise/")]
        public string FileName;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://services.calvora.com/sendlogenterprise/")]
        public string LinkToFile;


        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://services.calvora.com/sendlogenterprise/")]
        public string SerialNumber;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://services.calvora.com/sendlogenterprise/")]
        public string USN;
        
        public SendLogModel() {
        }
        
        public SendLogModel(string Comments, 
                string FileName, string LinkToFile, string SerialNumber, string USN, System.IO.Stream Data) {
            this.Comments = Comments;
            this.FileName = FileName;
            this.LinkToFile = LinkToFile;
            this.SerialNumber = SerialNumber;
            this.USN = USN;
            this.Data = Data;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SendLogAsStreamClient : System.ServiceModel.ClientBase<ISendLogAsStream>, ISendLogAsStream {
        
        public SendLogAsStreamClient() {
        }
        
        public SendLogAsStreamClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SendLogAsStreamClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SendLogAsStreamClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public SendLogAsStreamClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void ISendLogAsStream.SendLogsAsStream(SendLogModel request) {
            base.Channel.SendLogsAsStream(request);
        }
        
        public void SendLogsAsStream(string Comments, 
                string FileName, string LinkToFile, string SerialNumber, string USN, System.IO.Stream Data) {
            SendLogModel inValue = new SendLogModel();
            inValue.Comments = Comments;
            inValue.FileName = FileName;
            inValue.LinkToFile = LinkToFile;
            inValue.SerialNumber = SerialNumber;
            inValue.USN = USN;
            inValue.Data = Data;
            ((ISendLogAsStream)(this)).SendLogsAsStream(inValue);
        }
    }
}
