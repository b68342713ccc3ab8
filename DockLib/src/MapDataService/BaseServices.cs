namespace DockLib.MapDataService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StatusEnum.Status", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Servi" +
        "ces.Models")]
    public enum StatusEnumStatus {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Failure = 0,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 1,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 2,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SecurityTokenEmpty = 100,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LogModelNullOrEmpty = 101,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ManualNotUpdated = 200,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UpdatedManualFound = 201,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceAlreadyRegistered = 300,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceNotRegistered = 316,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SecurityTokenKeyIsEmpty = 301,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SecurityTokenKeyMismatch = 302,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DidEmpty = 303,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UuidEmpty = 304,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UsnEmpty = 305,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SerialNumberEmpty = 306,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        StolenDevice = 307,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MoreThanOneDeviceFound = 308,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceExistInSystem = 309,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceDoesNotExistInSystem = 310,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SameSerialNumberRegisteredMultipleTimes = 311,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SerialNumberExists = 312,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceModelNullOrEmpty = 313,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UserExistsInSystem = 401,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UserDoesNotExistsInSystem = 402,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UserUpdatedSuccessfully = 403,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UserWithFaultyDeviceFailedToRegister = 404,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GlobalAnnouncement = 501,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceAnnouncement = 502,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoAnnouncement = 504,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ActiveAnnouncements = 505,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AnnouncementStatusUpdated = 506,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BroadcastIdNullOrZero = 507,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SupportAdmin = 99,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AppUIValidateSuccess = 601,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WorkFlowStatusRequestNull = 701,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WorkFlowStatusRequestHeaderNull = 702,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WorkFlowStatusModelNull = 703,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotLTMUSubscribed = 650,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceModelUnrecognized = 651,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AccessKeyNotFound = 652,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AccessKeyProductUnrecognized = 653,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceAlreadyLTMUSubscribed = 654,
        
        OK = Success,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StatusEnum.StatusType", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Servi" +
        "ces.Models")]
    public enum StatusEnumStatusType {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = -1,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Warning = -2,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Validation = -3,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Processed = -4,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Check = -5,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = -6,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DALDENORLogType", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Servi" +
        "ces.Models")]
    public enum DALDENORLogType {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Critical = 1,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 2,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Warning = 3,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Info = 4,
    }
}
