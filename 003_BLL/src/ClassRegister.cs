/*
 * Reads and writes a register object through DLMS._classDLMS.ClassRegister. Get fetches the
 * logical name, the scaler and unit, or the value; the unit number is also looked up to a unit
 * text through DAL.IUnit. The two Set overloads write the value, or the scaler and unit, and Reset
 * invokes method 1. OBIS code and attribute or method ID are copied onto the shared protocol
 * object before each request, and refusals leave ResultMessage in ClassDLMS._errMessage.
 */
using System;
using Utils;
using Melsazo.DLMS;

namespace BLL
{
    public class ClassRegister : ClassData
    {
        #region variable definition

        /// <summary>
        /// Unit text, filled from unitid when Get reads attribute 3. Set sends only unitid, never
        /// this text.
        /// </summary>
        private string _unit;

        /// <summary>
        /// 获取或设置单位
        /// </summary>
        public string Units
        {
            get { return _unit; }
            set { _unit = value; }
        }

        /// <summary>
        /// Together with unitid, it builds the ScalerUnit that Set sends for attribute 3.
        /// </summary>
        protected int scaler;

        /// <summary>
        /// 获取或设置这个Register的Scaler
        /// </summary>
        public int Scaler
        {
            get { return scaler; }
            set { scaler = value; }
        }

        protected int unitid;

        /// <summary>
        /// 获取或设置这个Register的UnitID
        /// </summary>
        public int UnitID
        {
            get { return unitid; }
            set { unitid = value; }
        }

        #endregion
        #region Construct method
        public ClassRegister(ClassDLMS dlms)
            : base(dlms)
        {

        }
        #endregion
        #region public method
        /// <summary>
        /// Reads the attribute as a class 3 register: 1 the logical name, 3 the scaler and unit,
        /// any other the value.
        /// </summary>
        public override bool Get()
        {
            DLMS._classDLMS.ClassRegister.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassRegister.AttributeID = this.AttributeID;
            if (!DLMS._classDLMS.ClassRegister.GetRequest())
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
            if (AttributeID == 1)
                LogicName = DLMS._classDLMS.ClassRegister.LogicalName;
            else if (AttributeID == 3)
            {
                // For example, a ScalerUnit whose Unit is 30 gives unitid 30, and its decimal
                // string "30" is the key passed to GetUnitByEnumID to fill Units.
                scaler = DLMS._classDLMS.ClassRegister.ScalerUnit.Scaler;
                unitid = DLMS._classDLMS.ClassRegister.ScalerUnit.Unit;
                Units = new DAL.IUnit().GetUnitByEnumID(unitid.ToString());
            }
            else
                Value = DLMS._classDLMS.ClassRegister.Value;
            return true;
        }

        /// <summary>
        /// 用value.GetType的类型
        /// </summary>
        /// <returns>成功返回true，失败返回false</returns>
        public virtual bool Set()
        {
            DLMS._classDLMS.ClassRegister.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassRegister.AttributeID = this.AttributeID;

            // ID 2 copies Value and ID 3 a new ScalerUnit. For any other ID nothing is copied, and
            // SetRequest is still called.
            if (AttributeID == 2)
            {
                DLMS._classDLMS.ClassRegister.Value = Value;
            }
            else if (AttributeID == 3)
            {
                ScalerUnit su = new ScalerUnit();
                su.Scaler = scaler;
                su.Unit = unitid;
                DLMS._classDLMS.ClassRegister.ScalerUnit = su;
            }
            // DataType is set to -1 cast to RegisterType on every call of this overload, whereas
            // Set(RegisterType) passes the caller's type.
            DLMS._classDLMS.ClassRegister.DataType = (RegisterType)(-1);
            if (DLMS._classDLMS.ClassRegister.SetRequest())
            {
                return true;
            }
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
            }
            return false;
        }

        /// <summary>
        /// 构造指定的数据类型
        /// </summary>
        /// <param name="dataType">数据类型</param>
        /// <returns></returns>
        public virtual bool Set(RegisterType dataType)
        {
            DLMS._classDLMS.ClassRegister.OBISCode = this.OBISCode;
            // This overload always writes attribute 2, whatever AttributeID holds, and sends Value
            // with the data type the caller passed.
            DLMS._classDLMS.ClassRegister.AttributeID = 2;
            DLMS._classDLMS.ClassRegister.Value = Value;
            DLMS._classDLMS.ClassRegister.DataType = dataType;
            if (DLMS._classDLMS.ClassRegister.SetRequest())
            {
                return true;
            }
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
            }
            return false;
        }

        /// <summary>
        /// 重置
        /// </summary>
        /// <returns></returns>
        public virtual bool Reset()
        {
            // Any exception in this block makes the method return false, and on that path
            // _errMessage is not updated.
            try
            {
                DLMS._classDLMS.ClassRegister.OBISCode = this.OBISCode;
                // MethodID is fixed at 1; only the argument passed to Reset depends on the project
                // type.
                DLMS._classDLMS.ClassRegister.MethodID = 1;
                bool bResult;
                // Only project type 6 calls Reset with 1 (others 0). This set is narrower
                // than the one in the profile class.
                if (ClassDLMS.projectType == 6)
                {
                    bResult = DLMS._classDLMS.ClassRegister.Reset(1);
                }
                else
                {
                    bResult = DLMS._classDLMS.ClassRegister.Reset(0);
                }
                if (bResult)
                {
                    return true;
                }
                else
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion
    }
}
