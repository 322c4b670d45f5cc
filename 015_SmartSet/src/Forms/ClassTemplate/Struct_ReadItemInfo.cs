using SmartSet.Forms.Configure;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// One item of a multi-read list (Global.ParseMultiReadXml): its position, name and type from
    /// the XML, the exception text for an unknown type, and the object built for its type (the
    /// others stay null).
    /// </summary>
    public struct Struct_ReadItemInfo
    {
        public int iIndex;
        public string sName;
        public string sType;
        public string sException;
        public TimeClock timeClock;
        public SmartSet.Forms.Opal.CommonListClass commonListClass;
        public SmartSet.Forms.LoadProfileExtend LoadProfileEx;
        public DataListClass dataListClass;
        public ExtendedRegisterListClass extendedRegisterListClass;
        public SecuritySetupClass securitySetup;
        public ActiveCalendar activecalendar;
        public Holiday holidayClass;
        public RegisterActivationClass registerActivationClass;
        public SmartSet.Forms.Commands.ScriptTableClass scriptTableClass;
        public SingleActionSchedule singleAction;
        public LimiterClass limiterClass;
        public LimiterClass1 limiterClass1;
        public SmartSet.Forms.DisconnectClass disconnControlClass;
        public RegisterMonitorClass registerMonitorClass;
        public SmartSet.Forms.ClassTemplate.Jade.ConfigListClass portList;
        public DataClass dataClass;
        public DemandRegisterListClass demandRegisterListClass;
        public IecHdlcSetupClass iecHdlcSetupClass;
        public TcpUdpSetupClass tcpUdpSetupClass;
        public LTEmonitoringClass lTEmonitoringClass;
        public LTEmonitoring11Class lTEmonitoring11Class;
        public IPv4SetupClass iPv4SetupClass;
        public PushSetupClass pushSetupClass;
        public MacAddressSetupClass macAddressSetupClass;
        public AutoConnectClass autoConnectClass;
        public G3PlcMacLayerCounters g3PlcMacLayerCountersClss;
        public G3PlcMacSetupClass g3PlcMacSetupClass;
        public G3Plc6LoWPANAdaptationLayerSetupClass g3Plc6LoWPANAdaptationLayerSetupClass;
        public SmartSet.Forms.Read.NormaStatusWordClass normaStatusWordClass;
        public CreditClass creditClass;
        public AccountClass accountClass;
        public TokenGatewayClass tokenGatewayClass;
        public AssociationLNClass associationLNClass;
        public MBusClientSetupClass mbusClientSetupClass;
        public Cetus05LREventObjectClass cetus05LREventObjectClass;
    }
}
