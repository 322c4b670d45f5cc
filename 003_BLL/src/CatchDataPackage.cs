using System;
using System.Collections.Generic;

namespace BLL
{
    // 呢個係單單一個 Capture Data 例如 四散得一個
    // ProfileCapturePoint 結構 ###只用 lists
    public struct CapturePoint
    {
        /// <summary>
        /// All fields stay as text, so any number or time parsing happens where the data is used.
        /// </summary>
        public string CaptureTime;
        public string Value;
        public string Status;
        public string EventsDescription;
        public string UnitID;

        public CapturePoint(string captureTime, string value, string status, string eventsDescription, string unitID)
        {
            CaptureTime = captureTime;
            Value = value;
            Status = status;
            EventsDescription = eventsDescription;
            UnitID = unitID;
        }
    }

    // Get_Block 之後得來野 postion  0 個
    public struct DefineCaptureObject
    {
        public string ClassID;
        public string OBISCode;
        public string AttributeID;
        public string DateIndexID;
        public string UnitID;

        public DefineCaptureObject(string classID, string obis, string attrID, string dateIndexID, string unitID)
        {
            ClassID = classID;
            OBISCode = obis;
            AttributeID = attrID;
            DateIndexID = dateIndexID;
            UnitID = unitID;
        }
    }

    // 一包 list 四散 記住
    public class CatchDataPackage
    {
        /// <summary>
        /// Each entry describes one captured quantity; its position is meant to match the inner
        /// list at the same index in profileDataLists.
        /// </summary>
        List<DefineCaptureObject> capObjLists;
        /// <summary>
        /// Outer list is one entry per capture object, inner list holds that quantity's readings in
        /// capture order.
        /// </summary>
        List<List<CapturePoint>> profileDataLists;

        // carry raw get block data
        // for batch and single to download
        byte[] pduData_GetBlockData = null;
        public byte[] PduData_GetBlockData
        {
            get { return pduData_GetBlockData; }
            set { pduData_GetBlockData = value; }
        }

        // set data to xml in order to display by dataGridView
        // don't forget to clear every time
        IntPtr xmlBuffer_GetBlockData = IntPtr.Zero;
        /// <summary>
        /// Only a raw handle is kept here; nothing in this class frees or resets it, so whoever
        /// assigns it must release it before replacing it.
        /// </summary>
        public IntPtr XmlBuffer_GetBlockData
        {
            get { return xmlBuffer_GetBlockData; }
            set { xmlBuffer_GetBlockData = value; }
        }

        /// <summary>
        /// Both lists start empty rather than null, so callers can add to them without checking.
        /// </summary>
        public CatchDataPackage()
        {
            capObjLists = new List<DefineCaptureObject>();
            profileDataLists = new List<List<CapturePoint>>();
        }

        /// <summary>
        /// Returns the live list, not a copy; callers adding or removing entries change this
        /// package directly.
        /// </summary>
        public List<DefineCaptureObject> DefineCapObjLists
        {
            get { return capObjLists; }
        }

        public List<List<CapturePoint>> ListOfCapturePoints
        {
            get { return profileDataLists; }
        }
    }
}
