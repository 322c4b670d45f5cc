/*
 * Wraps a profile generic object. Attribute reads, writes and the reset and capture methods go
 * through the shared DLMS._classDLMS.ClassProfileGeneric, with this object's OBIS code (and, for
 * get and set, its attribute ID) written onto it just before the request. Selective buffer reads
 * go instead to a Common helper built in the constructor: by value range, by time strings, by
 * CustomDateTime, by entry descriptor or by DCU range. Each returns a CatchDataPackage.
 * ProjectType, SubType and IsFillPreviousWhenValueNull keep their value and pass it on to that
 * helper. Failures leave text in the static ClassDLMS._errMessage, taken from the protocol layer's
 * ResultMessage or from a fixed string.
 */
using System;
using System.Collections.Generic;
using Utils;
using Melsazo.DLMS;

namespace BLL
{
    public class ClassProfileGeneric : ClassData
    {
        #region variable definition

        /// <summary>
        /// Capture period (attribute 4), filled by Get with ID 4 or by the setter, and sent by Set
        /// with ID 4.
        /// </summary>
        private uint capturePeriod;
        /// <summary>
        /// Entries in use (attribute 7). The property has no setter, so Get with ID 7 is the only
        /// thing that changes it, and Set rejects ID 7.
        /// </summary>
        private uint entriesInUse;
        /// <summary>
        /// Profile entries (attribute 8), sent by Set only when AttributeID is 8 and read back by
        /// Get with ID 8.
        /// </summary>
        private uint profileEntries;
        private int _projectType;
        /// <summary>
        /// Helper that carries out every selective buffer read. It is assigned once in the
        /// constructor, so after construction the null checks in the setters below pass and values
        /// are forwarded.
        /// </summary>
        private Common common;
        /// <summary>
        /// 设置规约类型
        /// </summary>
        public int ProjectType
        {
            get
            {
                return this._projectType;
            }
            set
            {
                // The value is kept here and also copied into common's own ProjectType, so the
                // helper's next ReadLoadProfile call sees it.
                this._projectType = value;
                if (common != null) { common.ProjectType = value; }
            }
        }
        /// <summary>
        /// Starts true on this object, but common receives a value only when the setter below runs.
        /// </summary>
        private bool _isFillPreviousWhenValueNull = true;

        /// <summary>
        /// 设置是否前一个数据填补空值
        /// <para>注：根据这属性判断是否前一个数据填补空值</para>
        /// </summary>
        public bool IsFillPreviousWhenValueNull
        {
            get { return _isFillPreviousWhenValueNull; }
            set
            {
                _isFillPreviousWhenValueNull = value;
                if (common != null)
                {
                    common.IsFillPreviousWhenValueNull = value;
                }
            }
        }
        private int _subType;
        /// <summary>
        /// 设置子类型
        /// <para>用1表示曲线的表示请求，0表示日冻结的请求</para>
        /// </summary>
        public int SubType
        {
            get
            {
                return this._subType;
            }
            set
            {
                this._subType = value;
                // Copied into common in the same way as ProjectType.
                if (common != null) { common.SubType = value; }
            }
        }
        private byte sortMethod;
        /// <summary>
        /// 获取或设置捕获的方式
        /// </summary>
        public byte SortMethod
        {
            get { return sortMethod; }
            set { sortMethod = value; }
        }
        private CaptureObject sortObject;
        /// <summary>
        /// 获取或设置捕获的对象
        /// </summary>
        public CaptureObject SortObject
        {
            get { return sortObject; }
            set { sortObject = value; }
        }

        /// <summary>
        /// Raw rows of string cells from the protocol layer. The reference is replaced by Get with
        /// ID 2 and by a successful GetBufferData4Test; the latter clears the list first.
        /// </summary>
        private List<List<string>> buffer = new List<List<string>>();
        /// <summary>
        /// 从集中器读取出来的原始的string数据格式集合
        /// </summary>
        public List<List<string>> Buffer
        {
            get { return buffer; }
        }

