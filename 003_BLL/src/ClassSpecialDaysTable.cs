/*
 * Manages a special days table on a device: reading the whole list, writing it back, and inserting
 * or deleting single entries. Each operation first checks that the session is connected or
 * pre-established, and otherwise fails with a fixed disconnect message. It then fills the
 * session's shared special-days protocol object with the OBIS code, an attribute or method id and
 * the data, and calls the matching request. On failure the protocol layer's result message is
 * copied to ClassDLMS._errMessage. Insert needs SingleSpecialDay set beforehand, and Delete needs
 * Index set beforehand.
 */
using System;
using System.Collections.Generic;
using Melsazo.DLMS;

namespace BLL {
    public class ClassSpecialDaysTable : ClassBase {
        private Queue<ushort> queueIndexs = new Queue<ushort>();

        /// <summary>
        /// Entry index used only by Delete. It can be set through Index but not read back.
        /// </summary>
        private ushort index;
        /// <summary>
        /// Data type code handed to the protocol layer on Set and Insert, starting as
        /// RegisterTypeEx.OctetString. Delete does not pass it.
        /// </summary>
        private int specialDayFieldDataType = (int)Melsazo.DLMS.RegisterTypeEx.OctetString;
        private SpecialDay singleSpecialDay; //插入假日
        private List<SpecialDay> _specialDays;

        public ushort Index {
            set { this.index = value; }
        }

        public SpecialDay SingleSpecialDay {
            get { return singleSpecialDay; }
            set { this.singleSpecialDay = value; }

        }

        public int SpecialDayFieldDataType {
            get { return specialDayFieldDataType; }
            set { specialDayFieldDataType = value; }
        }

        public List<SpecialDay> SpecialDays {
            get { return _specialDays; }
            set { this._specialDays = value; }
        }

        public ClassSpecialDaysTable(ClassDLMS dlms)
            : base(dlms) {
            // The list starts empty, but a Get of any attribute other than 2 sets it to null.
            this._specialDays = new List<SpecialDay>();
        }

        public override bool Get() {
            // Either an open connection or a pre-established association lets the request go
            // ahead.
            if (DLMS._classDLMS.DeviceConnected || DLMS.bPreEstablished) {
                DLMS._classDLMS.ClassSpecialDaysTable.OBISCode = OBISCode;
                DLMS._classDLMS.ClassSpecialDaysTable.AttributeID = AttributeID;

                if (DLMS._classDLMS.ClassSpecialDaysTable.GetRequest()) {
                    if (AttributeID == 2) {
                        // 特殊日列表
                        _specialDays = DLMS._classDLMS.ClassSpecialDaysTable.SpecialDays;
                    }
                    else {
                        // Non-list attributes clear the cached list instead of keeping the
                        // previous value.
                        _specialDays = null;
                    }

                    return true;
                }
                else {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            else {
                ClassDLMS._errMessage = "It was disconnect by the hdlcLayer!";
                return false;
            }
        }

        public override bool Set() {
            if (DLMS._classDLMS.DeviceConnected || DLMS.bPreEstablished) {
                // Project types 2, 3 and 10 write the full table through SetSpecialDaysInOne.
                // Every other project type uses a normal SetRequest with the same data.
                if (DLMS.ProjectType == 2
                    || DLMS.ProjectType == 3
                    || DLMS.ProjectType == 10) {
                    // HHU和中间表只能一次性设置所有假日表

                    DLMS._classDLMS.ClassSpecialDaysTable.OBISCode = OBISCode;
                    DLMS._classDLMS.ClassSpecialDaysTable.AttributeID = AttributeID;
                    DLMS._classDLMS.ClassSpecialDaysTable.SpecialDays = SpecialDays;
                    DLMS._classDLMS.ClassSpecialDaysTable.SpecialDayFieldDataType = this.specialDayFieldDataType;
                    if (DLMS._classDLMS.ClassSpecialDaysTable.SetSpecialDaysInOne()) {
                        return true;
                    }
                    else {
                        ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                        return false;
                    }
                }
                else {
                    DLMS._classDLMS.ClassSpecialDaysTable.OBISCode = OBISCode;
                    DLMS._classDLMS.ClassSpecialDaysTable.AttributeID = AttributeID;
                    DLMS._classDLMS.ClassSpecialDaysTable.SpecialDays = SpecialDays;
                    DLMS._classDLMS.ClassSpecialDaysTable.SpecialDayFieldDataType = this.specialDayFieldDataType;

                    if (DLMS._classDLMS.ClassSpecialDaysTable.SetRequest()) {
                        return true;
                    }
                    else {
                        ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                        return false;
                    }
                }
            }
            else {
                ClassDLMS._errMessage = "It was disconnect by the hdlcLayer!";
                return false;
            }
        }

        public bool Insert() {
            if (DLMS._classDLMS.DeviceConnected || DLMS.bPreEstablished) {
                DLMS._classDLMS.ClassSpecialDaysTable.OBISCode = OBISCode;
                // Insert and Delete set a method id instead of an attribute id, and both values
                // come from the same Insert enum.
                DLMS._classDLMS.ClassSpecialDaysTable.MethodID = (byte)Melsazo.DLMS.Insert.INSERT;
                DLMS._classDLMS.ClassSpecialDaysTable.SingleSpecialDay = singleSpecialDay;
                DLMS._classDLMS.ClassSpecialDaysTable.SpecialDayFieldDataType = this.specialDayFieldDataType;

                if (DLMS._classDLMS.ClassSpecialDaysTable.Insert()) {
                    // 新增
                    return true;
                }
                else {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            else {
                ClassDLMS._errMessage = "It was disconnect by the hdlcLayer!";
                return false;
            }
        }

        public bool Delete() {
            if (DLMS._classDLMS.DeviceConnected || DLMS.bPreEstablished) {
                DLMS._classDLMS.ClassSpecialDaysTable.OBISCode = OBISCode;
                DLMS._classDLMS.ClassSpecialDaysTable.MethodID = (byte)Melsazo.DLMS.Insert.DELETE;
                // The value comes from the Index setter and is 0 if it was never set.
                DLMS._classDLMS.ClassSpecialDaysTable.Index = index;

                if (DLMS._classDLMS.ClassSpecialDaysTable.Delete()) {
                    return true;
                }
                else {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            else {
                ClassDLMS._errMessage = "It was disconnect by the hdlcLayer!";
                return false;
            }
        }
        public override bool ReadFromHHU(object classobj) {
            throw new Exception("The method or operation is not implemented.");
        }

    }
}
