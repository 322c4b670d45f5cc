/*
 * Two business-layer wrappers for GSM diagnostic objects, built the same way. Get and Set copy
 * OBISCode and AttributeID onto a shared library object on DLMS._classDLMS and run its request.
 * They move one of attributes 2 to 8 between that object and the public fields. The two classes
 * differ in which library object they drive and in the cell-info type: CellInfoTypeV1 for the V1
 * class, CellInfoType for the other. Neither constructor sets classId, and both report failures
 * through the static ClassDLMS._errMessage.
 */
using System;
using System.Collections.Generic;
using Melsazo.DLMS;
using Utils;

namespace BLL
{
    /// <summary>
    /// Drives the ClassGSMDiagnosticV1 library object, so attribute 6 is held as a CellInfoTypeV1.
    /// </summary>
    public class ClassGSMDiagnosticV1 : ClassBase
    {
        /// <summary>
        /// The fields map to attributes in declaration order, from GdOperator at 2 to CaptureTime
        /// at 8. Get fills only the one that matches AttributeID.
        /// </summary>
        public string GdOperator;
        public byte Status;
        public byte CsAttachment;
        public byte PsStatus;
        public CellInfoTypeV1 GdCellInfoType;
        /// <summary>
        /// Assigned as a reference in both Get and Set. This class keeps no copy of the list.
        /// </summary>
        public List<AdjacentCellInfoType> AdjacentCellInfos;
        public CustomDateTime CaptureTime;

        public ClassGSMDiagnosticV1(ClassDLMS dlms)
            : base(dlms)
        {
        }

        /// <summary>
        /// Reads one attribute. The selectors go onto the shared object, GetRequest runs, and one
        /// branch copies the value back. For example, AttributeID 6 fills GdCellInfoType. An ID
        /// with no branch, such as 9, still returns true on success with no field changed.
        /// </summary>
        public override bool Get()
        {
            DLMS._classDLMS.ClassGSMDiagnosticV1.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassGSMDiagnosticV1.AttributeID = this.AttributeID;
            try
            {
                if (DLMS._classDLMS.ClassGSMDiagnosticV1.GetRequest())
                {
                    if (this.AttributeID == 1)
                    {
                        this.LogicName = DLMS._classDLMS.ClassGSMDiagnosticV1.LogicalName;
                    }
                    if (this.AttributeID == 2)
                    {
                        this.GdOperator = DLMS._classDLMS.ClassGSMDiagnosticV1.GdOperator;

                    }
                    else if (this.AttributeID == 3)
                    {
                        this.Status = DLMS._classDLMS.ClassGSMDiagnosticV1.Status;
                    }
                    else if (this.AttributeID == 4)
                    {

                        this.CsAttachment = DLMS._classDLMS.ClassGSMDiagnosticV1.CsAttachment;
                    }
                    else if (this.AttributeID == 5)
                    {
                        this.PsStatus = DLMS._classDLMS.ClassGSMDiagnosticV1.PsStatus;
                    }
                    else if (this.AttributeID == 6)
                    {

                        this.GdCellInfoType = DLMS._classDLMS.ClassGSMDiagnosticV1.GdCellInfoType;
                    }
                    else if (this.AttributeID == 7)
                    {

                        this.AdjacentCellInfos = DLMS._classDLMS.ClassGSMDiagnosticV1.AdjacentCellInfos;
                    }
                    else if (this.AttributeID == 8)
                    {

                        this.CaptureTime = DLMS._classDLMS.ClassGSMDiagnosticV1.CaptureTime;
                    }
                    return true;
                }
                else
                {
                    // The library's ResultMessage becomes the static error text shared by all
                    // wrappers.
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;

                    return false;
                }
            }
            catch (HDLCException ex)
            {
                // HDLCException reaches the caller. Anything else is logged at Info and turned
                // into false without touching ClassDLMS._errMessage.
                throw ex;
            }
            catch (System.Exception ex)
            {

                LoggingService.Info(ex.Message);
                return false;
            }

        }

