/*
 * Mirrors a meter object in fields and moves them one attribute at a time through the shared
 * protocol object at DLMS._classDLMS.ClassCoTSObjects. Attributes 2 to 14 cover a start time, a
 * script list, tenant and supplier references and ids, a second Passive-named copy of each, and an
 * activation time. Get and Set copy this instance's OBISCode and AttributeID into that shared
 * object before every request, so AttributeID selects the single field read or written. Reset and
 * ActivatePassiveValue invoke methods 1 and 2 on the same object. Failed requests return false and
 * leave the protocol layer's text in ClassDLMS._errMessage.
 */
using Melsazo.DLMS;
using Utils;
using System.Collections.Generic;

namespace BLL
{
    public  class ClassCoTSObjects : ClassBase
    {
        /// <summary>
        /// Attributes 2 to 7 map, in declaration order, to StartDateTime through SupplierId.
        /// </summary>
        public CustomDateTime StartDateTime;

        /// <summary>
        /// Get replaces this whole list reference with the one returned, rather than merging it
        /// with the previous list.
        /// </summary>
        public  List<ScriptType> ScriptExecuted;

        public string TenantReference;

        public ushort TenantId;

        public  string SupplierReference;

        public  ushort SupplierId;

         /// <summary>
         /// Attributes 8 to 13 map to the Passive fields in the same order as the 2 to 7 group, and
         /// attribute 14 maps to ActivationTime.
         /// </summary>
         public  CustomDateTime PassiveDateTime;
         public List<ScriptType> PassiveScriptExecuted;

			public  string PassiveTenantReference;
			public  ushort PassiveTenantId;
			public  string PassiveSupplierReference;
			public  ushort PassiveSupplierId;
			public  CustomDateTime ActivationTime;

        public ClassCoTSObjects(ClassDLMS dlms)
            : base(dlms)
        {
        }