        /// <summary>
        /// 配置捕获对象定义
        /// </summary>
        public List<CaptureObject> CaptureObjects
        {
            get { return captureObjects; }
            set { captureObjects = value; }
        }

        /// <summary>
        /// 获取或设置捕获周期
        /// </summary>
        public uint CapturePeriod
        {
            get { return capturePeriod; }
            set { capturePeriod = value; }
        }

        /// <summary>
        /// 获取当前使用槽数
        /// </summary>
        public uint EntriesInUse
        {
            get { return entriesInUse; }
        }

        /// <summary>
        /// 获取或设置Profile entries
        /// </summary>
        public uint ProfileEntries
        {
            get { return profileEntries; }
            set { profileEntries = value; }
        }

        /// <summary>
        /// Rows of CapturePoint that GetBufferData4Test builds from buffer, one point per string
        /// cell. No other method here writes to it.
        /// </summary>
        private List<List<CapturePoint>> profileBuffer = new List<List<CapturePoint>>();
        /// <summary>
        /// 解析集中器返回过来的string类型数据到CapturePoint类型
        /// </summary>
        public List<List<CapturePoint>> ProfileBuffers
        {
            get { return profileBuffer; }
        }
        private List<CaptureObject> captureObjects = new List<CaptureObject>();

        #endregion

        #region construct method

        public ClassProfileGeneric(ClassDLMS dlms)
            : base(dlms)
        {
            // Sets the inherited classId from the CosemClassId enum value for profile generic.
            classId = (int)CosemClassId.ProfileGeneric;
            // common gets the protocol object and dlms.ProjectType, so it starts with the
            // ClassDLMS project type until the ProjectType setter replaces it.
            common = new Common(dlms._classDLMS, dlms.ProjectType);
        }

        public override bool Get()
        {
            // A request is tried when the device is connected or a pre-established association is
            // flagged. Otherwise the fixed disconnect text becomes the error and false is
            // returned.
            if (DLMS._classDLMS.DeviceConnected || DLMS.bPreEstablished)
            {
                // OBIS code and attribute ID go onto the shared protocol object before GetRequest,
                // so the request addresses this profile and attribute.
                DLMS._classDLMS.ClassProfileGeneric.OBISCode = OBISCode;
                DLMS._classDLMS.ClassProfileGeneric.AttributeID = AttributeID;

                if (DLMS._classDLMS.ClassProfileGeneric.GetRequest())
                {
                    // One field is refreshed, chosen by AttributeID; an ID outside 1–8 still
                    // returns true with nothing changed. For example, AttributeID 7 copies
                    // EntriesInUse into entriesInUse.
                    if (AttributeID == 1)
                    {
                        LogicName = DLMS._classDLMS.ClassProfileGeneric.LogicalName;
                    }
                    else if (AttributeID == 2)
                    {
                        buffer = DLMS._classDLMS.ClassProfileGeneric.Buffer;
                    }
                    else if (AttributeID == 3)
                    {
                        captureObjects = DLMS._classDLMS.ClassProfileGeneric.CaptureObjects;
                    }
                    else if (AttributeID == 4)
                    {
                        capturePeriod = DLMS._classDLMS.ClassProfileGeneric.CapturePeriod;
                    }
                    else if (AttributeID == 5)
                    {
                        sortMethod = DLMS._classDLMS.ClassProfileGeneric.SortMethod;
                    }
                    else if (AttributeID == 6)
                    {
                        sortObject = DLMS._classDLMS.ClassProfileGeneric.SortObject;
                    }
                    else if (AttributeID == 7)
                    {
                        entriesInUse = DLMS._classDLMS.ClassProfileGeneric.EntriesInUse;
                    }
                    else if (AttributeID == 8)
                    {
                        profileEntries = DLMS._classDLMS.ClassProfileGeneric.ProfileEntries;
                    }
                    return true;
                }
                else
                {
                    // A refused request copies the protocol layer's ResultMessage into the shared
                    // error text, then false is returned below.
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                }
                return false;
            }
            ClassDLMS._errMessage = "the communication was disconnect!";
            return false;
        }


