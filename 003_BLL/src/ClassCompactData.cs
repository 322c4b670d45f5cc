/*
 * Wraps the compact data object, interface class 62, for one meter connection. The caller sets
 * OBISCode and AttributeID, then calls Get, Set, Reset or CaptureOnceAgain. Each call first needs
 * DeviceConnected or a pre-established association. It then copies the OBIS code, plus the
 * attribute number for reads and writes, onto the lower-level object reached through
 * DLMS._classDLMS and runs the request there. Every false return leaves its reason in the static
 * ClassDLMS._errMessage, so a caller should read it before the next call overwrites it.
 */
using System.Collections.Generic;
using Melsazo.DLMS;

namespace BLL
{
    /// <summary>
    /// The Compact Data profile
    /// </summary>
    public class ClassCompactData : ClassData
    {
        /// <summary>
        /// Attribute 2 as read from the meter. Get fills it, but Set rejects attribute 2, so
        /// changing this value is never sent to the device.
        /// </summary>
        string compactBuffer;
        /// <summary>
        /// compactBuffer
        /// </summary>
        public string CompactBuffer
        {
            get { return compactBuffer; }
            set { compactBuffer = value; }
        }
        /// <summary>
        /// Attribute 4. Get reads it and Set writes it.
        /// </summary>
        uint templateId;
        /// <summary>
        /// TemplateId
        /// </summary>
        public uint TemplateId
        {
            get { return templateId; }
            set { templateId = value; }
        }

        /// <summary>
        /// Attribute 3. It starts as an empty list, so it is not null before the first read, and a
        /// successful Get for attribute 3 replaces it.
        /// </summary>
        List<CaptureObject> captureObjects = new List<CaptureObject>();

