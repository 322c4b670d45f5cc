namespace SmartSet
{
    /// <summary>
    /// How a GPRS device is reached (DeviceClass.remoteConnType, handed on as the GPRS
    /// parameters' RemoteActionType): 0 through the front-end server, 1 by a direct socket.
    /// </summary>
    public enum EN_RemoteConnType
    {
        Hdlc_Server = 0,
        Hdlc_Direct = 1
    }
}
