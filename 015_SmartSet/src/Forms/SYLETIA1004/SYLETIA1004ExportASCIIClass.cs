/*
 * Formats one meter's billing data as a single fixed-width ASCII record. ExportBillToString is the
 * public entry point: it joins the meter serial, a constant code, the read date and time, the
 * billing count, three voltages, three currents and zero filler, then appends the block from
 * GetBillingString. That block fetches maximum-demand and energy values (total and tariffs T1 to
 * T4) from the billing profile by OBIS code through the two GetBillingValue overloads, each giving
 * a 15-character field. Missing rows, unknown OBIS codes and unparsable numbers turn into
 * zero-filled fields, so the layout is kept even when data is absent.
 */
using System;
using BLL;
using swx = System.Xml.Serialization;
using SmartSet.Common;


namespace SmartSet.Forms.SYLETIA1004
{
    public static class SYLETIA1004ExportASCIIClass
    {
        /// <summary>
        /// Builds the billing block in a fixed order: a total group of five fields, then four
        /// tariff groups of four fields each followed by a 15-zero filler. With no profile data, or
        /// with fewer than two rows, NoBillingValue is returned instead.
        /// </summary>
        static string GetBillingString(LoadProfileClass loadProfileClass)
        {
            if (loadProfileClass.profilelists != null && loadProfileClass.profilelists.Count > 0)
            {
                if (loadProfileClass.profilelists[0].Count > 1)
                {
                    // Maximum-demand fields use the overload with attribute 2, so the
                    // capture-object lookup also matches on attribute; energy fields match on OBIS
                    // code only.
                    return GetBillingValue(loadProfileClass, ActiveMDOBIS, 2) +
                            GetBillingValue(loadProfileClass, AppMDOBIS, 2) +
                            GetBillingValue(loadProfileClass, ActiveEnergyTotalOBIS) +
                            GetBillingValue(loadProfileClass, AppEnergyTotalOBIS) +
                            GetBillingValue(loadProfileClass, ReactiveEnergyTotalOBIS) +

                            GetBillingValue(loadProfileClass, ActiveMDT1OBIS, 2) +
                            GetBillingValue(loadProfileClass, AppMDT1OBIS, 2) +
                            GetBillingValue(loadProfileClass, ActiveEnergyT1OBIS) +
                            GetBillingValue(loadProfileClass, AppEnergyT1OBIS) +
                           "000000000000000" +

                           GetBillingValue(loadProfileClass, ActiveMDT2OBIS, 2) +
                            GetBillingValue(loadProfileClass, AppMDT2OBIS, 2) +
                            GetBillingValue(loadProfileClass, ActiveEnergyT2OBIS) +
                            GetBillingValue(loadProfileClass, AppEnergyT2OBIS) +
                           "000000000000000" +

                           GetBillingValue(loadProfileClass, ActiveMDT3OBIS, 2) +
                            GetBillingValue(loadProfileClass, AppMDT3OBIS, 2) +
                            GetBillingValue(loadProfileClass, ActiveEnergyT3OBIS) +
                            GetBillingValue(loadProfileClass, AppEnergyT3OBIS) +
                           "000000000000000" +

                           GetBillingValue(loadProfileClass, ActiveMDT4OBIS, 2) +
                            GetBillingValue(loadProfileClass, AppMDT4OBIS, 2) +
                            GetBillingValue(loadProfileClass, ActiveEnergyT4OBIS) +
                            GetBillingValue(loadProfileClass, AppEnergyT4OBIS) +
                           "000000000000000"; ;
                }
                else
                    return SYLETIA1004ExportASCIIClass.NoBillingValue;
            }
            else
                return SYLETIA1004ExportASCIIClass.NoBillingValue;
        }