        /// <summary>
        /// Every attribute from 2 to 8 is pushed and sent, status and capture time included;
        /// whether the write is accepted is left to SetRequest. Attribute 1 and other IDs fail here
        /// with "Service not supported", after the selectors have already been written to the
        /// shared object.
        /// </summary>
        public override bool Set()
        {
            DLMS._classDLMS.ClassGSMDiagnosticV1.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassGSMDiagnosticV1.AttributeID = this.AttributeID;
            if (this.AttributeID == 2)
            {
                DLMS._classDLMS.ClassGSMDiagnosticV1.GdOperator = this.GdOperator;

            }
            else if (this.AttributeID == 3)
            {
                DLMS._classDLMS.ClassGSMDiagnosticV1.Status = this.Status;
            }
            else if (this.AttributeID == 4)
            {

                DLMS._classDLMS.ClassGSMDiagnosticV1.CsAttachment = this.CsAttachment;
            }
            else if (this.AttributeID == 5)
            {
                DLMS._classDLMS.ClassGSMDiagnosticV1.PsStatus = this.PsStatus;
            }
            else if (this.AttributeID == 6)
            {

                DLMS._classDLMS.ClassGSMDiagnosticV1.GdCellInfoType = this.GdCellInfoType;
            }
            else if (this.AttributeID == 7)
            {

                DLMS._classDLMS.ClassGSMDiagnosticV1.AdjacentCellInfos = this.AdjacentCellInfos;
            }
            else if (this.AttributeID == 8)
            {

                DLMS._classDLMS.ClassGSMDiagnosticV1.CaptureTime = this.CaptureTime;
            }
            else
            {
                ClassDLMS._errMessage = "Service not supported";

                return false;
            }
            // This call has no try/catch, unlike Get, so an exception from SetRequest reaches the
            // caller.
            if (DLMS._classDLMS.ClassGSMDiagnosticV1.SetRequest())
            {
                return true;
            }
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;

                return false;
            }
        }
    }



    /// <summary>
    /// Same layout as ClassGSMDiagnosticV1, but it drives the ClassGSMDiagnostic library object and
    /// holds attribute 6 as a CellInfoType. Each class writes only its own library object, though
    /// both share the static error text.
    /// </summary>
    public class ClassGSMDiagnostic : ClassBase
    {
        public string GdOperator;
        public byte Status;
        public byte CsAttachment;
        public byte PsStatus;
        public CellInfoType GdCellInfoType;
        public List<AdjacentCellInfoType> AdjacentCellInfos;
        public CustomDateTime CaptureTime;

        public ClassGSMDiagnostic(ClassDLMS dlms)
            : base(dlms)
        {
        }

        /// <summary>
        /// Same flow as the V1 Get: selectors first, then GetRequest, then one branch copies the
        /// result. For example, AttributeID 8 fills CaptureTime.
        /// </summary>
        public override bool Get()
        {
            DLMS._classDLMS.ClassGSMDiagnostic.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassGSMDiagnostic.AttributeID = this.AttributeID;
            try
            {
                if (DLMS._classDLMS.ClassGSMDiagnostic.GetRequest())
                {
                    if (this.AttributeID == 1)
                    {
                        this.LogicName = DLMS._classDLMS.ClassGSMDiagnostic.LogicalName;
                    }
                    if (this.AttributeID == 2)
                    {
                        this.GdOperator = DLMS._classDLMS.ClassGSMDiagnostic.GdOperator;

                    }
                    else if (this.AttributeID == 3)
                    {
                        this.Status = DLMS._classDLMS.ClassGSMDiagnostic.Status;
                    }
                    else if (this.AttributeID == 4)
                    {

                        this.CsAttachment = DLMS._classDLMS.ClassGSMDiagnostic.CsAttachment;
                    }
                    else if (this.AttributeID == 5)
                    {
                        this.PsStatus = DLMS._classDLMS.ClassGSMDiagnostic.PsStatus;
                    }
                    else if (this.AttributeID == 6)
                    {

                        this.GdCellInfoType = DLMS._classDLMS.ClassGSMDiagnostic.GdCellInfoType;
                    }
                    else if (this.AttributeID == 7)
                    {

                        this.AdjacentCellInfos = DLMS._classDLMS.ClassGSMDiagnostic.AdjacentCellInfos;
                    }
                    else if (this.AttributeID == 8)
                    {

                        this.CaptureTime = DLMS._classDLMS.ClassGSMDiagnostic.CaptureTime;
                    }
                    return true;
                }
                else
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;

                    return false;
                }
            }
            catch (HDLCException ex)
            {
                // HDLCException reaches the caller. Other exceptions are logged and give false.
                throw ex;
            }
            catch (System.Exception ex)
            {

                LoggingService.Info(ex.Message);
                return false;
            }

        }

        /// <summary>
        /// Mirrors the V1 Set, but writes only to the ClassGSMDiagnostic library object.
        /// </summary>
        public override bool Set()
        {
            DLMS._classDLMS.ClassGSMDiagnostic.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassGSMDiagnostic.AttributeID = this.AttributeID;
            if (this.AttributeID == 2)
            {
                DLMS._classDLMS.ClassGSMDiagnostic.GdOperator = this.GdOperator;

            }
            else if (this.AttributeID == 3)
            {
                DLMS._classDLMS.ClassGSMDiagnostic.Status = this.Status;
            }
            else if (this.AttributeID == 4)
            {

                DLMS._classDLMS.ClassGSMDiagnostic.CsAttachment = this.CsAttachment;
            }
            else if (this.AttributeID == 5)
            {
                DLMS._classDLMS.ClassGSMDiagnostic.PsStatus = this.PsStatus;
            }
            else if (this.AttributeID == 6)
            {

                DLMS._classDLMS.ClassGSMDiagnostic.GdCellInfoType = this.GdCellInfoType;
            }
            else if (this.AttributeID == 7)
            {

                DLMS._classDLMS.ClassGSMDiagnostic.AdjacentCellInfos = this.AdjacentCellInfos;
            }
            else if (this.AttributeID == 8)
            {

                DLMS._classDLMS.ClassGSMDiagnostic.CaptureTime = this.CaptureTime;
            }
            else
            {
                // Reached for attribute 1 and any ID outside 2 to 8. No request is sent.
                ClassDLMS._errMessage = "Service not supported";

                return false;
            }
            if (DLMS._classDLMS.ClassGSMDiagnostic.SetRequest())
            {
                return true;
            }
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;

                return false;
            }
        }
    }

}
