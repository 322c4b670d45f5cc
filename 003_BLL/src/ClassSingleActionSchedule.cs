/*
 * Wraps a single action schedule object, whose attributes 2, 3 and 4 hold the script to run, a
 * schedule type byte and a list of execution date-times. Get and Set address the session's shared
 * protocol object with this wrapper's OBIS code and attribute id. After a successful read they
 * copy the one chosen value out of that object, and before a write they copy it in.
 */
using System;
using System.Collections.Generic;
using Melsazo.DLMS;

namespace BLL {
    public class ClassSingleActionSchedule : ClassBase {
        private ScriptType executedScript;
        private byte executedType;
        private List<ExecutionDateTime> executeDateTimes;

        public ScriptType ExecutedScript {
            get { return executedScript; }
            set { executedScript = value; }
        }

        public byte ExecutedType {
            get { return executedType; }
            set { executedType = value; }
        }

        public List<ExecutionDateTime> ExecuteDateTime {
            get { return executeDateTimes; }
            set { this.executeDateTimes = value; }
        }

        public ClassSingleActionSchedule(ClassDLMS dlms)
            : base(dlms) {
            // The list starts empty, so ExecuteDateTime is non-null until a Get or the setter
            // replaces it.
            classId = 22;
            executeDateTimes = new List<ExecutionDateTime>();
        }

        public override bool Get() {
            // 执行动作
            if (AttributeID == 0) {
                // Attribute 0 is refused before any request. The error text is whatever result
                // message the session last stored.
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }

            DLMS._classDLMS.ClassSingleActionSchedule.OBISCode = OBISCode;
            DLMS._classDLMS.ClassSingleActionSchedule.AttributeID = AttributeID;

            // There is no try block here, so any exception from the request, HDLC or otherwise,
            // reaches the caller.
            if (DLMS._classDLMS.ClassSingleActionSchedule.GetRequest()) {
                if (AttributeID == 1) {
                    // 逻辑名
                    LogicName = DLMS._classDLMS.ClassSingleActionSchedule.LogicalName;
                }

                if (AttributeID == 4) {
                    // 获取执行时间
                    executeDateTimes = DLMS._classDLMS.ClassSingleActionSchedule.ExecuteDateTimes;
                }
                else if (AttributeID == 3) {
                    // 获取计划类型
                    executedType = DLMS._classDLMS.ClassSingleActionSchedule.ExecutedType;
                }
                else if (AttributeID == 2) {
                    // 获取要执行的脚本
                    executedScript = DLMS._classDLMS.ClassSingleActionSchedule.ExecutedScript;
                }
                return true;
            }
            else
{
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }

        public override bool Set() {
            DLMS._classDLMS.ClassSingleActionSchedule.OBISCode = OBISCode;
            DLMS._classDLMS.ClassSingleActionSchedule.AttributeID = AttributeID;

            // The three ifs are independent and nothing is rejected. Any other attribute id,
            // including 1, still sends a SetRequest with the protocol object's current contents.
            if (AttributeID == 4) {
                DLMS._classDLMS.ClassSingleActionSchedule.ExecuteDateTimes = executeDateTimes;
            }

            if (AttributeID == 3) {
                // 设置计划类型
                DLMS._classDLMS.ClassSingleActionSchedule.ExecutedType = executedType;
            }

            if (AttributeID == 2) {
                // 设置脚本
                DLMS._classDLMS.ClassSingleActionSchedule.ExecutedScript = executedScript;
            }

            if (DLMS._classDLMS.ClassSingleActionSchedule.SetRequest()) {
                return true;
            }
            else {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }

        public override bool ReadFromHHU(object classobj) {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