        public List<CaptureObject> CaptureObjects
        {
            get { return captureObjects; }
            set { captureObjects = value; }
        }
        /// <summary>
        /// Attribute 5. Get reads it and Set writes it.
        /// </summary>
        string templateDescription;
        /// <summary>
        /// TemplateDescription
        /// </summary>
        public string TemplateDescription
        {
            get { return templateDescription; }
            set { templateDescription = value; }
        }
        /// <summary>
        /// Attribute 6, carried as the EN_CaptureMethod enum in both directions.
        /// </summary>
        EN_CaptureMethod captureMethod;
        /// <summary>
        /// captureMethod
        /// </summary>
        public EN_CaptureMethod CaptureMethod
        {
            get { return captureMethod; }
            set { captureMethod = value; }
        }
        Common common;
        /// <summary>
        /// 定义compactData对象
        /// </summary>
        /// <param name="dlms"></param>
        public ClassCompactData(ClassDLMS dlms)
            : base(dlms)
        {
            // 62 is the DLMS/COSEM interface class number for compact data, stored in the
            // base-class field classId.
            this.classId = 62;
            common = new Common(dlms._classDLMS, dlms.ProjectType);
        }
        /// <summary>
        /// Get 
        /// </summary>
        /// <returns></returns>
        public override bool Get()
        {
            // A read is tried only while the link is up or an association is pre-established.
            // Otherwise nothing is sent and a fixed disconnect message is stored.
            if (DLMS._classDLMS.DeviceConnected || DLMS.bPreEstablished)
            {
                // GetRequest takes no arguments, so the object and attribute to read are handed
                // over through these two properties before it runs.
                DLMS._classDLMS.ClassCompactData.OBISCode = OBISCode;
                DLMS._classDLMS.ClassCompactData.AttributeID = AttributeID;
                if (DLMS._classDLMS.ClassCompactData.GetRequest())
                {
                    // Only the property matching AttributeID is refreshed; for example,
                    // AttributeID 4 copies TemplateId and leaves the rest untouched. An ID outside
                    // 1 to 6 still returns true with nothing copied.
                    if (this.AttributeID == 1)
                    {
                        this.LogicName = DLMS._classDLMS.ClassCompactData.LogicalName;
                    }
                    if (this.AttributeID == 2)
                    {
                        this.CompactBuffer = DLMS._classDLMS.ClassCompactData.CompactBuffer;
                    }
                    if (this.AttributeID == 3)
                    {
                        this.captureObjects = DLMS._classDLMS.ClassCompactData.CaptureObjects;
                    }
                    if (this.AttributeID == 4)
                    {
                        this.TemplateId = DLMS._classDLMS.ClassCompactData.TemplateId;
                    }
                    if (this.AttributeID == 5)
                    {
                        this.TemplateDescription = DLMS._classDLMS.ClassCompactData.TemplateDescription;
                    }
                    if (this.AttributeID == 6)
                    {
                        this.CaptureMethod = DLMS._classDLMS.ClassCompactData.CaptureMethod;
                    }
                    return true;
                }
                else
                {
                    // The lower layer's ResultMessage becomes the shared error text that callers
                    // read after a false return.
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            else
            {
                ClassDLMS._errMessage = "the communication was disconnect!";
                return false;
            }
        }
        /// <summary>
        /// set
        /// </summary>
        /// <returns></returns>
        public override bool Set()
        {
            if (DLMS._classDLMS.DeviceConnected || DLMS.bPreEstablished)
            {
                DLMS._classDLMS.ClassCompactData.OBISCode = OBISCode;
                DLMS._classDLMS.ClassCompactData.AttributeID = AttributeID;
                // Only attributes 3 to 6 can be written. Attribute 1 (logical name), attribute 2
                // (buffer) and any other number fall to the final else and return false before any
                // request is sent.
                if (this.AttributeID == 3)
                {
                    DLMS._classDLMS.ClassCompactData.CaptureObjects = this.captureObjects;
                }
                else if (this.AttributeID == 4)
                {
                    DLMS._classDLMS.ClassCompactData.TemplateId = this.TemplateId;
                }
                else if (this.AttributeID == 5)
                {
                    DLMS._classDLMS.ClassCompactData.TemplateDescription = this.TemplateDescription;
                }
                else if (this.AttributeID == 6)
                {
                    DLMS._classDLMS.ClassCompactData.CaptureMethod = this.CaptureMethod;
                }
                else
                {
                    ClassDLMS._errMessage = "Service not supported";
                    return false;
                }

                // Sent only after the value for the chosen attribute has been placed on the
                // lower-level object.
                if (DLMS._classDLMS.ClassCompactData.SetRequest())
                {
                    return true;
                }
                else
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            else
            {
                ClassDLMS._errMessage = "the communication was disconnect!";
                return false;
            }
        }
        /// <summary>
        /// 重置
        /// </summary>
        /// <returns></returns>
        public bool Reset()
        {
            if (DLMS._classDLMS.DeviceConnected || DLMS.bPreEstablished)
            {
                // Reset is an action on the object rather than an attribute access, so only the
                // OBIS code is handed over and AttributeID is not used.
                DLMS._classDLMS.ClassCompactData.OBISCode = this.OBISCode;
                // The three listed project types pass 1 to the lower-level Reset, and every other
                // project type passes 0.
                if (ClassDLMS.projectType == ProjectType.JaltaRio || ClassDLMS.projectType == ProjectType.GarroRel || ClassDLMS.projectType == ProjectType.PelsaRio)
                {
                    if (DLMS._classDLMS.ClassCompactData.Reset(1))
                    {
                        return true;
                    }
                    else
                    {
                        ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                        return false;
                    }
                }
                else
                {
                    if (DLMS._classDLMS.ClassCompactData.Reset(0))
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
            else
            {
                ClassDLMS._errMessage = "the communication was disconnect!";
                return false;
            }
        }
        /// <summary>
        /// 再次捕获
        /// </summary>
        /// <returns></returns>
        public bool CaptureOnceAgain()
        {
            if (DLMS._classDLMS.DeviceConnected || DLMS.bPreEstablished)
            {
                // As in Reset, only the OBIS code is handed over before the action runs.
                DLMS._classDLMS.ClassCompactData.OBISCode = this.OBISCode;
                // Same project-type split as Reset: 1 for the three listed types, 0 for all
                // others.
                if (ClassDLMS.projectType == ProjectType.JaltaRio || ClassDLMS.projectType == ProjectType.GarroRel || ClassDLMS.projectType == ProjectType.PelsaRio)
                {
                    if (DLMS._classDLMS.ClassCompactData.CaptureOnceAgain(1))
                    {
                        return true;
                    }
                    else
                    {
                        ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                        return false;
                    }
                }
                else
                {
                    if (DLMS._classDLMS.ClassCompactData.CaptureOnceAgain(0))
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
            else
            {
                ClassDLMS._errMessage = "the communication was disconnect!";
                return false;
            }
        }
    }
}