        /// <summary>
        /// Reads the whole buffer of the given OBIS code and attribute with the protocol object's
        /// GetBufferData. It then wraps each string cell in a CapturePoint, keeping the row
        /// structure.
        /// </summary>
        public List<List<CapturePoint>> GetBufferData4Test(CustomDateTime fromTime, CustomDateTime toTime, string obis, byte attrid)
        {
            // Both result lists are emptied first, so no rows from an earlier read survive a
            // failed or shorter read.
            if (buffer.Count > 0)
            {
                buffer.Clear();
            }
            if (profileBuffer.Count > 0)
            {
                profileBuffer.Clear();
            }

            DLMS._classDLMS.ClassProfileGeneric.OBISCode = obis;
            DLMS._classDLMS.ClassProfileGeneric.AttributeID = attrid;

            if (DLMS._classDLMS.ClassProfileGeneric == null)
                Console.WriteLine("not null by classprofilegeneric");
            // A failed read returns null. buffer stays empty because it was cleared above, and
            // _errMessage is not touched here.
            if (DLMS._classDLMS.ClassProfileGeneric.GetBufferData())
            {
                buffer = DLMS._classDLMS.ClassProfileGeneric.Buffer;
            }
            else
            {
                return null;
            }

            // For example, buffer [["10","20"],["30"]] becomes two CapturePoint rows of 2 and 1
            // points, each with Value set to its string. An empty buffer returns null, the same as
            // a failed read.
            if (buffer.Count > 0)
            {
                foreach (List<string> item in buffer)
                {
                    List<CapturePoint> tempxx = new List<CapturePoint>();
                    foreach (var xitem in item)
                    {
                        CapturePoint tempo = new CapturePoint();
                        tempo.Value = xitem;
                        tempxx.Add(tempo);
                    }
                    profileBuffer.Add(tempxx);
                }
                return profileBuffer;
            }
            return null;
        }
        /// <summary>
        /// A buffer read that gave nothing leaves the protocol layer's result text as the shared
        /// error message, as Get does.
        /// </summary>
        private CatchDataPackage Failed(CatchDataPackage package)
        {
            if (package == null)
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
            }
            return package;
        }

        /// <summary>
        /// 普通读取负荷
        /// </summary>
        /// <param name="obis">OBIS码</param>
        /// <param name="isDcuReturnMetersProfile">是否是采集器要求返回电表的冻结数据</param>
        /// <returns>CatchDataPackage</returns>
        public CatchDataPackage GetBufferData(string obis, bool isDcuReturnMetersProfile = false)
        {
            // Every GetBufferData overload has this shape. When connected or pre-established, the
            // matching common.ReadLoadProfile runs and Failed records ResultMessage if it returns
            // null. Otherwise null comes back and _errMessage keeps its previous text.
            if (DLMS._classDLMS.DeviceConnected || DLMS.bPreEstablished)
            {
                return Failed(common.ReadLoadProfile(obis, isDcuReturnMetersProfile));
            }
            return null;
        }
        /// <summary>
        /// 普通读取负荷
        /// </summary>
        /// <param name="restrictingobject">限制读取的对象</param>
        /// <param name="fromValue">起始值</param>
        /// <param name="toValue">结束值</param>
        /// <param name="selectObjs">原始选取的对象</param>
        /// <param name="obis">OBIS码</param>
        /// <param name="attrid">attribute Id</param>
        /// <returns>CatchDataPackage</returns>
        public CatchDataPackage GetBufferData(CaptureObject restrictingobject, uint fromValue
            , uint toValue, List<CaptureObject> selectObjs, string obis, byte attrid)
        {
            if (DLMS._classDLMS.DeviceConnected || DLMS.bPreEstablished)
            {
                // In this call the OBIS code comes second, after the restricting object, and is
                // followed by the from and to values and the selected columns.
                return Failed(common.ReadLoadProfile(restrictingobject, obis, fromValue
                     , toValue, selectObjs));
            }
            return null;
        }

