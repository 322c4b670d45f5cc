/*
 * Reads and writes the attributes of one DLMS compact data object on a meter through a
 * DLMSOperator. Each call aims the operator's shared compact data object at this instance's OBIS
 * code, picks an attribute number and sends a get or set request. Attribute 2 is the compact
 * buffer, 3 the capture objects, 4 the template id, 5 the template description and 6 the capture
 * method. Read results are copied into this class's fields, and set requests send the current
 * field values, so fill the fields before calling a Set method.
 */
using System;
using System.Collections.Generic;
using Melsazo.DLMS;
using BLL;
using SmartSet.Common;

namespace SmartSet.Forms.ClassTemplate
{
    public class CompactDataClass : BaseClass
    {
        /// <summary>
        /// Used only to show a status message when LoadCaptureChannel gets a null operator; it
        /// stays null with the parameterless constructor, and then no message is shown.
        /// </summary>
        private MeterClass meterClass;
        private List<CaptureObject> _capobjects = new List<CaptureObject>();
        /// <summary>
        /// LoadCaptureChannel sends this OBIS string as it is, while the other protocol methods
        /// send oBis converted with OBISCode2Hex.
        /// </summary>
        private string _obis = "";
        /// <summary>
        /// Filled only by a successful ReadCompactBuffer; a failed read leaves the previous buffer
        /// in place.
        /// </summary>
        public string CompactBuffer;

        private uint templateId;
        private string templateDescription;
        private EN_CaptureMethod captureMethod;

        public List<CaptureObject> CaptureObjects
        {
            get { return _capobjects;}
            set { _capobjects = value;}
        }
        public uint TemplateId
        {
            get { return templateId; }
            set { templateId = value; }
        }
        public string TemplateDescription
        {
            get { return templateDescription; }
            set { templateDescription = value; }
        }
        public EN_CaptureMethod CaptureMethod
        {
            get { return captureMethod; }
            set { captureMethod = value; }
        }
        public string OBIS
        {
            get { return _obis; }
            set {_obis = value;}
        }

        #region constructor
        public CompactDataClass()
        {
        }
        public CompactDataClass(MeterClass meter)
        {
            meterClass = meter;
            CaptureObjects = new List<CaptureObject>();
        }

        /// <summary>
        /// Only this constructor sets both oBis and OBIS; setting the OBIS property later does not
        /// update oBis in this class.
        /// </summary>
        public CompactDataClass(MeterClass meter , string obis)
        {
            meterClass = meter;
            this.oBis = obis;
            this.OBIS = obis;
            CaptureObjects = new List<CaptureObject>();
        }
        #endregion
        /// <summary>
        /// Returns the result of LoadCaptureChannel, so on success CaptureObjects holds the list
        /// read from the meter.
        /// </summary>
        public bool FillCaptureObject(DLMSOperator dlmsoper)
        {
            if (!LoadCaptureChannel(dlmsoper))
            {
                return false;
            }
            return true;
        }

        #region 根据协议构造类
        /// <summary>
        /// 读取采集通道
        /// </summary>
        /// <param name="dlmsoper"></param>
        public bool LoadCaptureChannel(DLMSOperator dlmsoper)
        {
            // On a null operator the current list is kept and false is returned; the failure is
            // reported only through meterClass.
            if (dlmsoper != null)
            {
                _capobjects = new List<CaptureObject>();
                _capobjects.Clear();
                // The compact data object is shared on the operator, so OBIS code and attribute id
                // must be set on every call before Get, or values from an earlier request would be
                // used.
                dlmsoper.GetClassDLMS.classCompactData.OBISCode = this.OBIS;
                dlmsoper.GetClassDLMS.classCompactData.AttributeID = 3;
                Console.WriteLine(dlmsoper.GetClassDLMS.classCompactData.AttributeID);
                if (dlmsoper.GetClassDLMS.classCompactData.Get())
                {
                    _capobjects = dlmsoper.GetClassDLMS.classCompactData.CaptureObjects;
                }
                else
                {
                    // A failed read leaves CaptureObjects null, so callers that iterate it or pass
                    // it to SetCaptureObjects must check the return value first.
                    _capobjects = null;
                }
                if (_capobjects == null)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                if (meterClass != null)
                {
                    meterClass.ShowStatusText("Load capture channel failed", en_state.en_error);
                }
                return false;
            }
        }
        /// <summary>
        /// 复制采集通道对象到成员列表中
        /// </summary>
        /// <param name="list"></param>
        private void CopyCaptureObject(List<CaptureObject> list)
        {
            // Each entry is copied field by field and appended, so existing entries stay and
            // duplicates are not filtered; nothing happens if either list is null.
            if (list != null && _capobjects!=null)
            {
                foreach (CaptureObject iter in list)
                {
                    CaptureObject capobj;
                    capobj = new CaptureObject();
                    capobj.AttributeIndex = iter.AttributeIndex;
                    capobj.ClassId = iter.ClassId;
                    capobj.DataIndex = iter.DataIndex;
                    capobj.OBIS = iter.OBIS;
                    _capobjects.Add(capobj);
                }
            }
        }
        public bool ReadCompactBuffer(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                // Attribute 2 is read; on success the operator's CompactBuffer is stored, and on
                // failure or a null operator false is returned with the field unchanged.
                dlmsOper.GetClassDLMS._classDLMS.ClassCompactData.OBISCode = Common.Common.OBISCode2Hex(this.oBis);
                dlmsOper.GetClassDLMS._classDLMS.ClassCompactData.AttributeID = 2;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassCompactData.GetRequest())
                {
                    CompactBuffer = dlmsOper.GetClassDLMS._classDLMS.ClassCompactData.CompactBuffer;
                    return true;
                }
            }

