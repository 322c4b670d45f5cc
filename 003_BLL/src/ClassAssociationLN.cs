/*
 * Reads and writes the attributes of a logical-name association object on a meter. It copies this
 * wrapper's OBIS code and attribute or method number onto the shared protocol object held by
 * ClassDLMS, issues the request there, and copies the result back into local fields. Attribute 2,
 * the object list, takes its own path that flattens every listed object into one ObjectListUtil
 * row per attribute and per method. Failed reads store the protocol's result text in
 * ClassDLMS._errMessage, or log it for the object list; HDLCException is rethrown, and other
 * exceptions become a false return. Only the LLS secret can be written, and methods 2, 3 and 4 are
 * passed straight through.
 */
using System;
using System.Collections.Generic;
using Melsazo.DLMS;
using Utils;
using Utils.DBUtility;

namespace BLL
{
    public class ClassAssociationLN:ClassBase
    {
        /// <summary>
        /// Object-set version stamped on each row; GetAttribute2 resets it to 0 and nothing here
        /// changes it afterwards.
        /// </summary>
        private int obj_set_ver;
        /// <summary>
        /// _clsid, _obiscode and _version hold the current object's values while GetAttribute2
        /// builds that object's rows; after the loop they keep the last object's values.
        /// </summary>
        private int _clsid;
        private string _obiscode;
        private int _version;
        /// <summary>
        /// Rows built by GetAttribute2. Nothing here clears this list, so each successful read
        /// appends to the rows left by earlier reads.
        /// </summary>
        private List<ObjectListUtil> _objlist = new List<ObjectListUtil>();
        /// <summary>
        /// Backing store for the LLS secret: filled by Get on attribute 7 and sent by Set on
        /// attribute 7.
        /// </summary>
        private string llsKey;

        public int Obj_Set_Ver
        {
            get { return obj_set_ver; }
        }

        /// <summary>
        /// Returns the live list itself, so a caller holding it also sees rows appended by later
        /// reads.
        /// </summary>
        public List<ObjectListUtil> GetObjectList
        {
            get { return _objlist; }
        }

        #region public get and set

        private AssociatedPartnersType associatedPartnersId;

        public AssociatedPartnersType AssociatedPartnersId
        {
            get { return associatedPartnersId; }
            set { associatedPartnersId = value; }
        }

        private string applicationContextName;

        public string ApplicationContextName
        {
            get { return applicationContextName; }
            set { applicationContextName = value; }
        }

        private XDLMSContextType xDLMSContextInfo;

        public XDLMSContextType XDLMSContextInfo
        {
            get { return xDLMSContextInfo; }
            set { xDLMSContextInfo = value; }
        }

        private string mechanismName;

        public string MechanismName
        {
            get { return mechanismName; }
            set { mechanismName = value; }
        }

        private AssociationStatusType associationStatus;

        public AssociationStatusType AssociationStatus
        {
            get { return associationStatus; }
            set { associationStatus = value; }
        }

        public string LlsKey
        {
            get { return llsKey; }
            set { llsKey = value; }
        }
        #endregion

        public ClassAssociationLN(ClassDLMS dlms): base(dlms)
        {

        }

        /// <summary>
        /// Reads attribute 2 and expands it. For each object it adds one row per attribute access
        /// entry (IsAttribute 1), then one row per method access entry (IsAttribute 0), numbered by
        /// a serial that runs on across objects. Example: an object with three attributes and two
        /// methods gets serials 1 to 5, and the next object starts at 6.
        /// </summary>
        private bool GetAttribute2()
        {
            try
            {
                DLMS._classDLMS.ClassAssociationLN.OBISCode = OBISCode;
                DLMS._classDLMS.ClassAssociationLN.AttributeID = AttributeID;
                if (DLMS._classDLMS.ClassAssociationLN.GetRequest())
                {
                    int ser = 1;
                    obj_set_ver = 0;
                    for (int i = 0; i < DLMS._classDLMS.ClassAssociationLN.ObjectList.Length; i++)
                    {
                        _clsid = DLMS._classDLMS.ClassAssociationLN.ObjectList[i].ClassId;
                        // If Convert.ToInt32 throws on a version value, the catch-all below
                        // returns false, and rows already added for earlier objects stay in
                        // _objlist.
                        _version = Convert.ToInt32(DLMS._classDLMS.ClassAssociationLN.ObjectList[i].Version);
                        _obiscode = DLMS._classDLMS.ClassAssociationLN.ObjectList[i].LogicalName;
                        for (int j = 0; j < DLMS._classDLMS.ClassAssociationLN.ObjectList[i].AccessRight.AttributeAccess.Length; j++)
                        {
                            ObjectListUtil objlist = new ObjectListUtil();
                            objlist.ClassID = _clsid;
                            objlist.ClassVersion = _version;
                            objlist.OBISCodeNumber = _obiscode;
                            // Every row carries an empty ShortName; only the logical name is
                            // filled as the object's address.
                            objlist.ShortName = "";
                            objlist.IsAttribute = 1;
                            objlist.AttributeID = DLMS._classDLMS.ClassAssociationLN.ObjectList[i].AccessRight.AttributeAccess[j].AttributeId;
                            objlist.AccessModeRights = (int)DLMS._classDLMS.ClassAssociationLN.ObjectList[i].AccessRight.AttributeAccess[j].AccessMode;
                            objlist.Obj_Set_Ver = obj_set_ver;
                            objlist.SerialNumber = ser++;
                            _objlist.Add(objlist);
                        }
                        for (int m = 0; m < DLMS._classDLMS.ClassAssociationLN.ObjectList[i].AccessRight.MethodAccess.Length; m++)
                        {
                            ObjectListUtil objlist = new ObjectListUtil();
                            objlist.ClassID = _clsid;
                            objlist.ClassVersion = _version;
                            objlist.OBISCodeNumber = _obiscode;
                            objlist.ShortName = "";
                            objlist.IsAttribute = 0;
                            objlist.AttributeID = DLMS._classDLMS.ClassAssociationLN.ObjectList[i].AccessRight.MethodAccess[m].MethodId;
                            // The method access mode is stored as it comes, while the attribute
                            // access mode above is cast to int.
                            objlist.AccessModeRights = DLMS._classDLMS.ClassAssociationLN.ObjectList[i].AccessRight.MethodAccess[m].AccessMode;
                            objlist.Obj_Set_Ver = obj_set_ver;
                            objlist.SerialNumber = ser++;
                            _objlist.Add(objlist);
                        }
                    }
                    return true;
                }
                // Unlike Get, a refused object-list read is only logged at fatal level, and
                // ClassDLMS._errMessage is left unchanged.
                LoggingService.Fatal(DLMS._classDLMS.ResultMessage);
                return false;
            }
            catch (HDLCException ex)
            {
                // Link-level errors reach the caller; any other exception makes the read return
                // false.
                throw ex;
            }
            catch
            {
                return false;
            }
        }

