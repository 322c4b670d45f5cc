/*
 * Wraps a reporting-system-list object. Each call copies this wrapper's OBIS code and attribute id
 * onto the matching object held by the shared DLMS session. It then runs a get, a set or a
 * DCU-manufacturer read on that object. Afterwards it copies the returned value back, or stores
 * the session's result message in the static ClassDLMS._errMessage. Every method reads OBISCode
 * and AttributeID on entry, so callers set them first.
 */
using System;
using System.Collections.Generic;
using Melsazo.DLMS;
using Utils;

namespace BLL {
    public class ClassSFSKReportingSystemList : ClassBase {
        private List<string> reportingSystemList;

        public List<string> ReportingSystemList {
            get { return reportingSystemList; }
            set { reportingSystemList = value; }
        }

        public ClassSFSKReportingSystemList(ClassDLMS dlms)
            : base(dlms) {
            // The class id is taken from the CosemClassId enum, not written as a literal.
            classId = (int)CosemClassId.SFSKReportingSystemList;
        }

        public override bool Get() {
            // The protocol object is shared through the session, so its address must be rewritten
            // before each request.
            DLMS._classDLMS.ClassSFSKReportingSystemList.OBISCode = OBISCode;
            DLMS._classDLMS.ClassSFSKReportingSystemList.AttributeID = AttributeID;

            try {
                if (DLMS._classDLMS.ClassSFSKReportingSystemList.GetRequest()) {
                    if (AttributeID == 1) {
                        // get logicalName
                        LogicName = DLMS._classDLMS.ClassSFSKReportingSystemList.LogicalName;
                    }

                    // Attribute 2 replaces the cached list with the protocol object's list. Any id
                    // above 2 still returns true and leaves this wrapper unchanged.
                    if (AttributeID == 2) {
                        // get ReportingSystemList
                        this.reportingSystemList = DLMS._classDLMS.ClassSFSKReportingSystemList.ReportingSystemList;
                    }
                }
                else {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch (HDLCException e) {
                // HDLC link errors go on to the caller. Any other exception is only logged and
                // becomes a false result.
                throw e;
            }
            catch (Exception e) {
                LoggingService.Info(e.Message);
                return false;
            }

            return true;
        }

        public override bool Set() {
            DLMS._classDLMS.ClassSFSKReportingSystemList.OBISCode = OBISCode;
            DLMS._classDLMS.ClassSFSKReportingSystemList.AttributeID = AttributeID;

            // Only attribute 2 is writable. The logical name and any other id are refused before
            // anything is sent.
            if (AttributeID == 2) {
                // set ReportingSystemList
                DLMS._classDLMS.ClassSFSKReportingSystemList.ReportingSystemList = this.reportingSystemList;
            }
            else {
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }

            if (DLMS._classDLMS.ClassSFSKReportingSystemList.SetRequest()) {
                return true;
            }
            else {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }

        public override bool ReadFromHHU(object classobj) {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 获取Dcu厂商信息
        /// </summary>
        /// <param name="select"></param>
        /// <param name="elems"></param>
        /// <returns></returns>
        public bool ReadDcuManufacture(byte select, List<Discover_Element> elems) {
            DLMS._classDLMS.ClassSFSKReportingSystemList.OBISCode = OBISCode;
            DLMS._classDLMS.ClassSFSKReportingSystemList.AttributeID = AttributeID;
            // The protocol layer's result is returned as is. On false, no error message is copied
            // here, unlike Get and Set.
            return DLMS._classDLMS.ClassSFSKReportingSystemList.ReadDcuManufacture(select, elems);
        }
    }
}
