/*
 * Reads and writes meter object attributes by choosing a handler per class ID at run time. The
 * class ID comes either from DBObjectLists, looked up by OBIS code and object-set version, or from
 * the caller, and it selects a factory name from a fixed map. The factory is created by reflection
 * from the BLL assembly and yields an ObjectData bound to the shared ClassDLMS, which performs the
 * actual Get or Set. The Get overloads return the record with Result filled, or null on a failed
 * lookup or most exceptions. The Set overloads return false in the same cases.
 */
using System;
using System.Collections.Generic;
using Utils;
using Melsazo.DLMS;
using System.Reflection;
using BLL.Factory;

namespace BLL
{
    internal class ReadMulRegisters
    {
        public ReadMulRegisters(ClassDLMS dlms, string obj_set_ver, DBObjectLists db)
        {
            _dlms = dlms;
            _obj_set_ver = obj_set_ver;
            this.db = db;
            this.InitialDictionary();
        }

        /// <summary>
        /// Maps class IDs 1, 3, 4, 8, 17 and 64 to factory type names. The ContainsKey checks keep
        /// Add from throwing on a duplicate key if this runs again.
        /// </summary>
        private void InitialDictionary()
        {
            if (!this.dictionary.ContainsKey(1))
            {
                this.dictionary.Add(1, "DataFactory");
            }
            if (!this.dictionary.ContainsKey(3))
            {
                this.dictionary.Add(3, "RegisterFactory");
            }
            if (!this.dictionary.ContainsKey(4))
            {
                this.dictionary.Add(4, "ExtendRegisterFactory");
            }
            if (!this.dictionary.ContainsKey(8))
            {
                this.dictionary.Add(8, "ClockFactory");
            }
            if (!this.dictionary.ContainsKey(17))
            {
                this.dictionary.Add(17, "SAPFactory");
            }
            if (!this.dictionary.ContainsKey(64))
            {
                this.dictionary.Add(64, "SecuritySetupFactory");
            }
        }

        /// <summary>
        /// Passed to every database lookup together with the OBIS code; the constructor overwrites
        /// this default.
        /// </summary>
        private string _obj_set_ver = "0";

        private Dictionary<int, string> dictionary = new Dictionary<int, string>();

        private ClassDLMS _dlms;

        private DBObjectLists db;

        /// <summary>
        /// classID stays -1 when the database has no record for the OBIS code, and the method
        /// returns null. A class ID without a factory mapping returns the record with Result unset.
        /// This overload always reads attribute 2.
        /// </summary>
        internal SingleRegisterData Get(String obis)
        {
            int classID = -1;
            SingleRegisterData dbobj = db.GetKeyAndValueByOBIS(obis, _obj_set_ver);
            if (dbobj != null)
            {
                classID = dbobj.ClassID;
            }
            if (classID == -1)
            {
                return null;
            }
            string transName;
            try
            {
                if (this.dictionary.TryGetValue(classID, out transName))
                {
                    // The type name is "BLL.Factory." plus the mapped name; for example, class ID
                    // 3 gives BLL.Factory.RegisterFactory. A missing type leads to a null factory,
                    // whose ObjectCreate call throws, and any such failure ends in the catch with
                    // a null result.
                    ObjectFactory procFactory = (ObjectFactory)Assembly.Load("BLL").CreateInstance("BLL.Factory." + transName);
                    ObjectData proc = procFactory.ObjectCreate(this._dlms);
                    dbobj.Result = proc.Get(obis, 2);
                }
            }
            catch (Exception ex)
            {
                return null;
            }
            return dbobj;
        }

        /// <summary>
        /// rlt is cleared first, so every early return leaves it false. Otherwise proc.Get sets it
        /// by reference.
        /// </summary>
        internal SingleRegisterData Get(String obis, ref Boolean rlt)
        {
            rlt = false;
            int classID = -1;
            SingleRegisterData dbobj = db.GetKeyAndValueByOBIS(obis, _obj_set_ver);
            if (dbobj != null)
            {
                classID = dbobj.ClassID;
            }
            if (classID == -1)
            {
                return null;
            }
            try
            {
                string transName;
                if (this.dictionary.TryGetValue(classID, out transName))
                {
                    ObjectFactory procFactory = (ObjectFactory)Assembly.Load("BLL").CreateInstance("BLL.Factory." + transName);
                    ObjectData proc = procFactory.ObjectCreate(this._dlms);
                    dbobj.Result = proc.Get(obis, 2, ref rlt);
                }
            }
            catch (Exception ex)
            {
                return null;
            }
            return dbobj;
        }