       /// <summary>
       /// Attribute 2 is sent to GetAttribute2 before the shared object is touched, because it
       /// fills the row list rather than one field. Attribute 1 is tested on its own, then 3 to 8
       /// pick one field each. Any other number that the device answers still returns true with no
       /// field changed.
       /// </summary>
       public override bool Get()
        {
           if (AttributeID == 2)
           {
               return GetAttribute2();
           }
            DLMS._classDLMS.ClassAssociationLN.OBISCode = OBISCode;
            DLMS._classDLMS.ClassAssociationLN.AttributeID = AttributeID;
            try
            {
                if (DLMS._classDLMS.ClassAssociationLN.GetRequest())
                {
                    if (AttributeID == 1)
                    {
                        LogicName = DLMS._classDLMS.ClassAssociationLN.LogicalName;
                    }
                    if (AttributeID == 3)
                    {
                        associatedPartnersId = DLMS._classDLMS.ClassAssociationLN.AssociatedPartnersId;
                    }
                    else if (AttributeID == 4)
                    {
                        applicationContextName = DLMS._classDLMS.ClassAssociationLN.ApplicationContextName;
                    }
                    else if (AttributeID == 5)
                    {
                        xDLMSContextInfo = DLMS._classDLMS.ClassAssociationLN.XDLMSContextInfo;
                    }
                    else if (AttributeID == 6)
                    {
                        mechanismName = DLMS._classDLMS.ClassAssociationLN.MechanismName;
                    }
                    else if (AttributeID == 7)
                    {
                        llsKey = DLMS._classDLMS.ClassAssociationLN.LLSSecret;
                    }
                    else if (AttributeID == 8)
                    {
                        associationStatus = DLMS._classDLMS.ClassAssociationLN.AssociationStatus;
                    }
                    return true;                    
                }
                // ClassDLMS._errMessage is a static field shared by every wrapper, so the next
                // failure anywhere overwrites this text.
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
            catch (HDLCException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                LoggingService.Info(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Only attribute 7 is writable: llsKey is copied onto the shared object and SetRequest
        /// sends it. Any other number fails with "Service not supported" before a request is made,
        /// but the shared object's OBIS code and attribute number have already been overwritten by
        /// then. Exceptions here are not caught.
        /// </summary>
        public override bool Set()
        {
            DLMS._classDLMS.ClassAssociationLN.OBISCode = OBISCode;
            DLMS._classDLMS.ClassAssociationLN.AttributeID = AttributeID;

            if (AttributeID == 7)
            {
                DLMS._classDLMS.ClassAssociationLN.LLSSecret = llsKey;
            }
            else
            {
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }
            if (DLMS._classDLMS.ClassAssociationLN.SetRequest())
            {
                return true;
            }
            ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
            return false;
        }

        /// <summary>
        /// Invokes method 3 with the given object-list element and returns the protocol object's
        /// result; no error text is copied.
        /// </summary>
        public bool AddObject(ObjectListElement aObject)
        {
            DLMS._classDLMS.ClassAssociationLN.OBISCode = OBISCode;
            DLMS._classDLMS.ClassAssociationLN.MethodID = 3;
            return DLMS._classDLMS.ClassAssociationLN.AddObject(aObject);
        }

        /// <summary>
        /// Same as AddObject, but with method 4 and RemoveObject.
        /// </summary>
        public bool RemoveObject(ObjectListElement aObject)
        {
            DLMS._classDLMS.ClassAssociationLN.OBISCode = OBISCode;
            DLMS._classDLMS.ClassAssociationLN.MethodID = 4;
            return DLMS._classDLMS.ClassAssociationLN.RemoveObject(aObject);
        }

        /// <summary>
        /// Invokes method 2, passing the new key and the master key, and returns the protocol
        /// object's result unchanged.
        /// </summary>
        public bool ChangeHlsSecret(string newKey, string masterKey)
        {
            DLMS._classDLMS.ClassAssociationLN.OBISCode = OBISCode;
            DLMS._classDLMS.ClassAssociationLN.MethodID = 2;
            return DLMS._classDLMS.ClassAssociationLN.ChangeHlsSecret(newKey, masterKey);
        }

        public override bool ReadFromHHU(object classobj)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
