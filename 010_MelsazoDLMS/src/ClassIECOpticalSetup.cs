using System;
using System.Windows.Forms;

namespace Melsazo.DLMS
{
    /// <summary>
    /// This class implement the COSEM interface class 30 IEC Optical Setup
    /// </summary>
    public class ClassIECOpticalSetup : ClassBase
    {
        /// <summary>
        /// Stub for COSEM class 30; classId is not set and both request methods throw.
        /// </summary>
        public ClassIECOpticalSetup(ClassDLMS DLMS) : base(DLMS)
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
