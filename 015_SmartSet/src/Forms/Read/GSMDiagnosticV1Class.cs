/*
 * Reads a meter's GSM diagnostic object one attribute at a time and keeps each value in a public
 * field. Each Read method takes a DLMSOperator and goes through its classGSMDiagnosticV1 helper.
 * It sets the helper's OBISCode to this instance's oBis and its AttributeID to a fixed number from
 * 2 to 8, then calls Get. Only if Get succeeds does it copy the one matching value into this
 * object. Every read sets both values itself, so the reads can be called in any combination.
 */
using System;
using System.Collections.Generic;

namespace SmartSet.Forms.Read
{
    public class GSMDiagnosticV1Class : BaseClass
    {
        /// <summary>
        /// Each public field below is written only by its matching Read method. It keeps its
        /// earlier value, which is null or zero at first, when that read fails.
        /// </summary>
        public List<Melsazo.DLMS.AdjacentCellInfoType> AdjacentCellInfos;
        public Melsazo.DLMS.CustomDateTime CaptureTime;
        public byte CsAttachment;
        public Melsazo.DLMS.CellInfoTypeV1 GdCellInfoType;
        public string GdOperator;
        public byte PsStatus;
        public byte Status;
        private MeterClass meterClass;

        /// <summary>
        /// The obis string goes into the inherited oBis, which every Read method sends as the
        /// OBISCode; the meter is kept in meterClass.
        /// </summary>
        public GSMDiagnosticV1Class(MeterClass meter, string obis)
        {
            meterClass = meter;
            oBis = obis;
        }

        public GSMDiagnosticV1Class()
        {
        }

        public override bool ImportXML(string filename)
        {
            throw new NotImplementedException();
        }

        public override bool ExportXML(string filename)
        {
            throw new NotImplementedException();
        }

        public override int CompareTo(object obj)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Attribute 2 fills GdOperator; a null operator returns false before any request is made.
        /// </summary>
        internal bool ReadOperator(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                // Both OBISCode and AttributeID are set before Get because the same helper serves
                // all seven reads, and a stale attribute number would fetch the wrong value.
                dlmsOper.GetClassDLMS.classGSMDiagnosticV1.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classGSMDiagnosticV1.AttributeID = 2;
                if (dlmsOper.GetClassDLMS.classGSMDiagnosticV1.Get())
                {
                    GdOperator = dlmsOper.GetClassDLMS.classGSMDiagnosticV1.GdOperator;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Attribute 3 fills Status, following the same set, Get, copy steps.
        /// </summary>
        internal bool ReadStatus(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classGSMDiagnosticV1.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classGSMDiagnosticV1.AttributeID = 3;
                if (dlmsOper.GetClassDLMS.classGSMDiagnosticV1.Get())
                {
                    Status = dlmsOper.GetClassDLMS.classGSMDiagnosticV1.Status;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Attribute 4 fills CsAttachment.
        /// </summary>
        internal bool ReadCsAttachment(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classGSMDiagnosticV1.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classGSMDiagnosticV1.AttributeID = 4;
                if (dlmsOper.GetClassDLMS.classGSMDiagnosticV1.Get())
                {
                    CsAttachment = dlmsOper.GetClassDLMS.classGSMDiagnosticV1.CsAttachment;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Attribute 5 fills PsStatus.
        /// </summary>
        internal bool ReadpsStatus(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classGSMDiagnosticV1.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classGSMDiagnosticV1.AttributeID = 5;
                if (dlmsOper.GetClassDLMS.classGSMDiagnosticV1.Get())
                {
                    PsStatus = dlmsOper.GetClassDLMS.classGSMDiagnosticV1.PsStatus;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Attribute 6 fills GdCellInfoType from the helper's cell info value.
        /// </summary>
        internal bool ReadCellInfo(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classGSMDiagnosticV1.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classGSMDiagnosticV1.AttributeID = 6;
                if (dlmsOper.GetClassDLMS.classGSMDiagnosticV1.Get())
                {
                    GdCellInfoType = dlmsOper.GetClassDLMS.classGSMDiagnosticV1.GdCellInfoType;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Attribute 7 takes the helper's AdjacentCellInfos list into this field. On failure the
        /// field keeps its earlier list or null.
        /// </summary>
        internal bool ReadAdjacentCells(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classGSMDiagnosticV1.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classGSMDiagnosticV1.AttributeID = 7;
                if (dlmsOper.GetClassDLMS.classGSMDiagnosticV1.Get())
                {
                    AdjacentCellInfos = dlmsOper.GetClassDLMS.classGSMDiagnosticV1.AdjacentCellInfos;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Attribute 8 fills CaptureTime. As with every read here, false means either a null
        /// operator or a failed Get, and the caller cannot tell which.
        /// </summary>
        internal bool ReadCaptureTime(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classGSMDiagnosticV1.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classGSMDiagnosticV1.AttributeID = 8;
                if (dlmsOper.GetClassDLMS.classGSMDiagnosticV1.Get())
                {
                    CaptureTime = dlmsOper.GetClassDLMS.classGSMDiagnosticV1.CaptureTime;
                    return true;
                }
            }
            return false;
        }
    }
}
