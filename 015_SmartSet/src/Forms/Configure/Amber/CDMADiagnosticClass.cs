using System.Collections.Generic;
using BLL;
using Melsazo.DLMS;
using ClassGSMDiagnostic = BLL.ClassGSMDiagnostic;

namespace SmartSet.Forms.Configure.Amber
{
    /// <summary>
    /// The modem diagnostic object (class 47, cell info without the V1 fields): operator, status,
    /// CS attachment, PS status, cell info, adjacent cells and capture time (attributes 2 to 8).
    /// </summary>
    public class CDMADiagnosticClass : BaseClass
    {
        public List<AdjacentCellInfoType> AdjacentCellInfos;
        public CustomDateTime CaptureTime;
        public byte CsAttachment;
        public CellInfoType GdCellInfoType;
        public string GdOperator;
        public byte PsStatus;
        public byte Status;

        private MeterClass meterClass;

        public CDMADiagnosticClass()
        {
        }

        public CDMADiagnosticClass(MeterClass meter, string obis)
        {
            meterClass = meter;
            oBis = obis;
        }

        /// <summary>
        /// Reads one attribute; null when there is no operator or the read fails.
        /// </summary>
        private ClassGSMDiagnostic Get(DLMSOperator dlmsOper, byte attr)
        {
            if (dlmsOper == null)
                return null;
            ClassGSMDiagnostic diagnostic = new ClassGSMDiagnostic(dlmsOper.GetClassDLMS);
            diagnostic.OBISCode = oBis;
            diagnostic.AttributeID = attr;
            return diagnostic.Get() ? diagnostic : null;
        }

        internal bool ReadOperator(DLMSOperator dlmsOper)
        {
            ClassGSMDiagnostic d = Get(dlmsOper, 2);
            if (d != null) GdOperator = d.GdOperator;
            return d != null;
        }

        internal bool ReadStatus(DLMSOperator dlmsOper)
        {
            ClassGSMDiagnostic d = Get(dlmsOper, 3);
            if (d != null) Status = d.Status;
            return d != null;
        }

        internal bool ReadCsAttachment(DLMSOperator dlmsOper)
        {
            ClassGSMDiagnostic d = Get(dlmsOper, 4);
            if (d != null) CsAttachment = d.CsAttachment;
            return d != null;
        }

        internal bool ReadpsStatus(DLMSOperator dlmsOper)
        {
            ClassGSMDiagnostic d = Get(dlmsOper, 5);
            if (d != null) PsStatus = d.PsStatus;
            return d != null;
        }

        internal bool ReadCellInfo(DLMSOperator dlmsOper)
        {
            ClassGSMDiagnostic d = Get(dlmsOper, 6);
            if (d != null) GdCellInfoType = d.GdCellInfoType;
            return d != null;
        }

        internal bool ReadAdjacentCells(DLMSOperator dlmsOper)
        {
            ClassGSMDiagnostic d = Get(dlmsOper, 7);
            if (d != null) AdjacentCellInfos = d.AdjacentCellInfos;
            return d != null;
        }

        internal bool ReadCaptureTime(DLMSOperator dlmsOper)
        {
            ClassGSMDiagnostic d = Get(dlmsOper, 8);
            if (d != null) CaptureTime = d.CaptureTime;
            return d != null;
        }
    }
}
