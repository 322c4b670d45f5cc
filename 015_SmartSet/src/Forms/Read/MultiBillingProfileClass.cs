/*
 * Groups fourteen load-profile objects under one meter and assigns their OBIS strings. The
 * constructor stores the given MeterClass, and the calendar property reads from it. Each profile
 * is created along with its field, so SetOBIS can assign to it right after construction. The
 * fourteen-argument SetOBIS maps each argument to the profile in the matching position. The
 * one-argument form touches only activeProfile and leaves the other thirteen unchanged.
 */
namespace SmartSet.Forms.Read
{
    public class MultiBillingProfileClass : BaseClass
    {
        private MeterClass meterClass;
        public MeterClass MeterClass
        {
            get { return meterClass; }
        }
        /// <summary>
        /// Falls back to 1 when no meter is held, for example when the constructor received null.
        /// Otherwise it returns the meter's value at the time of the call, since nothing is cached
        /// here.
        /// </summary>
        public int calendar
        {
            get
            {
                if (meterClass != null)
                {
                    return meterClass.calendar;
                }
                return 1;
            }
        }
        /// <summary>
        /// The profiles are public fields, so callers can replace them or set them to null. SetOBIS
        /// skips any that are null rather than creating them.
        /// </summary>
        public LoadProfileClass importAppProfile = new LoadProfileClass();
        public LoadProfileClass exportAppProfile = new LoadProfileClass();
        public LoadProfileClass activeProfile = new LoadProfileClass();
        public LoadProfileClass importActiveProfile = new LoadProfileClass();
        public LoadProfileClass exportActiveProfile = new LoadProfileClass();
        public LoadProfileClass importReactiveProfile = new LoadProfileClass();
        public LoadProfileClass exportReactiveProfile = new LoadProfileClass();
        public LoadProfileClass reactive1Profile = new LoadProfileClass();
        public LoadProfileClass reactive2Profile = new LoadProfileClass();
        public LoadProfileClass reactive3Profile = new LoadProfileClass();
        public LoadProfileClass reactive4Profile = new LoadProfileClass();
        public LoadProfileClass demandDeviProfile = new LoadProfileClass();
        public LoadProfileClass md1Profile = new LoadProfileClass();
        public LoadProfileClass md2Profile = new LoadProfileClass();
        /// <summary>
        /// Keeps the reference as given, so later changes to the meter's calendar show through the
        /// calendar property.
        /// </summary>
        public MultiBillingProfileClass(MeterClass meterclass)
        {
            meterClass = meterclass;
        }
        /// <summary>
        /// Arguments are assigned by position, so swapping two strings at the call site gives two
        /// profiles each other's OBIS with no error. Null arguments are stored as they are.
        /// </summary>
        public void SetOBIS(string ImportApp, string ExportApp, string Active, string ImportActive, string ExportActive, string ImportReactive
            , string ExportReactive, string Reactive1, string Reactive2, string Reactive3, string Reactive4, string DemandDevi, string MD1, string MD2)
        {
            if (importAppProfile != null)
            {
                importAppProfile.OBIS = ImportApp;
            }
            if (exportAppProfile != null)
            {
                exportAppProfile.OBIS = ExportApp;
            }
            if (activeProfile != null)
            {
                activeProfile.OBIS = Active;
            }
            if (importActiveProfile != null)
            {
                importActiveProfile.OBIS = ImportActive;
            }
            if (exportActiveProfile != null)
            {
                exportActiveProfile.OBIS = ExportActive;
            }
            if (importReactiveProfile != null)
            {
                importReactiveProfile.OBIS = ImportReactive;
            }
            if (exportReactiveProfile != null)
            {
                exportReactiveProfile.OBIS = ExportReactive;
            }
            if (reactive1Profile != null)
            {
                reactive1Profile.OBIS = Reactive1;
            }
            if (reactive2Profile != null)
            {
                reactive2Profile.OBIS = Reactive2;
            }
            if (reactive3Profile != null)
            {
                reactive3Profile.OBIS = Reactive3;
            }
            if (reactive4Profile != null)
            {
                reactive4Profile.OBIS = Reactive4;
            }
            if (demandDeviProfile != null)
            {
                demandDeviProfile.OBIS = DemandDevi;
            }
            if (md1Profile != null)
            {
                md1Profile.OBIS = MD1;
            }
            if (md2Profile != null)
            {
                md2Profile.OBIS = MD2;
            }
        }
        /// <summary>
        /// Only activeProfile is updated and the other profiles keep their previous OBIS. Call the
        /// fourteen-argument overload first when all of them must be set.
        /// </summary>
        public void SetOBIS(string obis)
        {
            if (activeProfile != null)
            {
                activeProfile.OBIS = obis;
            }
        }
    }
}
