namespace IxnoVan.Common.Enums
{
    /// <summary>
    /// Kind of process that a timed log entry measures.
    /// </summary>
    public enum CustomInfoProcessType
    {
        OnRead,
        FinalizingAction,
        UserWaitTime,
        SessionProcess,
        ACTION_CALENDAR_UPDATE,
        ESTRUS_MASTER_DATA
    }
}
