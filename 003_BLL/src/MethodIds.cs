namespace BLL
{
    /// <summary>Methods of the disconnect control object.</summary>
    public enum ACTION_MESAGE_METHOD_ID : byte
    {
        ActionDisconnect = 1,
        ActionReconnect = 2,
        // The overdue disconnect (the TUNA form sets method 3 for it).
        ActionPreConnectDisconnect = 3
    }

    /// <summary>Method 1 of an object that takes one value to activate (a token, a register set).</summary>
    public enum RegisterActivationAction : byte
    {
        ACTIVATE_REGISTER = 1
    }

    /// <summary>Methods of the ZigBee demand response and load control cluster.</summary>
    public enum SendLoadControlEventActionOperator : byte
    {
        SEND_LOAD_CONTROL_EVENT = 1,
        CANCEL_LOAD_CONTROL_EVENT = 2,
        CANCEL_ALL_LOAD_CONTROL_EVENTS = 3,
        CLEAN_CACHE_BY_EVENT_ID = 4,
        CLEAN_ENTIRE_CACHE = 5
    }
}
