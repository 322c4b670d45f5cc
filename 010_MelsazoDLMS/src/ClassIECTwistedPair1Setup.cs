using System;
using System.Windows.Forms;

namespace Melsazo.DLMS
{
    /// <summary>
    /// This class implement the COSEM interface class 20  IEC TwistedPair (1) Setup
    /// </summary>
    public class ClassIECTwistedPair1Setup : ClassBase
    {
        /// <summary>
        /// Stub for COSEM class 20; classId is not set and both request methods throw.
        /// </summary>
        public ClassIECTwistedPair1Setup(ClassDLMS DLMS) : base(DLMS)
        {
        }

        public override bool GetRequest()
        {
            // Throws instead of returning false, so callers must catch.
            throw new Exception("The method or operation is not implemented.");
        }

        public override bool SetRequest()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