        /// <summary>
        /// The caller supplies the class ID as text, so no database lookup is made and the returned
        /// record holds only ClassID and Result. The conversion on the next line sits outside the
        /// try, so a non-numeric classid throws a FormatException to the caller. An HDLCException
        /// from the read is rethrown, while other exceptions give null.
        /// </summary>
        internal SingleRegisterData Get(String obis, String classid, Byte attrid)
        {
            SingleRegisterData dbobj = new SingleRegisterData();
            dbobj.ClassID = Convert.ToInt32(classid);
            try
            {
                string transName;
                if (this.dictionary.TryGetValue(Convert.ToInt32(classid), out transName))
                {
                    ObjectFactory procFactory = (ObjectFactory)Assembly.Load("BLL").CreateInstance("BLL.Factory." + transName);
                    ObjectData proc = procFactory.ObjectCreate(this._dlms);
                    dbobj.Result = proc.Get(obis, attrid);
                }
            }
            catch (HDLCException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                return null;
            }
            return dbobj;
        }

        /// <summary>
        /// Same rules as the overload above, with the read outcome reported through rlt, which
        /// starts as false.
        /// </summary>
        internal SingleRegisterData Get(String obis, String classid, Byte attrid, ref Boolean rlt)
        {
            rlt = false;
            SingleRegisterData dbobj = new SingleRegisterData();
            dbobj.ClassID = Convert.ToInt32(classid);
            try
            {
                string transName;
                if (this.dictionary.TryGetValue(Convert.ToInt32(classid), out transName))
                {
                    ObjectFactory procFactory = (ObjectFactory)Assembly.Load("BLL").CreateInstance("BLL.Factory." + transName);
                    ObjectData proc = procFactory.ObjectCreate(this._dlms);
                    dbobj.Result = proc.Get(obis, attrid, ref rlt);
                }
            }
            catch (HDLCException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                return null;
            }
            return dbobj;
        }

        /// <summary>
        /// Finds the class ID by OBIS code, as Get does. Returns false when the record is missing,
        /// the class has no factory, or anything throws. ObjectData.Set takes value before attrid.
        /// </summary>
        internal Boolean Set(String obis, Byte attrid, Object value)
        {
            int classID = -1;
            SingleRegisterData dbobj = db.GetKeyAndValueByOBIS(obis, _obj_set_ver);
            if (dbobj != null)
            {
                classID = dbobj.ClassID;
            }
            if (classID == -1)
            {
                return false;
            }
            try
            {
                string transName;
                if (this.dictionary.TryGetValue(classID, out transName))
                {
                    ObjectFactory procFactory = (ObjectFactory)Assembly.Load("BLL").CreateInstance("BLL.Factory." + transName);
                    ObjectData proc = procFactory.ObjectCreate(this._dlms);
                    return proc.Set(obis, value, attrid);
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Skips the database lookup. A non-numeric classid throws inside the try, so the method
        /// returns false instead of raising the exception.
        /// </summary>
        internal Boolean Set(String obis, String classid, Byte attrid, Object value)
        {
            try
            {
                string transName;
                if (this.dictionary.TryGetValue(Convert.ToInt32(classid), out transName))
                {
                    ObjectFactory procFactory = (ObjectFactory)Assembly.Load("BLL").CreateInstance("BLL.Factory." + transName);
                    ObjectData proc = procFactory.ObjectCreate(this._dlms);
                    return proc.Set(obis, value, attrid);
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Same as the overload above, but passes dataType to ObjectData.Set as its fourth
        /// argument.
        /// </summary>
        internal Boolean Set(String obis, String classid, Byte attrid, Object value, RegisterType dataType)
        {
            try
            {
                string transName;
                if (this.dictionary.TryGetValue(Convert.ToInt32(classid), out transName))
                {
                    ObjectFactory procFactory = (ObjectFactory)Assembly.Load("BLL").CreateInstance("BLL.Factory." + transName);
                    ObjectData proc = procFactory.ObjectCreate(this._dlms);
                    return proc.Set(obis, value, attrid, dataType);
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

    }
}
