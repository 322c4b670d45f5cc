/*
 * Builds a Mars meter by creating, in its constructor, every register group and profile object the
 * Mars forms use. Each is bound to this meter, and most are bound to a fixed OBIS code converted
 * to hex by OBISCode2Hex. The base DeviceClass constructor runs first with the same XML
 * configuration. Two overrides supply Amber's calendar and a LoadProfileExtend as this meter's
 * calendar and load profile objects. Saved settings are loaded only after every member has been
 * assigned.
 */
using SmartSet.Forms;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Read;
using SmartSet.Forms.Configure.Amber;
using SmartSet.Forms.TUNA;
using SmartSet.Common;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.Mars.ClassLib
{
    /// <summary>
    /// Meter model (a device, as Amber's meter is) that owns every Mars-specific register group
    /// and profile; all are created once in the constructor.
    /// </summary>
    public class MarsMeterClass : DeviceClass
    {
        public MarsBasicStatusClass marsBasicStatusClass;
        public MarsDemandClass marsDemandClass;
        public MarsStatusWords marsStatusWords;

        public MarsProfileClass marsMonthlyBillingData;
        /// <summary>
        /// Unlike the other profiles, the instantaneous profile is a TUNA load profile, and it also
        /// receives the configuration key "MarsInstantaneousCaptureObject".
        /// </summary>
        public TunaLoadProfileClass marsInstantaneousProfile;
        public MarsProfileClass marsStatusWordProfile;
        public LoadProfileExtend marsAutoScrollDisplay;
        public LoadProfileExtend marsManualScrollDisplay;

        public MarsPowerFailTimeClass marsPowerFailTime;
        public MarsPowerFailClass marsPowerFail;
        public MarsGSMFlagClass marsGSMFlag;

        public AssociationLNClass marsAssociationLNClass;

        public GPRSModernSetupClass marsGprsModernSetup;

        public PPPSetupClass marsPppSetup;

        //01-15-11: support ipv4 setup class
        public IPv4SetupClass marsIpv4Setup;


        public MarsMeterClass(XMLConfig xmlConfig)
            : base(xmlConfig)
        {
            // These three groups take no meter reference.
            marsGSMFlag = new MarsGSMFlagClass();
            marsPowerFail = new MarsPowerFailClass();
            marsPowerFailTime = new MarsPowerFailTimeClass();
            // Passing this hands each group a meter whose later fields, such as the profiles
            // assigned below, are still null at this point.
            marsBasicStatusClass = new MarsBasicStatusClass(this);
            marsDemandClass = new MarsDemandClass(this);
            marsStatusWords = new MarsStatusWords(this, xmlConfig);

            marsInstantaneousProfile = new TunaLoadProfileClass(this, Common.Common.OBISCode2Hex("0.0.21.0.5.255"), xmlConfig, "MarsInstantaneousCaptureObject");
            marsStatusWordProfile = new MarsProfileClass(this, Common.Common.OBISCode2Hex("0.0.21.0.4.255"), xmlConfig);

            marsMonthlyBillingData = new MarsProfileClass(this, Common.Common.OBISCode2Hex("0.0.98.1.0.255"), xmlConfig);

            marsAutoScrollDisplay = new LoadProfileExtend(this, Common.Common.OBISCode2Hex("0.0.21.0.0.255"), xmlConfig);

            marsManualScrollDisplay = new LoadProfileExtend(this, Common.Common.OBISCode2Hex("0.0.21.0.1.255"), xmlConfig);

            marsAssociationLNClass = new AssociationLNClass(this, Common.Common.OBISCode2Hex("0.0.40.0.0.255"));

            marsGprsModernSetup = new GPRSModernSetupClass(this, Common.Common.OBISCode2Hex("0.0.25.4.0.255"));
            marsPppSetup = new PPPSetupClass(this, Common.Common.OBISCode2Hex("0.0.25.3.0.255"));
            marsIpv4Setup = new IPv4SetupClass(this, Common.Common.OBISCode2Hex("0.0.25.1.0.255"));
            // The Mars forms read their saved settings (SmartSetXML.GetInstant) for the first Mars meter made.
            SmartSet.XML.SmartSetXML.LoadXml(this);
        }

        protected override ActiveCalendar CreateActiveCalendarClass()
        {
            // Mars reuses Amber's calendar class, bound to this meter.
            return new AmberActiveCalendar(this);
        }

        protected override void CreateLoadProfileClass(XMLConfig xmlConfig)
        {
            // Unlike the codes in the constructor, this OBIS code is given already in hex form, so
            // OBISCode2Hex is not called.
            loadprofile = new LoadProfileExtend(this, "0100630100FF", xmlConfig);
        }
    }
}
