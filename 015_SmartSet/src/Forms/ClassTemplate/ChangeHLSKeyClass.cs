/*
 * Holds a meter, its serial number and a list of data items, and builds from that list the
 * association object and the security setup object used for an HLS key change. The constructor
 * copies the meter's SerialInMeter, and ReadMeterSerialInMeter refreshes it from the meter.
 * InitClass must run before associationLNClass or securitySetupClass is used, since both stay null
 * until then.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BLL;
using SmartSet.Common;
using Melsazo.DLMS;
using SmartSet.Forms.Read;
namespace SmartSet.Forms.ClassTemplate
{
    public class ChangeHLSKeyClass : BaseClass
    {
        MeterClass meterClass = null;
        public AssociationLNClass associationLNClass = null;
        public SecuritySetupClass securitySetupClass = null;
        public string serialNo = "";

        List<DataItem> classList = null;

        public ChangeHLSKeyClass(MeterClass meterclass, List<DataItem> _classList)
        {
            meterClass = meterclass;
            serialNo = meterclass.SerialInMeter;
            classList = _classList;
        }

        public void ReadMeterSerialInMeter(DLMSOperator dlmsOper)
        {
            // serialNo changes only when ReadMeterNo reports success.
            if (meterClass.ReadMeterNo(dlmsOper, true))
            {
                serialNo = meterClass.SerialInMeter;
            }
        }

        public void InitClass()
        {
            if (classList == null)
            {
                classList = new List<DataItem>();
            }
            // Only lists of one or two items are scanned, so an empty list or one of more than two
            // leaves both objects null. Class 15 builds the association and class 64 the security
            // setup, each using the item's OBIS converted to hex. A later item of the same class
            // replaces an earlier one.
            if (classList.Count > 0 && classList.Count <= 2)
            {
                foreach (DataItem item in classList)
                {
                    if (item.ClassID == 15)
                    {
                        associationLNClass = new AssociationLNClass(meterClass, SmartSet.Common.Common.OBISCode2Hex(item.OBIS));
                    }
                    if (item.ClassID == 64)
                    {
                        securitySetupClass = new SecuritySetupClass(meterClass, SmartSet.Common.Common.OBISCode2Hex(item.OBIS));
                    }

                }
            }
        }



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
    }
}
