/*
 * Builds and exposes one set of each kind of connection parameters (HDLC, serial port, AARQ, IEC,
 * GPRS and DriverBy). All six are created from the same ClassDLMS instance passed to the
 * constructor. The properties return and replace the stored objects with no checks, so an object
 * assigned here, null included, is what later callers get.
 */
namespace BLL
{
    public class CommunicationParameters
    {
        private HDLCParameters hDLCParam;
        private CommPortParameters commPortParam;
        private AARQParameters aARQParam;
        private IECParameters iECParam;
        private GprsParameters gprsParam;
        private DriverByParameters driverByParam;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dlms"></param>
        public CommunicationParameters(ClassDLMS dlms)
        {
            // Every sub-object receives the same dlms, and their constructor order carries no
            // dependency visible in this code.
            hDLCParam = new HDLCParameters(dlms);
            commPortParam = new CommPortParameters(dlms);
            aARQParam = new AARQParameters(dlms);
            iECParam = new IECParameters(dlms);
            gprsParam = new GprsParameters(dlms);
            driverByParam = new DriverByParameters(dlms);
        }

        public IECParameters IECParam
        {
            get { return iECParam; }
            set { iECParam = value; }
        }

        public AARQParameters AARQParam
        {
            get { return aARQParam; }
            set { aARQParam = value; }
        }

        public CommPortParameters CommPortParam
        {
            get { return commPortParam; }
            set { commPortParam = value; }
        }

        public HDLCParameters HDLCParam
        {
            get { return hDLCParam; }
            set { hDLCParam = value; }
        }

        public GprsParameters GprsParam
        {
            get { return gprsParam; }
            set { gprsParam = value; }
        }

        public DriverByParameters DriverByParam
        {
            get { return driverByParam; }
            set { driverByParam = value; }
        }
    }
}
