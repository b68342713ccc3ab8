namespace DockLib.CSPReference
{
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// Get reporting group - Driver or Truck
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReportingGroupType", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Connect.Model")]
    public enum ReportingGroupType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Driver = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Trucks = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StatusEnum.Status", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Connect.Model")]
    public enum StatusEnumStatus : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Failure = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SecurityTokenEmpty = 100,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LogModelNullOrEmpty = 101,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SecurityTokenKeyMismatch = 302,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UserExistsInSystem = 401,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UserDoesNotExistsInSystem = 402,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UserUpdatedSuccessfully = 403,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UserIsInactive = 404,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ProvisioningFailed = 501,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FleetwatcherProcessingFailed = 502,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DockRegistrationFailed = 503,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CSPProcessingFailed = 504,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StatusEnum.StatusType", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Connect.Model")]
    public enum StatusEnumStatusType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = -1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Warning = -2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Validation = -3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Processed = -4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Check = -5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = -6,
    }
}
