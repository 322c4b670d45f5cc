/*
 * Moves the tariff structure in attribute 2 of the meter object at the construction-time OBIS code
 * between the tariff field and the meter, using the DLMS operator given to each call. Read and Set
 * both set the OBIS code and attribute on the operator's shared tariff object before sending their
 * request, so an earlier caller's settings cannot redirect it.
 */
using System;
using BLL;
using SmartSet.Forms;
using Melsazo.DLMS;
using OBISCodeControlLib;

namespace SmartSet.Forms.ClassTemplate
{
    public class LionSmsTariffClass : BaseClass
    {
        public Melsazo.DLMS.Struct_LionSms_Tariff_Structure tariff;

        private MeterClass meterClass;

        #region Constructors
        public LionSmsTariffClass()
        {
        }
        public LionSmsTariffClass(MeterClass meterclass, string obis)
        {
            meterClass = meterclass;
            oBis = obis;
        }
        #endregion

        internal bool Read(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassLionSmsTariff.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassLionSmsTariff.AttributeID = 2;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassLionSmsTariff.GetRequest())
                {
                    // The value is copied only when the request succeeds, so a failed read keeps
                    // the earlier tariff.
                    tariff = dlmsOper.GetClassDLMS._classDLMS.ClassLionSmsTariff.Tariff;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sends tariff as it is currently held. Returns false for a null operator, and otherwise
        /// returns whatever SetRequest reports.
        /// </summary>
        internal bool Set(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassLionSmsTariff.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassLionSmsTariff.AttributeID = 2;
                dlmsOper.GetClassDLMS._classDLMS.ClassLionSmsTariff.Tariff = tariff ;
                return dlmsOper.GetClassDLMS._classDLMS.ClassLionSmsTariff.SetRequest();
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