        /// <summary>
        /// 普通读取负荷
        /// </summary>
        /// <param name="restrictingobject">类名</param>
        /// <param name="fromOctstr">string的时间</param>
        /// <param name="toOctstr">string的时间</param>
        /// <param name="selectObjs">原始的对象插入</param>
        /// <param name="obis">OBIS码</param>
        /// <param name="attrid">attribute Id</param>
        /// <param name="isDcuReturnMetersProfile">是否是采集器要求返回电表的冻结数据</param>
        /// <returns>CatchDataPackage</returns>
        public CatchDataPackage GetBufferData(CaptureObject restrictingobject, string fromOctstr
            , string toOctstr, List<CaptureObject> selectObjs, string obis, byte attrid, bool isDcuReturnMetersProfile = false)
        {
            if (DLMS._classDLMS.DeviceConnected || DLMS.bPreEstablished)
            {
                // Same argument order as the value-range overload, with octet-string bounds and
                // the DCU flag added last.
                return Failed(common.ReadLoadProfile(restrictingobject, obis, fromOctstr
                     , toOctstr, selectObjs, isDcuReturnMetersProfile));
            }
            return null;
        }
        /// <summary>
        /// 普通读取负荷
        /// </summary>
        /// <param name="fromTime">CustomDateTime</param>
        /// <param name="toTime">CustomDateTime</param>
        /// <param name="selectObjs">原始选取的对象</param>
        /// <param name="obis">OBIS码</param>
        /// <param name="attrid">attribute Id</param>
        /// <param name="isDcuReturnMetersProfile">是否是采集器要求返回电表的冻结数据</param>
        /// <returns>CatchDataPackage</returns>
        public CatchDataPackage GetBufferData(CustomDateTime fromTime
            , CustomDateTime toTime, List<CaptureObject> selectObjs, string obis, byte attrid, bool isDcuReturnMetersProfile = false)
        {
            if (DLMS._classDLMS.DeviceConnected || DLMS.bPreEstablished)
            {
                // Here the OBIS code comes first, followed by the two time bounds, the selected
                // columns and the DCU flag.
                return Failed(common.ReadLoadProfile(obis, fromTime, toTime, selectObjs, isDcuReturnMetersProfile));
            }

            return null;
        }
        /// <summary>
        /// 普通读取负荷
        /// </summary>
        /// <param name="entry">EntryDescriptor</param>
        /// <param name="obis">OBIS码</param>
        /// <returns>CatchDataPackage</returns>
        public CatchDataPackage GetBufferData(EntryDescriptor entry, string obis)
        {
            if (DLMS._classDLMS.DeviceConnected || DLMS.bPreEstablished)
            {
                // OBIS code first, then the entry descriptor that picks the rows.
                return Failed(common.ReadLoadProfile(obis, entry));
            }
            return null;
        }
        /// <summary>
        /// 普通读取负荷
        /// </summary>
        /// <param name="dcuRange">DCURangeDescriptor</param>
        /// <param name="obis">OBIS码</param>
        /// <param name="isDcuReturnMetersProfile">是否是采集器要求返回电表的冻结数据</param>
        /// <returns>CatchDataPackage</returns>
        public CatchDataPackage GetBufferData(DCURangeDescriptor dcuRange, string obis, bool isDcuReturnMetersProfile = false)
        {
            if (DLMS._classDLMS.DeviceConnected || DLMS.bPreEstablished)
            {
                // OBIS code first, then the DCU range descriptor and the DCU flag.
                return Failed(common.ReadLoadProfile(obis, dcuRange, isDcuReturnMetersProfile));
            }
            return null;
        }