        /// <summary>
        /// Returns one 15-character field, taken from the second-to-last row of the column whose
        /// capture object matches the OBIS code, or 15 zeros when the column or row cannot be
        /// found.
        /// </summary>
        static string GetBillingValue(LoadProfileClass loadProfileClass, string OBIS)
        {
            string defaultValue = "000000000000000";

            if (loadProfileClass.profilelists != null && loadProfileClass.profilelists.Count > 0)
            {
                //最大行数
                Int32 linedCount = loadProfileClass.profilelists[0].Count;

                // At least two rows are needed because the value is read from row linedCount - 2.
                // For example, with 3 rows it is read from row index 1.
                if (linedCount > 1)
                {

                    // profilelists is indexed as [capture column][row], so the capture object's
                    // position selects the column; the row count is taken from column 0.
                    CaptureIndex captureindex = Global.GetCapObjIndex(loadProfileClass.DefCaptureObjects, Common.Common.OBISCode2Hex(OBIS));

                    // Guards against an unknown capture object (index -1), a column index past the
                    // end of the list, and a column shorter than column 0.
                    if ((loadProfileClass.profilelists.Count > captureindex.index) &&
                        captureindex.index > -1 && linedCount - 2 > -1 && linedCount - 2 < loadProfileClass.profilelists[captureindex.index].Count)
                    {
                        // PadLeft only widens: "1234" becomes "000000000001234", but a value
                        // longer than 15 characters is kept whole and shifts every later field.
                        return loadProfileClass.profilelists[captureindex.index][linedCount - 2].Value.PadLeft(15, '0');
                    }
                }
            }

            return defaultValue;

        }

        /// <summary>
        /// Same as the overload above, but the capture object must also match the given attribute
        /// number.
        /// </summary>
        static string GetBillingValue(LoadProfileClass loadProfileClass, string OBIS, Int32 attr)
        {
            string defaultValue = "000000000000000";

            if (loadProfileClass.profilelists != null && loadProfileClass.profilelists.Count > 0)
            {
                //最大行数
                Int32 linedCount = loadProfileClass.profilelists[0].Count;

                if (linedCount > 1)
                {

                    CaptureIndex captureindex = Global.GetCapObjIndex(loadProfileClass.DefCaptureObjects, Common.Common.OBISCode2Hex(OBIS), attr);

                    if ((loadProfileClass.profilelists.Count > captureindex.index) &&
                        captureindex.index > -1 && linedCount - 2 > -1 && linedCount - 2 < loadProfileClass.profilelists[captureindex.index].Count)
                    {
                        return loadProfileClass.profilelists[captureindex.index][linedCount - 2].Value.PadLeft(15, '0');
                    }
                }
            }

            return defaultValue;

        }

        /// <summary>
        /// Converts a current reading such as "1.25A" into 10 digits in hundredths: "1.25" times
        /// 100 gives 125, formatted as "0000000125". "--" counts as zero, and anything unparsable
        /// becomes ten zeros.
        /// </summary>
        static string GetCurrentString(string value)
        {
            //2长度
            if (value.CompareTo("--") == 0)
                value = "0";

            string result = value;
            // Text from the first 'A' onward is dropped (case-insensitive), which strips the unit
            // suffix before parsing.
            string[] splitstr = value.ToUpper().Split('A');

            if (splitstr.Length > 0)
                result = splitstr[0];

            try
            {
                // The cast to Int32 truncates rather than rounds, so a product such as 124.9999
                // becomes 124.
                result = ((Int32)(Convert.ToDouble(result) * 100)).ToString("D10");
            }
            catch
            {
                result = "0000000000";
            }

            return result;
        }

        /// <summary>
        /// Same scheme as GetCurrentString, but it strips a 'V' suffix and gives 6 digits: "230.5V"
        /// becomes 23050, formatted as "023050".
        /// </summary>
        static string GetVoltageString(string value)
        {
            //2长度
            if (value.CompareTo("--") == 0)
                value = "0";

            string result = value;
            string[] splitstr = value.ToUpper().Split('V');

            if (splitstr.Length > 0)
                result = splitstr[0];

            try
            {
                result = ((Int32)(Convert.ToDouble(result) * 100)).ToString("D6");
            }
            catch
            {
                result = "000000";
            }

            return result;
        }

