using System;
using System.Collections.Generic;
using Melsazo.DLMS;
using Utils;

namespace BLL
{
    /// <summary>
    /// Reads and sets single attributes of any class, the load profiles, and the descriptions kept
    /// in the object database, over the session it is built on.
    /// </summary>
    public class DLMSService
    {
        private readonly ClassDLMS _dlms;
        private DBObjectLists _db;

        public DLMSService(ClassDLMS dlms)
        {
            _dlms = dlms;
        }

        private DBObjectLists DB
        {
            get
            {
                if (_db == null)
                {
                    _db = DBObjectLists.GetInstance();
                    _db.Open();
                }
                return _db;
            }
        }

        public void Close()
        {
            if (_db != null) _db.Close();
            _db = null;
        }

        public SingleRegisterData Read(string obis, string classid, byte attr)
        {
            bool rlt = false;
            return Read(obis, classid, attr, ref rlt);
        }

        /// <summary>
        /// Result holds the value as text; a failed read gives null (rlt false).
        /// </summary>
        public SingleRegisterData Read(string obis, string classid, byte attr, ref bool rlt)
        {
            Melsazo.DLMS.ClassData engine = _dlms._classDLMS.ClassData;
            ushort previous = engine.ClassID;
            try
            {
                engine.ClassID = Convert.ToUInt16(classid);
                engine.OBISCode = obis;
                engine.AttributeID = attr;
                rlt = engine.GetRequest();
                if (!rlt)
                {
                    ClassDLMS._errMessage = _dlms._classDLMS.ResultMessage;
                    return null;
                }
                SingleRegisterData data = new SingleRegisterData();
                data.ClassID = engine.ClassID;
                data.OBISCode = obis;
                data.Result = Convert.ToString(engine.Value);
                return data;
            }
            finally
            {
                engine.ClassID = previous;
            }
        }

        public bool Set(string classid, string obis, byte attr, object value)
        {
            return Set(classid, obis, attr, value, RegisterType.Undefined);
        }

        public bool Set(string classid, string obis, byte attr, object value, RegisterType type)
        {
            Melsazo.DLMS.ClassData engine = _dlms._classDLMS.ClassData;
            ushort previous = engine.ClassID;
            try
            {
                engine.ClassID = Convert.ToUInt16(classid);
                engine.OBISCode = obis;
                engine.AttributeID = attr;
                engine.Value = value;
                engine.DataType = type;
                if (engine.SetRequest()) return true;
                ClassDLMS._errMessage = _dlms._classDLMS.ResultMessage;
                return false;
            }
            finally
            {
                engine.ClassID = previous;
            }
        }

        public int ReadValueNormal(DlmsObjectInstantce dlmsObj)
        {
            return _dlms._classDLMS.ReadValueNormal(dlmsObj);
        }

        public int ReadValueWithList(List<DlmsObjectInstantce> dlmsObjs)
        {
            return _dlms._classDLMS.ReadValueWithList(dlmsObjs.ToArray());
        }

        /// <summary>
        /// Status word n (1 work state, 2 internal errors, 3 external errors, 4 tamper state, 5 past
        /// tamper state): the value of the status word object 0.0.96.5.(n-1).255, as bit characters,
        /// most significant first ("00000101"); null when the read fails.
        /// </summary>
        public string GetStatusWord(int type)
        {
            bool rlt = false;
            Melsazo.DLMS.ClassData engine = _dlms._classDLMS.ClassData;
            SingleRegisterData data = Read("00006005" + (type - 1).ToString("X2") + "FF", "1", 2, ref rlt);
            if (data == null)
                return null;
            object value = engine.Value;
            if (value is string)
                return ((string)value).Trim();
            string bits = Convert.ToString(Convert.ToInt64(value), 2);
            return bits.PadLeft((bits.Length + 7) / 8 * 8, '0');
        }

        /// <summary>
        /// The calendar the meter shows (EN_Calendar's numbers: 0 Gregorian, 1 Persian), the value of
        /// its calendar configuration object 1.0.96.50.22.255; -1 when the read fails.
        /// </summary>
        public int ReadMeterCalenderDisplay()
        {
            bool rlt = false;
            if (Read("0100603216FF", "1", 2, ref rlt) == null)
                return -1;
            try
            {
                return Convert.ToInt32(_dlms._classDLMS.ClassData.Value);
            }
            catch (Exception)
            {
                return -1;
            }
        }

        public string GetOBISDescription(string obis, string classid)
        {
            return DB.GetOBISDescription(obis, classid);
        }

        public string GetEventCodeDescription(string eventid, string metertype)
        {
            return DB.GetEventCodeDescription(eventid, metertype);
        }

        private ClassProfileGeneric Profile(string obis, byte attr)
        {
            ClassProfileGeneric profile = _dlms.classProfileGeneric;
            profile.OBISCode = obis;
            profile.AttributeID = attr;
            return profile;
        }

        /// <summary>Capture objects (attribute 3), or null when the read fails.</summary>
        public List<CaptureObject> GetCaptureObjects(string obis)
        {
            ClassProfileGeneric profile = Profile(obis, 3);
            return profile.Get() ? profile.CaptureObjects : null;
        }

        public bool SetCaptureObjects(string obis, List<CaptureObject> captureObjects)
        {
            ClassProfileGeneric profile = Profile(obis, 3);
            profile.CaptureObjects = captureObjects;
            return profile.Set();
        }

        public bool SetCapturePeriod(string obis, uint capturePeriod)
        {
            ClassProfileGeneric profile = Profile(obis, 4);
            profile.CapturePeriod = capturePeriod;
            return profile.Set();
        }

        public CatchDataPackage GetCaptureData(CustomDateTime fromTime, CustomDateTime toTime, List<CaptureObject> selectObjs, string obis, byte attrid, bool isDcuReturnMetersProfile)
        {
            return _dlms.classProfileGeneric.GetBufferData(fromTime, toTime, selectObjs, obis, attrid, isDcuReturnMetersProfile);
        }

        public CatchDataPackage GetCaptureData(string obis, EntryDescriptor entry)
        {
            return _dlms.classProfileGeneric.GetBufferData(entry, obis);
        }

        public CatchDataPackage GetCaptureData(string obis, bool isDcuReturnMetersProfile)
        {
            return _dlms.classProfileGeneric.GetBufferData(obis, isDcuReturnMetersProfile);
        }

        public CatchDataPackage GetCaptureData(string obis, DCURangeDescriptor dcuRange, bool isDcuReturnMetersProfile)
        {
            return _dlms.classProfileGeneric.GetBufferData(dcuRange, obis, isDcuReturnMetersProfile);
        }
    }
}