        /// <summary>
        /// Only attributes 3, 4, 5, 6 and 8 can be written. IDs 1, 2, 7 and any other fail with
        /// "Service not supported" before a request is sent.
        /// </summary>
        public override bool Set()
        {
            if (DLMS._classDLMS.DeviceConnected || DLMS.bPreEstablished)
            {
                // OBIS code and attribute ID are set on the shared object before the value is
                // copied, in the same order as in Get.
                DLMS._classDLMS.ClassProfileGeneric.OBISCode = OBISCode;
                DLMS._classDLMS.ClassProfileGeneric.AttributeID = AttributeID;

                if (AttributeID == 3)
                {
                    DLMS._classDLMS.ClassProfileGeneric.CaptureObjects = captureObjects;
                }
                else if (AttributeID == 4)
                {
                    DLMS._classDLMS.ClassProfileGeneric.CapturePeriod = capturePeriod;
                }
                else if (AttributeID == 5)
                {
                    DLMS._classDLMS.ClassProfileGeneric.SortMethod = sortMethod;
                }
                else if (AttributeID == 6)
                {
                    DLMS._classDLMS.ClassProfileGeneric.SortObject = sortObject;
                }
                else if (AttributeID == 8)
                {
                    DLMS._classDLMS.ClassProfileGeneric.ProfileEntries = profileEntries;
                }
                else
                {
                    ClassDLMS._errMessage = "Service not supported";
                    return false;
                }

                // SetRequest sends the value copied above; a refusal copies ResultMessage into
                // _errMessage.
                if (DLMS._classDLMS.ClassProfileGeneric.SetRequest())
                {
                    return true;
                }
                else
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                }
                return false;
            }
            ClassDLMS._errMessage = "the communication was disconnect!";
            return false;
        }

        /// <summary>
        /// 清除数据
        /// </summary>
        /// <returns></returns>
        public bool Reset()
        {
            if (DLMS._classDLMS.DeviceConnected || DLMS.bPreEstablished)
            {
                // Only the OBIS code is written before the reset; no attribute or method ID is set
                // in this method.
                DLMS._classDLMS.ClassProfileGeneric.OBISCode = OBISCode;

                bool bResult;
                // Project types 0, 5 and 6 call Reset with 1. All other types
                // call it with 0.
                if (ClassDLMS.projectType == 0 || ClassDLMS.projectType == 5
                    || ClassDLMS.projectType == 6)
                {
                    bResult = DLMS._classDLMS.ClassProfileGeneric.Reset(1);
                }
                else
                {
                    bResult = DLMS._classDLMS.ClassProfileGeneric.Reset(0);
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
            ClassDLMS._errMessage = "the communication was disconnect!";
            return false;
        }

        /// <summary>
        /// 捕获一次
        /// </summary>
        /// <returns></returns>
        public bool CaptureOnceAgain()
        {
            if (DLMS._classDLMS.DeviceConnected || DLMS.bPreEstablished)
            {

                DLMS._classDLMS.ClassProfileGeneric.OBISCode = OBISCode;
                bool bResult;
                // Uses the same project-type split as Reset. For example, projectType 6 passes 1
                // to CaptureOnceAgain and projectType 3 passes 0.
                if (ClassDLMS.projectType == 0 || ClassDLMS.projectType == 5
                   || ClassDLMS.projectType == 6)
                {
                    bResult = DLMS._classDLMS.ClassProfileGeneric.CaptureOnceAgain(1);
                }
                else
                {
                    bResult = DLMS._classDLMS.ClassProfileGeneric.CaptureOnceAgain(0);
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
            ClassDLMS._errMessage = "the communication was disconnect!";
            return false;
        }
        #endregion
    }
}