        /// <summary>
        /// A zero-filled billing block used when the profile has no usable rows.
        /// </summary>
        public static string NoBillingValue = "000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";

        /// <summary>
        /// OBIS codes that GetBillingString looks up; the first group is the total and each
        /// following group is one tariff, T1 to T4.
        /// </summary>
        static string ActiveMDOBIS = "1.0.1.6.0.255";
        static string AppMDOBIS = "1.0.9.6.0.255";
        static string ActiveEnergyTotalOBIS = "1.0.1.8.0.255";
        static string AppEnergyTotalOBIS = "1.0.9.8.0.255";
        static string ReactiveEnergyTotalOBIS = "1.0.5.8.0.255";

        static string ActiveMDT1OBIS = "1.0.1.6.1.255";
        static string AppMDT1OBIS = "1.0.9.6.1.255";
        static string ActiveEnergyT1OBIS = "1.0.1.8.1.255";
        static string AppEnergyT1OBIS = "1.0.9.8.1.255";

        static string ActiveMDT2OBIS = "1.0.1.6.2.255";
        static string AppMDT2OBIS = "1.0.9.6.2.255";
        static string ActiveEnergyT2OBIS = "1.0.1.8.2.255";
        static string AppEnergyT2OBIS = "1.0.9.8.2.255";

        static string ActiveMDT3OBIS = "1.0.1.6.3.255";
        static string AppMDT3OBIS = "1.0.9.6.3.255";
        static string ActiveEnergyT3OBIS = "1.0.1.8.3.255";
        static string AppEnergyT3OBIS = "1.0.9.8.3.255";

        static string ActiveMDT4OBIS = "1.0.1.6.4.255";
        static string AppMDT4OBIS = "1.0.9.6.4.255";
        static string ActiveEnergyT4OBIS = "1.0.1.8.4.255";
        static string AppEnergyT4OBIS = "1.0.9.8.4.255";

        /// <summary>
        /// Returns an empty string for a null meter; otherwise fields are concatenated in a fixed
        /// order, and every PadLeft sets only a minimum width.
        /// </summary>
        public static string ExportBillToString(MeterClass meterClass)
        {
            string exportString = "";

            if (meterClass != null)
            {
                //8长度
                exportString = exportString + meterClass.SerialInMeter.PadLeft(8, '0');

                //3长度
                exportString = exportString + "078";

                //14长度
                exportString = exportString + meterClass.copydatetime.Dayofmonth.PadLeft(2, '0') +
                            meterClass.copydatetime.Month.PadLeft(2, '0') +
                            meterClass.copydatetime.Year;

                // Time is written as HH:mm:ss followed by two spaces; the year above is written as
                // stored, without padding.
                exportString = exportString + meterClass.copydatetime.Hour.PadLeft(2, '0') + ":" +
                               meterClass.copydatetime.Minute.PadLeft(2, '0') + ":" +
                               meterClass.copydatetime.Seconds.PadLeft(2, '0') + "  ";

                //3长度
                exportString = exportString + (meterClass.meterbasicstatus.billcnt.CompareTo("--") == 0 ? "000" : meterClass.meterbasicstatus.billcnt.PadLeft(3, '0'));

                // The zero fillers here and below hold the places of fields that are not filled
                // from meter data.
                exportString = exportString + "000000000000000000";

                ///6x3长度
                exportString = exportString +
                            GetVoltageString(meterClass.meterbasicstatus.VA) +
                            GetVoltageString(meterClass.meterbasicstatus.VB) +
                            GetVoltageString(meterClass.meterbasicstatus.VC);

                exportString = exportString + "000000000000000000000000000000";

                ///10x3长度
                exportString = exportString +
                            GetCurrentString(meterClass.meterbasicstatus.IA) +
                            GetCurrentString(meterClass.meterbasicstatus.IB) +
                            GetCurrentString(meterClass.meterbasicstatus.IC);

                // The billing block comes last, so its length decides where the record ends.
                exportString = exportString + GetBillingString(meterClass.billingprofile);
            }

            return exportString;

        }
    }
}
