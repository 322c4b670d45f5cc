/*
 * Reads and writes attribute 2 of one meter object through the DLMS operator passed to each call,
 * using the OBIS code given at construction. Read and Set both load the OBIS code and attribute
 * number into the same object reached through the operator before making the request. That object
 * is shared, so it may still hold another caller's address, and setting both first makes each
 * request target this one. Read copies the returned structure into EventObject. Set sends
 * EventObject as it stands, so it should be read or filled in first.
 */
using System;
using BLL;
using SmartSet.Forms;
using Melsazo.DLMS;
using OBISCodeControlLib;

namespace SmartSet.Forms.ClassTemplate
{
    public class Cetus05LREventObjectClass : BaseClass
    {
        /// <summary>
        /// Holds the last value read or the value to send; a failed Read leaves it as it was.
        /// </summary>
        public Melsazo.DLMS.SelfDefineClass.Struct_Cetus05KF13A009M_LREventObject EventObject;

        private MeterClass meterClass;

        #region Constructors
        public Cetus05LREventObjectClass()
        {
        }
        public Cetus05LREventObjectClass(MeterClass meterclass, string obis)
        {
            meterClass = meterclass;
            oBis = obis;
        }
        #endregion

        /// <summary>
        /// Returns false when the operator is null or the get request fails, and true only after
        /// EventObject has been replaced.
        /// </summary>
        internal bool Read(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCetus05KF13A009M_LREventObject.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassCetus05KF13A009M_LREventObject.AttributeID = 2;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassCetus05KF13A009M_LREventObject.GetRequest())
                {
                    EventObject = dlmsOper.GetClassDLMS._classDLMS.ClassCetus05KF13A009M_LREventObject.EventObject;
                    return true;
                }
            }
            return false;
        }

        internal bool Set(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCetus05KF13A009M_LREventObject.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassCetus05KF13A009M_LREventObject.AttributeID = 2;
                dlmsOper.GetClassDLMS._classDLMS.ClassCetus05KF13A009M_LREventObject.EventObject = EventObject ;
                return dlmsOper.GetClassDLMS._classDLMS.ClassCetus05KF13A009M_LREventObject.SetRequest();
            }
            return false;
        }

        #region BaseClass Members
        public override bool ImportXML(string filename)
        {
            throw new NotImplementedException();
        }

        public override bool ExportXML(string filename)
        {
            throw new NotImplementedException();
        }

        public override int CompareTo(object obj)
        {
            throw new NotImplementedException();
        }
        #endregion

    }
}
