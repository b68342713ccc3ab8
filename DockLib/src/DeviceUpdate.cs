namespace DockLib
{
    /// <summary>
    /// Codes of the device update and integrity check: manifest line attribute bits and local
    /// analytics rows (FunctionID as in DocUtils.DockFunctions, ReasonID as in
    /// DocUtils.DockFunctionErrors, 0 for success).
    /// </summary>
    public static class DeviceUpdate
    {
        public enum BehaviorModificationFlags
        {
            // a missing or wrong-sized file is not reported for repair
            DB_IGNOREERROR_BitField = 0x0000200
        }

        public enum AnalyticsColumns
        {
            IntegrityCheckOutcome = (int)DocUtils.DockFunctions.Diagnostic
        }

        public enum AnalyticsCheckValues
        {
            Passed = 0,
            Cancelled = (int)DocUtils.DockFunctionErrors.UserCancelled,
            Failed = (int)DocUtils.DockFunctionErrors.TransferError
        }
    }

    public enum AnalyticProcessTypeMasterEnum
    {
        HTTP_DOWNLOAD = (int)DocUtils.DockFunctions.DownloadMaps,
        HTTP_INSTALL = (int)DocUtils.DockFunctions.TransferMaps
    }

    public enum AnalyticStatusTypeMasterEnum
    {
        SUCCESS = 0,
        LOW_SPACE = (int)DocUtils.DockFunctionErrors.InsufficientSpace,
        USER_CANCELED = (int)DocUtils.DockFunctionErrors.UserCancelled,
        FAILED = (int)DocUtils.DockFunctionErrors.DownloadError,
        INSTALL_FAILED = (int)DocUtils.DockFunctionErrors.TransferError
    }
}