        /// <summary>
        /// 获取租户/供应商切换对象属性
        /// </summary>
        /// <returns>true,false</returns>
        public override bool Get()
        {
            // The protocol object is shared, so the address and attribute must be set on every
            // call; otherwise an earlier call's values would be used.
            DLMS._classDLMS.ClassCoTSObjects.OBISCode = OBISCode;
            DLMS._classDLMS.ClassCoTSObjects.AttributeID = AttributeID;

            try
            {
                if (DLMS._classDLMS.ClassCoTSObjects.GetRequest())
                {
                    // Attribute 1 is checked on its own, then 2 to 14 as one chain. Only the
                    // matching field changes, and an AttributeID outside 1 to 14 still returns
                    // true after a successful request.
                    if (AttributeID == 1)
                    {
                        LogicName = DLMS._classDLMS.ClassCoTSObjects.LogicalName;
                    }
                    if (AttributeID == 2)
                    {
						StartDateTime=DLMS._classDLMS.ClassCoTSObjects.StartDateTime;
                    }
                    else if (AttributeID == 3)
                    {
						ScriptExecuted=DLMS._classDLMS.ClassCoTSObjects.ScriptExecuted;
                    }
                    else if (AttributeID == 4)
                    {
						TenantReference=DLMS._classDLMS.ClassCoTSObjects.TenantReference;
                    }
                    else if (AttributeID == 5)
                    {
						TenantId=DLMS._classDLMS.ClassCoTSObjects.TenantId;
                    }
                    else if (AttributeID == 6)
                    {
						SupplierReference=DLMS._classDLMS.ClassCoTSObjects.SupplierReference;
                    }
                    else if (AttributeID == 7)
                    {
						SupplierId=DLMS._classDLMS.ClassCoTSObjects.SupplierId;
                    }
                    else if (AttributeID == 8)
                    {
						PassiveDateTime=DLMS._classDLMS.ClassCoTSObjects.PassiveDateTime;
                    }
                    else if (AttributeID == 9)
                    {
						PassiveScriptExecuted=DLMS._classDLMS.ClassCoTSObjects.PassiveScriptExecuted;
                    }
                    else if (AttributeID == 10)
                    {
						PassiveTenantReference=DLMS._classDLMS.ClassCoTSObjects.PassiveTenantReference;
                    }
                    else if (AttributeID == 11)
                    {
						PassiveTenantId=DLMS._classDLMS.ClassCoTSObjects.PassiveTenantId;
                    }
                    else if (AttributeID == 12)
                    {
						PassiveSupplierReference=DLMS._classDLMS.ClassCoTSObjects.PassiveSupplierReference;
                    }
                    else if (AttributeID == 13)
                    {
						PassiveSupplierId=DLMS._classDLMS.ClassCoTSObjects.PassiveSupplierId;
                    }
                    else if (AttributeID == 14)
                    {
						ActivationTime=DLMS._classDLMS.ClassCoTSObjects.ActivationTime;
                    }
                    return true;
                }
                // A rejected request leaves the protocol layer's result text for the caller.
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
            catch (HDLCException hde)
            {
                // HDLC link errors propagate to the caller instead of becoming false.
                throw hde;
            }
            catch (System.Exception ex)
            {
                // Other exceptions are only logged, and _errMessage keeps whatever it held before.
                LoggingService.Info(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 设置租户/供应商切换对象属性
        /// </summary>
        /// <returns>true,false</returns>
        public override bool Set()
        {
            DLMS._classDLMS.ClassCoTSObjects.OBISCode = OBISCode;
            DLMS._classDLMS.ClassCoTSObjects.AttributeID = AttributeID;

           // Every attribute from 2 to 14 is writable. Attribute 1, or anything above 14, fails
           // with "Service not supported" before any request.
           if (AttributeID == 2)
            {
                DLMS._classDLMS.ClassCoTSObjects.StartDateTime = StartDateTime;
            }
            else if (AttributeID == 3)
            {
                DLMS._classDLMS.ClassCoTSObjects.ScriptExecuted = ScriptExecuted;
            }
            else if (AttributeID == 4)
            {
                DLMS._classDLMS.ClassCoTSObjects.TenantReference = TenantReference;
            }
            else if (AttributeID == 5)
            {
                DLMS._classDLMS.ClassCoTSObjects.TenantId = TenantId;
            }
            else if (AttributeID == 6)
            {
                DLMS._classDLMS.ClassCoTSObjects.SupplierReference = SupplierReference;
            }
            else if (AttributeID == 7)
            {
                DLMS._classDLMS.ClassCoTSObjects.SupplierId = SupplierId;
            }
            else if (AttributeID == 8)
            {
                DLMS._classDLMS.ClassCoTSObjects.PassiveDateTime = PassiveDateTime;
            }
            else if (AttributeID == 9)
            {
                DLMS._classDLMS.ClassCoTSObjects.PassiveScriptExecuted = PassiveScriptExecuted;
            }
            else if (AttributeID == 10)
            {
                DLMS._classDLMS.ClassCoTSObjects.PassiveTenantReference = PassiveTenantReference;
            }
            else if (AttributeID == 11)
            {
                DLMS._classDLMS.ClassCoTSObjects.PassiveTenantId = PassiveTenantId;
            }
            else if (AttributeID == 12)
            {
                DLMS._classDLMS.ClassCoTSObjects.PassiveSupplierReference = PassiveSupplierReference;
            }
            else if (AttributeID == 13)
            {
                DLMS._classDLMS.ClassCoTSObjects.PassiveSupplierId = PassiveSupplierId;
            }
            else if (AttributeID == 14)
            {
                DLMS._classDLMS.ClassCoTSObjects.ActivationTime = ActivationTime;
            }
            else
            {
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }

            // The request is sent only after a supported branch has stored the value.
            if (DLMS._classDLMS.ClassCoTSObjects.SetRequest())
            {
                return true;
            }
            ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
            return false;
        }

        /// <summary>
        /// 复位
        /// </summary>
        /// <returns>true,false</returns>
        public  bool Reset()
        {
            DLMS._classDLMS.ClassCoTSObjects.OBISCode = OBISCode;
            // Reset uses method 1 and ActivatePassiveValue uses method 2; neither passes an
            // argument from this class.
            DLMS._classDLMS.ClassCoTSObjects.MethodID = 1;
            if (DLMS._classDLMS.ClassCoTSObjects.Reset())
            {
                return true;
            }
            // Unlike the clock method wrappers, failures here copy the result text into
            // _errMessage.
            ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
            return false;
        }

        /// <summary>
        /// 激活被动值
        /// </summary>
        /// <returns>true,false</returns>
        public bool ActivatePassiveValue()
        {
            DLMS._classDLMS.ClassCoTSObjects.OBISCode = OBISCode;
            DLMS._classDLMS.ClassCoTSObjects.MethodID = 2;
            // This instance's fields are not touched after activation. Reading the resulting
            // values needs a Get per attribute.
            if (DLMS._classDLMS.ClassCoTSObjects.ActivatePassiveValue())
            {
                return true;
            }
            ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
            return false;
        }
    }
}
