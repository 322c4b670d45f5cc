/*
 * Reads and writes the attributes of one association object on a meter, addressed by the OBIS code
 * held in oBis. Each Read method does the same three steps on the ClassAssociationLN object
 * reached through the given DLMSOperator: set its OBISCode and an attribute number, call
 * GetRequest, and on success copy one property into the matching public field of this class.
 * SetSecret, AddObject, RemoveObject and ChangeHLSSecret send changes the same way, and their
 * result is the library call's result. All methods return false when dlmsOper is null. The request
 * object is shared between calls, so each call sets its own OBIS code and attribute number before
 * sending.
 */
using System;


namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// 关联类
    /// </summary>
    public class AssociationLNClass : BaseClass
    {
        /// <summary>
        /// Application Context Name
        /// </summary>
        public string ApplicationContextName;

        /// <summary>
        /// 主机类型id
        /// </summary>
        public Melsazo.DLMS.AssociatedPartnersType
            AssociatedPartnersId;
        /// <summary>
        /// 关联状态
        /// </summary>
        public Melsazo.DLMS.AssociationStatusType AssociationStatus;

        /// <summary>
        /// 对象列表
        /// </summary>
        public Melsazo.DLMS.ObjectListElement[] ObjectList;

        /// <summary>
        /// LLS 密钥
        /// </summary>
        public string LlsKey;

        /// <summary>
        /// 认证方式名称
        /// </summary>
        public string MechanismName;

        /// <summary>
        /// The new modifier hides a member of the same name in BaseClass, so code that reaches this
        /// object through a BaseClass reference sees the base member, not this field.
        /// </summary>
        public new int Obj_Set_Ver;

        /// <summary>
        /// Filled by ReadXDLMSContextInfo from attribute 5.
        /// </summary>
        public Melsazo.DLMS.XDLMSContextType XDLMSContextInfo;

        /// <summary>
        /// 属性9,当前启用的安全策略对象的obis
        /// </summary>
        public string Security_setup_reference;


        /// <summary>
        /// Stored by the parameter constructor.
        /// </summary>
        private MeterClass meterClass;

        /// <summary>
        /// default constructer
        /// </summary>
        public AssociationLNClass()
        { }
        /// <summary>
        /// paramter constructer
        /// </summary>
        /// <param name="meter"></param>
        /// <param name="obis"></param>
        public AssociationLNClass(MeterClass meter, string obis)
        {
            // oBis is inherited from BaseClass. The default constructor never sets it, so that
            // path needs oBis assigned before any request method is called.
            this.meterClass = meter;
            this.oBis = obis;
        }

        /// <summary>
        /// 读取对象列表
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <returns></returns>
        public bool ReadObjectList(BLL.DLMSOperator dlmsOper)
        {
            // A null operator sends nothing and returns false. A failed GetRequest also returns
            // false and leaves ObjectList holding its previous value.
            if (dlmsOper != null)
            {
                // GetRequest sends whatever OBISCode and AttributeID the shared object holds at
                // that moment, and every other method overwrites them. Both must therefore be set
                // right before the request.
                dlmsOper.GetClassDLMS._classDLMS.ClassAssociationLN.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassAssociationLN.AttributeID = 2;

                if (dlmsOper.GetClassDLMS._classDLMS.ClassAssociationLN.GetRequest())
                {
                    // The result is taken from the shared object's ObjectList property only after
                    // GetRequest reports success.
                    this.ObjectList = dlmsOper.GetClassDLMS._classDLMS.ClassAssociationLN.ObjectList;
                   
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 读取主机id
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <returns></returns>
        public bool ReadAssociatedPartnersId(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassAssociationLN.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassAssociationLN.AttributeID = 3;

                if (dlmsOper.GetClassDLMS._classDLMS.ClassAssociationLN.GetRequest())
                {
                    this.AssociatedPartnersId = dlmsOper.GetClassDLMS._classDLMS.ClassAssociationLN.AssociatedPartnersId;
                    return true;
                }
            }
            return false;
        }

        public bool ReadApplicationContextName(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassAssociationLN.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassAssociationLN.AttributeID = 4;

                if (dlmsOper.GetClassDLMS._classDLMS.ClassAssociationLN.GetRequest())
                {
                    this.ApplicationContextName = dlmsOper.GetClassDLMS._classDLMS.ClassAssociationLN.ApplicationContextName;
                    return true;
                }
            }
            return false;
        }

        public bool ReadXDLMSContextInfo(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassAssociationLN.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassAssociationLN.AttributeID = 5;

                if (dlmsOper.GetClassDLMS._classDLMS.ClassAssociationLN.GetRequest())
                {
                    this.XDLMSContextInfo = dlmsOper.GetClassDLMS._classDLMS.ClassAssociationLN.XDLMSContextInfo;
                    return true;
                }
            }
            return false;
        }

        public bool ReadAuthenticationMechanismName(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassAssociationLN.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassAssociationLN.AttributeID = 6;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassAssociationLN.GetRequest())
                {
                    this.MechanismName = dlmsOper.GetClassDLMS._classDLMS.ClassAssociationLN.MechanismName;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 读取auth密钥
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <returns></returns>
        public bool ReadSecret(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                // oBis may be in either form. A value containing a dot is passed through
                // OBISCode2Hex, and any other value is sent as it stands. If oBis is null, IndexOf
                // throws here before anything is sent.
                if (this.oBis.IndexOf(".") != -1)
                {
                    dlmsOper.GetClassDLMS._classDLMS.ClassAssociationLN.OBISCode = SmartSet.Common.Common.OBISCode2Hex(this.oBis);
                }
                else
                {
                    dlmsOper.GetClassDLMS._classDLMS.ClassAssociationLN.OBISCode = this.oBis;
                }
                dlmsOper.GetClassDLMS._classDLMS.ClassAssociationLN.AttributeID = 7;

                if (dlmsOper.GetClassDLMS._classDLMS.ClassAssociationLN.GetRequest())
                {
                    this.LlsKey = dlmsOper.GetClassDLMS._classDLMS.ClassAssociationLN.LLSSecret;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 设置认证密钥
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <returns></returns>
        public bool SetSecret(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                // Unlike ReadSecret, this converts oBis with OBISCode2Hex with no check for a dot.
                // The other read methods pass oBis unchanged.
                dlmsOper.GetClassDLMS._classDLMS.ClassAssociationLN.OBISCode = SmartSet.Common.Common.OBISCode2Hex(this.oBis);
                dlmsOper.GetClassDLMS._classDLMS.ClassAssociationLN.AttributeID = 7;
                // LlsKey must already hold the value to write, for example one read by ReadSecret
                // and then edited by the caller. The bool from SetRequest is returned directly.
                dlmsOper.GetClassDLMS._classDLMS.ClassAssociationLN.LLSSecret   = this.LlsKey;
                return dlmsOper.GetClassDLMS._classDLMS.ClassAssociationLN.SetRequest();
            }
            return false;

        }

        /// <summary>
        /// 读取关联状态
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <returns></returns>
        public bool ReadAssociationStatus(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassAssociationLN.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassAssociationLN.AttributeID = 8;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassAssociationLN.GetRequest())
                {
                    this.AssociationStatus = dlmsOper.GetClassDLMS._classDLMS.ClassAssociationLN.AssociationStatus;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 为对象列表增加一项
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <param name="objectListElement"></param>
        /// <returns></returns>
        public bool AddObject(BLL.DLMSOperator dlmsOper, Melsazo.DLMS.ObjectListElement objectListElement)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassAssociationLN.OBISCode = oBis;
                // No AttributeID is set here, so the library's AddObject decides what is sent. The
                // local ObjectList is not updated, so call ReadObjectList again to see the change.
                return dlmsOper.GetClassDLMS._classDLMS.ClassAssociationLN.AddObject(objectListElement);
            }
            return false;
        }

        /// <summary>
        /// 移除对象列表中的项
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <param name="objectListElement"></param>
        /// <returns></returns>
        public bool RemoveObject(BLL.DLMSOperator dlmsOper, Melsazo.DLMS.ObjectListElement objectListElement)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassAssociationLN.OBISCode = oBis;
                // Like AddObject, this leaves the local ObjectList as it was, and only a later
                // ReadObjectList reflects the removal.
                return dlmsOper.GetClassDLMS._classDLMS.ClassAssociationLN.RemoveObject(objectListElement);
            }
            return false;
        }

        /// <summary>
        /// 修改当前HLS密码
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <param name="newKey"></param>
        /// <param name="masterKey"></param>
        /// <returns></returns>
        public bool ChangeHLSSecret(BLL.DLMSOperator dlmsOper, string newKey, string masterKey)
        {
            if (dlmsOper != null)
            {
                // This goes through GetClassDLMS.classAssociationLN, not the
                // _classDLMS.ClassAssociationLN path the other methods use, so the OBIS code is
                // set on that object. newKey and masterKey are passed on unchanged.
                dlmsOper.GetClassDLMS.classAssociationLN.OBISCode = SmartSet.Common.Common.OBISCode2Hex(this.oBis);
                return dlmsOper.GetClassDLMS.classAssociationLN.ChangeHlsSecret(newKey, masterKey);
            }
            return false;
 
        }

        
        /// <summary>
        /// 读取属性9
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <returns></returns>
        public bool Read_security_setup_reference(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassAssociationLN.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassAssociationLN.AttributeID = 9;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassAssociationLN.GetRequest())
                {
                    // On a failed request Security_setup_reference keeps its previous value, and
                    // false is returned.
                    this.Security_setup_reference = dlmsOper.GetClassDLMS._classDLMS.ClassAssociationLN.Security_setup_reference;
                    return true;
                }
            }
            return false;
 
        }
    }
}