            return false;
        }
        public bool SetCaptureObjects(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                // Attribute 3 is written with the current CaptureObjects list, as filled by
                // LoadCaptureChannel or assigned by the caller; the result of SetRequest is
                // returned.
                dlmsOper.GetClassDLMS._classDLMS.ClassCompactData.OBISCode = Common.Common.OBISCode2Hex(this.oBis);
                dlmsOper.GetClassDLMS._classDLMS.ClassCompactData.AttributeID = 3;
                dlmsOper.GetClassDLMS._classDLMS.ClassCompactData.CaptureObjects = this.CaptureObjects;
                return dlmsOper.GetClassDLMS._classDLMS.ClassCompactData.SetRequest();
            }

            return false;
        }
        public bool ReadTemppalteID(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                // Attribute 4 is read into templateId only when GetRequest succeeds, so a failed
                // read keeps the old id.
                dlmsOper.GetClassDLMS._classDLMS.ClassCompactData.OBISCode = Common.Common.OBISCode2Hex(this.oBis);
                dlmsOper.GetClassDLMS._classDLMS.ClassCompactData.AttributeID = 4;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassCompactData.GetRequest())
                {
                    this.templateId = dlmsOper.GetClassDLMS._classDLMS.ClassCompactData.TemplateId;
                    return true;
                }
            }
            return false;
        }
        public bool SetTemppalteID(DLMSOperator dlmsOper)
        {
            if (dlmsOper!= null)
            {
                // Writes the same attribute 4 that ReadTemppalteID reads, sending the value stored
                // in templateId.
                dlmsOper.GetClassDLMS._classDLMS.ClassCompactData.OBISCode = Common.Common.OBISCode2Hex(this.oBis);
                dlmsOper.GetClassDLMS._classDLMS.ClassCompactData.AttributeID = 4;
                dlmsOper.GetClassDLMS._classDLMS.ClassCompactData.TemplateId = this.templateId;
                return dlmsOper.GetClassDLMS._classDLMS.ClassCompactData.SetRequest();
            }
            return false;
        }
        public bool SetTemppalteDescription(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                // Attribute 5 is written from TemplateDescription; set that property before
                // calling.
                dlmsOper.GetClassDLMS._classDLMS.ClassCompactData.OBISCode = Common.Common.OBISCode2Hex(this.oBis);
                dlmsOper.GetClassDLMS._classDLMS.ClassCompactData.AttributeID = 5;
                dlmsOper.GetClassDLMS._classDLMS.ClassCompactData.TemplateDescription = this.TemplateDescription;
                return dlmsOper.GetClassDLMS._classDLMS.ClassCompactData.SetRequest();
            }
            return false;
        }
        public bool ReadTemppalteDescription(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                // On success the description read from attribute 5 replaces TemplateDescription;
                // on failure it is left as it was.
                dlmsOper.GetClassDLMS._classDLMS.ClassCompactData.OBISCode = Common.Common.OBISCode2Hex(this.oBis);
                dlmsOper.GetClassDLMS._classDLMS.ClassCompactData.AttributeID = 5;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassCompactData.GetRequest())
                {
                    this.TemplateDescription = dlmsOper.GetClassDLMS._classDLMS.ClassCompactData.TemplateDescription;
                    return true;
                }
            }
            return false;
        }
        public bool SetCaptureMethods(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                // Attribute 6 is written from the CaptureMethod property, which is the same field
                // that ReadCaptureMethods fills.
                dlmsOper.GetClassDLMS._classDLMS.ClassCompactData.OBISCode = Common.Common.OBISCode2Hex(this.oBis);
                dlmsOper.GetClassDLMS._classDLMS.ClassCompactData.AttributeID = 6;
                dlmsOper.GetClassDLMS._classDLMS.ClassCompactData.CaptureMethod = this.CaptureMethod;
                return dlmsOper.GetClassDLMS._classDLMS.ClassCompactData.SetRequest();
            }
            return false;
        }
        public bool ReadCaptureMethods(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                // Reads attribute 6 into CaptureMethod, and only when GetRequest succeeds.
                dlmsOper.GetClassDLMS._classDLMS.ClassCompactData.OBISCode = Common.Common.OBISCode2Hex(this.oBis);
                dlmsOper.GetClassDLMS._classDLMS.ClassCompactData.AttributeID = 6;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassCompactData.GetRequest())
                {
                    this.CaptureMethod = dlmsOper.GetClassDLMS._classDLMS.ClassCompactData.CaptureMethod;
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region 以下函数不需要实现
        /// <summary>
        /// Calling either XML method throws NotImplementedException, so this class cannot be loaded
        /// from or saved to XML through these overrides.
        /// </summary>
        public override bool ImportXML(string filename)
        {
            throw new NotImplementedException();
        }
        public override bool ExportXML(string filename)
        {
            throw new NotImplementedException();
        }
        #endregion

        /// <summary>
        /// Any call throws NotImplementedException, so instances cannot be compared or sorted
        /// through this method.
        /// </summary>
        public override int CompareTo(object obj)
        {
            throw new NotImplementedException();
        }
    }
}
