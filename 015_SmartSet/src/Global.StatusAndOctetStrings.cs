/*
 * Turns raw meter readings into display text and back. Status bytes become comma-separated flag
 * names, hex octet strings become text, decimal digits or byte arrays, and a 12-byte date-time
 * octet string maps to and from CustomDateTime field by field. The layout or label set comes from
 * shared static state of the partial Global class, chiefly metertype, IsSMR5Version,
 * ProjectVersion, calendar and the logged-in userman. ParseStatus routes a status either to a
 * bit-string decoder or to an 8-bit flag table, and most octet helpers share
 * StringSplitWithDivLength to cut input into two-character pieces. Client addresses for a session
 * are also chosen here from user level and connection type, and small WinForms helpers filter key
 * presses and hide tariff columns.
 */
using System;
using System.Windows.Forms;
using Melsazo.DLMS;

using BLL;
using Melsazo;
using System.Text;
using SmartSet.Common;
using AccessRight;
using System.ServiceModel.Dispatcher;

namespace SmartSet
{
    public partial class Global
    {
        /// <summary>
        /// Tries the load-profile decoder first; only when it hands back the input unchanged is the
        /// value treated as a status and passed on with the obis code.
        /// </summary>
        public static string ParseStatus(string obis, string classId, string attrId, string value, string MainObis = "")
        {
            string parsedValue = LoadProfile_ParseValue(obis, classId, attrId, value, MainObis);
            // Equality with the input is the signal that LoadProfile_ParseValue had no rule for
            // this object, so a decoded value that happens to equal the raw text is also re-parsed
            // as a status.
            if (parsedValue == value)
            {
                parsedValue = ParseStatus(value, obis);
            }
            return parsedValue;
        }
        /// <summary>
        /// Decodes a status byte to comma-separated flag names. For Opal, TuNa, DoryHK and IvoryHK
        /// the status is either an 8-character bit string or a decimal number below 255, which is
        /// first expanded to bits; Amber uses the fixed flag table. Any other meter type yields an
        /// empty string, and text that cannot be read is returned unchanged.
        /// </summary>
        public static string ParseStatus(String status, String obisHex = "")
        {
            // On SMR5 builds the listed status objects use the Amber flag table whatever the meter
            // type; returning here skips the trailing-comma trim further down, so this result
            // keeps its last comma.
            if (IsSMR5Version)
            {
                if (IsParseSMR5Status(obisHex))
                {
                    return ParseAmberStatus(status);
                }
            }
            string statusResult = "";
            try
            {
                if (metertype == EN_MeterType.Mt_Opal || metertype == EN_MeterType.Mt_TuNa
                    || metertype == EN_MeterType.Mt_DoryHK || metertype == EN_MeterType.Mt_IvoryHK)
                {
                    // Eight characters are taken as bits already, most significant first, which is
                    // the order GetStatusDescription reads.
                    if (status.Length == 8)
                    {
                        statusResult = GetStatusDescription(status);
                    }
                    else if (status.Length < 8)
                    {
                        int temp = 0;
                        try
                        {
                            // A non-numeric short value, such as a partial bit string, fails here
                            // and is returned as read.
                            temp = Convert.ToInt32(status);
                        }
                        catch
                        {
                            return status;
                        }
                        // Values 0 to 254 are expanded and 255 or more come back unchanged.
                        // Example: "5" gives "00000101", built from bit 7 down to bit 0 so the
                        // string reads most significant bit first.
                        if (temp < 255)
                        {
                            string tempStatus = "";
                            for (int i = 7; i >= 0; i--)
                            {
                                tempStatus += ((temp >> i) & 1).ToString();
                            }
                            statusResult = GetStatusDescription(tempStatus);
                        }
                        else
                        {
                            return status;
                        }

                    }
                    else
                    {
                        return status;
                    }

                }
                else if (metertype == EN_MeterType.Mt_Amber)
                {
                    statusResult = ParseAmberStatus(status);
                }

                // Every decoder appends "," after each name, so one trailing comma is removed; an
                // empty result is skipped because Substring with length -1 would throw.
                if (statusResult.CompareTo("") != 0)
                {
                    statusResult = statusResult.Substring(0, statusResult.Length - 1);
                }

                return statusResult;
            }
            catch (Exception ex)
            {
                // A malformed bit string, for example one holding a character other than 0 or 1,
                // lands here, and the raw status is returned after logging.
                Utils.LoggingService.Error("ParseStatus:" + ex.Message);
                return status;
            }
        }


        /// <summary>
        /// Reports whether an object holds a status that SMR5 decodes with the Amber flag table. A
        /// code without a dot after its first character is taken as hex and converted to dotted
        /// form first; the match is then exact against the 17 listed dotted codes, so any other
        /// spelling returns false.
        /// </summary>
        private static bool IsParseSMR5Status(string obis)
        {
            // IndexOf returns -1 when there is no dot and 0 for a leading dot; both count as hex
            // input.
            if (obis.IndexOf(".") <= 0)
            {
                obis = Common.Common.Hex2OBISCode(obis);
            }
            switch (obis)
            {
                #region Phase Status
                case "0.0.96.10.4.255":
                case "0.1.96.10.5.255":
                case "0.2.96.10.5.255":
                case "0.3.96.10.5.255":
                case "0.4.96.10.5.255":
                case "0.0.96.10.2.255":
                case "0.1.96.10.3.255":
                case "0.2.96.10.3.255":
                case "0.3.96.10.3.255":
                case "0.4.96.10.3.255":
                case "0.0.96.10.8.255":
                case "0.0.96.10.9.255":
                case "0.0.96.10.6.255":
                case "0.1.96.10.7.255":
                case "0.2.96.10.7.255":
                case "0.3.96.10.7.255":
                case "0.4.96.10.7.255":
                return true;
                #endregion Phase Status
              
                default:
                break;
            }

            return false;
        }

        /// <summary>
        /// Decodes a decimal status into names from a comma-separated list, where entry i names bit
        /// i counted from the least significant bit. Example: status "3" with list "A,B,,D,E,F,G,H"
        /// gives "A,B,". Empty entries are skipped, text that is not a number reads as 0 and yields
        /// "", and the trailing comma is kept. A set bit with no matching list entry throws
        /// IndexOutOfRangeException.
        /// </summary>
        private static String ParseAmberStatusFromParseObisIni(String status,String strBitDec)
        {
            string statusResult = "";
               

              
                 
            // Trim only strips the ends of the whole list, so spaces around individual names stay
            // in the output.
            string[] bitDec=strBitDec.Trim().Split(',');
            for (int i = 0; i < 8; i++)
            {
                int temp = 0;
                try
                {
                temp = Convert.ToInt32(status);
                }
                catch
                {
                }                              

                if (((temp >> i) & 1) > 0)
                {
                    if (bitDec[i].CompareTo("") != 0)
                    {

                        statusResult += bitDec[i] + ",";
                    }
                }
            }
             
            return statusResult;
        }
        /// <summary>
        /// Decodes a status given as a string of '0' and '1' characters, where character i pairs
        /// with entry i of the comma-separated list, leftmost character first, the reverse of the
        /// integer-based decoder above. It reads bitcount characters, so the bit string must be at
        /// least that long and the list needs an entry for each set position. The special codes
        /// replace a three-character tariff field with one tariff name; the result has no leading
        /// or trailing comma.
        /// </summary>
        public static string ParseAmberStatusByBitStringFromParseObisIni(string statusBitStr, string strBitDec, int bitcount = 8, string special = "")
        {
            string statusResult = "";

            string[] bitDec = strBitDec.Trim().Split(',');
            for (int i = 0; i < bitcount; i++)
            {
                //特殊状态字  3相T01,T05,T03,T07,T02,T06,T04,T08
                if (special == "0000600500FF_1_2")
                {
                    // Positions 9 and 10 are consumed together with 8, so the loop skips them
                    // without checking their own bits.
                    if (i == 8 || i == 9 || i == 10)//i==8 或 i==9 或 i ==10 时计算 特殊
                    {
                        if (i == 8)    //组合 T1-T8  所以只算一次
                        {
                            //已知  T1~T8 分别为   000  001  010  011  100   101  110 111
                            //对应6514_002c 状态字  为  18~20位[8到10位].共计 3位

                            if (statusBitStr.Substring(i, 3) == "000")
                            {
                                // The three characters read in reverse give the tariff index from
                                // zero: "001" reversed is "100", 4, so T5; "110" reversed is
                                // "011", 3, so T4. The bit string needs at least 11 characters
                                // here or Substring throws.
                                statusResult += "T1,";
                            }
                            else if (statusBitStr.Substring(i, 3) == "001")
                            {
                                statusResult += "T5,";
                            }
                            else if (statusBitStr.Substring(i, 3) == "010")
                            {
                                statusResult += "T3,";
                            }
                            else if (statusBitStr.Substring(i, 3) == "011")
                            {
                                statusResult += "T7,";
                            }
                            else if (statusBitStr.Substring(i, 3) == "100")
                            {
                                statusResult += "T2,";
                            }
                            else if (statusBitStr.Substring(i, 3) == "101")
                            {
                                statusResult += "T6,";
                            }
                            else if (statusBitStr.Substring(i, 3) == "110")
                            {
                                statusResult += "T4,";
                            }
                            else if (statusBitStr.Substring(i, 3) == "111")
                            {
                                statusResult += "T8,";
                            }
                        }
                        // Skips the generic per-bit check so the tariff bits never also add their
                        // list names.
                        continue;
                    }
                }

                // The PrisaVex layout has the tariff group at characters 13 to 15, with codes in
                // order, "000" T1 through "111" T8.
                if (special == "0000600500FF_1_2_PrisaVex")
                {
                    if (i == 13 || i == 14 || i == 15)//i==13 或 i==14 或 i ==15 时计算 特殊
                    {
                        if (i == 13)    //组合 T1-T8  所以只算一次
                        {
                            //已知  T1~T8 分别为   000  001  010  011  100   101  110 111
                            //对应6514_002c 状态字  为  21~23位[13到15位].共计 3位

                            if (statusBitStr.Substring(i, 3) == "000")
                            {
                                // Here the code is read straight, so "011" is 3 and gives T4; the
                                // bit string needs at least 16 characters.
                                statusResult += "T1,";
                            }
                            else if (statusBitStr.Substring(i, 3) == "001")
                            {
                                statusResult += "T2,";
                            }
                            else if (statusBitStr.Substring(i, 3) == "010")
                            {
                                statusResult += "T3,";
                            }
                            else if (statusBitStr.Substring(i, 3) == "011")
                            {
                                statusResult += "T4,";
                            }
                            else if (statusBitStr.Substring(i, 3) == "100")
                            {
                                statusResult += "T5,";
                            }
                            else if (statusBitStr.Substring(i, 3) == "101")
                            {
                                statusResult += "T6,";
                            }
                            else if (statusBitStr.Substring(i, 3) == "110")
                            {
                                statusResult += "T7,";
                            }
                            else if (statusBitStr.Substring(i, 3) == "111")
                            {
                                statusResult += "T8,";
                            }
                        }
                        continue;
                    }

                }

                // Every other position adds its list entry only when its character is '1'; any
                // other character adds nothing.
                if (statusBitStr.Substring(i,1) == "1")
                {
                    // Camel descriptions carry a prefix before a '-', and only the second
                    // '-'-separated part is shown, so "X-Y" gives "Y". An entry with no '-' throws
                    // IndexOutOfRangeException on [1], and with more than one '-' the text after
                    // the second is dropped.
                    if (ProjectVersion == "Camel")
                    {
                        string temstr = bitDec[i];
                        temstr = bitDec[i].Split('-')[1];
                        statusResult += temstr + ",";
                    }
                    else
                        statusResult += bitDec[i] + ",";
                }
                    
            }

            // Trim(',') removes commas at both ends, so neither the final separator nor a comma
            // left at the front reaches the caller.
            return statusResult.Trim(',');
        }
        /// <summary>
        /// Fixed Amber table with bit 0 as ERR up to bit 7 as PDN; bits 4 and 6 are unnamed and
        /// ignored. Example: "129" sets bits 0 and 7 and gives "ERR,PDN,". Non-numeric text reads
        /// as 0 and gives "". The trailing comma is left for the caller.
        /// </summary>
        private static string ParseAmberStatus(String status)
        {
            string statusResult = "";
            string[] bitDec = { "ERR", "CIV", "DNV", "DST", "", "CAD", "", "PDN" };          

            for (int i = 0; i < 8; i++)
            {
                int temp = 0;
                try
                {
                    temp = Convert.ToInt32(status);
                }
                catch
                {
                }

                if (((temp >> i) & 1) == 1)
                {
                    if (bitDec[i].CompareTo("") != 0)
                    {
                        statusResult += bitDec[i] + ",";
                    }
                }
            }

            return statusResult;
        }

        /// <summary>
        /// Reads an 8-character bit string, index 0 being the most significant bit, as four fields:
        /// index 7 is the daylight-saving flag, 5–6 the sync reason, 2–3 the time-set reason and
        /// 0–1 the tamper state, with index 4 unused. A field value of 0 adds nothing. Example:
        /// "01000101" adds S_DLSSwitch, then S_NoSyn for "10", nothing for "00", and "Magnetic
        /// tamper" for "01". Each name ends in a comma.
        /// </summary>
        private static string GetStatusDescription(String status)
        {
            string statusResult = "";
            #region DaylightAvingSetting
            // Parsed as a decimal digit, so only '1' sets the flag; a non-digit throws up to the
            // catch in ParseStatus.
            if (Convert.ToByte(status.Substring(7, 1)) == 1)
            {
                statusResult += Const.S_DLSSwitch + ",";
            }
            #endregion

            #region Reason For Sync
            // A base-2 parse of a two-character field gives 0 to 3; any character other than 0 or
            // 1 throws.
            byte bitChk = Convert.ToByte(status.Substring(5, 2), 2);
            switch (bitChk)
            {
                case 1:
                    statusResult += Const.S_NoClock + ",";
                    break;
                case 2:
                    statusResult += Const.S_NoSyn + ",";
                    break;
                case 3:
                    statusResult += Const.S_DtSet + ",";
                    break;
            }
            #endregion

            #region Reason Of Timeset
            bitChk = Convert.ToByte(status.Substring(2, 2), 2);
            switch (bitChk)
            {
                case 1:
                    statusResult += Const.S_AtSetPeriod + ",";
                    break;
                case 2:
                    statusResult += Const.S_Poweroff + ",";
                    break;
                case 3:
                    statusResult += Const.S_Poweron + ",";
                    break;
            }
            #endregion

            #region Abnormal Status
            bitChk = Convert.ToByte(status.Substring(0, 2), 2);
            switch (bitChk)
            {
                case 1:
                    statusResult += "Magnetic tamper,";
                    break;
                case 2:
                    statusResult += "Terminal cover open,";
                    break;
                case 3:
                    // Both bits set adds both names in one literal, which the caller sees as two
                    // comma-separated entries.
                    statusResult += "Magnetic tamper, Terminal cover open,";
                    break;
            }
            #endregion

            return statusResult;
        }

        /// <summary>
        /// Picks the client address for the session. With no user logged in, or a user level
        /// outside 0–3, the default 0x10 is returned. Opal and Mars take the number stored on the
        /// user, keeping 0x10 if it does not convert; other meter types map levels 0 to 3 onto the
        /// public, LLS, HLS and firmware-upgrade addresses, using the meter set when connectType is
        /// ct_Meter and the Cm set for any other connection.
        /// </summary>
        internal static UInt16 GetClientMacAddr()
        {
            UInt16 ClientMacAddr = 0x10;
            if (userman != null)
            {
                if (metertype == EN_MeterType.Mt_Opal || metertype == EN_MeterType.Mt_Mars)
                {
                    try
                    {
                        // A value that does not convert to a 16-bit unsigned number is logged and
                        // 0x10 stays.
                        ClientMacAddr = Convert.ToUInt16(userman.clientMacAddr);
                    }
                    catch (Exception ex)
                    {
                        Utils.LoggingService.Error("GetClientMacAdd:[" + userman.clientMacAddr + "]" + ex.Message);
                    }
                }
                else
                {
                    switch (userman.UserLevel)
                    {
                        case 0:
                            if (connectType == EN_ConnectType.ct_Meter)
                            {
                                ClientMacAddr = MeterPublicMacAddr;
                            }
                            else
                            {
                                ClientMacAddr = CmPublicMacAddr;
                            }
                            break;
                        case 1:
                            if (connectType == EN_ConnectType.ct_Meter)
                            {
                                ClientMacAddr = MeterLLSMacAddr;
                            }
                            else
                            {
                                ClientMacAddr = CmLLSMacAddr;
                            }
                            break;
                        case 2:
                            if (connectType == EN_ConnectType.ct_Meter)
                            {
                                if (metertype == EN_MeterType.Mt_Amber)
                                {
                                    // Amber meters use a fixed address of 1 at this level over
                                    // ct_Meter, in place of the configured HLS address.
                                    ClientMacAddr = 0x01;
                                }
                                else
                                {
                                    ClientMacAddr = MeterHLSMacAddr;
                                }
                            }
                            else
                            {
                                ClientMacAddr = CmHLSMacAddr;
                            }
                            break;
                        case 3:
                            if (connectType == EN_ConnectType.ct_Meter)
                            {
                                ClientMacAddr = MeterUpgradeFwMacAddr;
                            }
                            else
                            {
                                ClientMacAddr = CmUpgradeFwMacAddr;
                            }
                            break;
                    }
                }
            }
            return ClientMacAddr;
        }

        /// <summary>
        /// Returns the public-level address for the current connection type, the same choice
        /// GetClientMacAddr makes for level 0 on meters other than Opal and Mars, without looking
        /// at the user; the 0x10 start value is always replaced.
        /// </summary>
        internal static UInt16 GetPublicAddress()
        {
            UInt16 ClientMacAddr = 0x10;
            if (connectType == EN_ConnectType.ct_Meter)
            {
                ClientMacAddr = MeterPublicMacAddr;
            }
            else
            {
                ClientMacAddr = CmPublicMacAddr;
            }

            return ClientMacAddr;
        }

        public static string GetHighSecurityKey()
        {
            return sHlsUnicastKey; ;
        }
        public static string GetLLSDefaultKey()
        {
            return sLlsKey; ;
        }

        /// <summary>
        /// When calendar is 1, rewrites the year, month and day of both range ends from Gregorian
        /// to Persian in place; hour, minute and seconds stay as they are. An end whose year is
        /// "FFFF" or whose month or day is "FF" is left untouched. Both ends share one try, so a
        /// failure on FromDateTime is logged and ToDateTime is then not converted.
        /// </summary>
        public static void CheckPersianCalendar(int calendar,
            ref CustomDateTime FromDateTime, ref CustomDateTime ToDateTime)
        {
            if (calendar == 1)
            {
                try
                {
                    if (FromDateTime.Year.CompareTo("FFFF") != 0 && FromDateTime.Month.CompareTo("FF") != 0
                        && FromDateTime.Dayofmonth.CompareTo("FF") != 0)
                    {
                        // The time fields must be numeric too, so an "FF" hour or an out-of-range
                        // date throws and is logged. Results are written without zero padding, so
                        // a single-digit month comes back as one character.
                        FarsiLibrary.Utils.PersianDate tempPDate = FarsiLibrary.Utils.PersianDateConverter.ToPersianDate
                            (new DateTime(Convert.ToInt32(FromDateTime.Year), Convert.ToInt16(FromDateTime.Month), Convert.ToInt16(FromDateTime.Dayofmonth)
                            , Convert.ToInt16(FromDateTime.Hour), Convert.ToInt16(FromDateTime.Minute), Convert.ToInt16(FromDateTime.Seconds)));
                        FromDateTime.Year = tempPDate.Year.ToString();
                        FromDateTime.Month = tempPDate.Month.ToString();
                        FromDateTime.Dayofmonth = tempPDate.Day.ToString();
                    }

                    if (ToDateTime.Year.CompareTo("FFFF") != 0 && ToDateTime.Month.CompareTo("FF") != 0
                        && ToDateTime.Dayofmonth.CompareTo("FF") != 0)
                    {
                        FarsiLibrary.Utils.PersianDate tempPDate = FarsiLibrary.Utils.PersianDateConverter.ToPersianDate
                            (new DateTime(Convert.ToInt32(ToDateTime.Year), Convert.ToInt16(ToDateTime.Month), Convert.ToInt16(ToDateTime.Dayofmonth)
                            , Convert.ToInt16(ToDateTime.Hour), Convert.ToInt16(ToDateTime.Minute), Convert.ToInt16(ToDateTime.Seconds)));
                        ToDateTime.Year = tempPDate.Year.ToString();
                        ToDateTime.Month = tempPDate.Month.ToString();
                        ToDateTime.Dayofmonth = tempPDate.Day.ToString();
                    }
                }
                catch (Exception er)
                {
                    Utils.LoggingService.Error(er.Message);
                }
            }
        }

        /// <summary>
        /// Formats a timestamp for display by meter type. Opal with calendar 1 gives a Persian date
        /// whose parts are not zero-padded; India and TuNa put the day first; all others, and an
        /// Opal Persian conversion that fails, use year first. The escaped "\\/" keeps a literal
        /// slash instead of the culture's date separator.
        /// </summary>
        internal static string GetPersianDateTime(DateTime dateTime)
        {
            if (metertype == EN_MeterType.Mt_Opal)
            {
                if (calendar == 1) //persian
                {
                    try
                    {
                        FarsiLibrary.Utils.PersianDate tempPDate = FarsiLibrary.Utils.PersianDateConverter.ToPersianDate(dateTime);
                        return tempPDate.Year.ToString() + "/" + tempPDate.Month.ToString() + "/" + tempPDate.Day.ToString()
                            + " " + tempPDate.Hour.ToString() + ":" + tempPDate.Minute.ToString() + ":" + tempPDate.Second.ToString();
                    }
                    catch (Exception ex)
                    {
                        Utils.LoggingService.Error("DateTime to PersianDate:" + ex.Message);
                    }
                }
                return dateTime.ToString("yyyy\\/MM\\/dd HH:mm:ss");
            }
            else if (metertype == EN_MeterType.Mt_India || metertype == EN_MeterType.Mt_TuNa)
            {
                return dateTime.ToString("dd\\/MM\\/yyyy HH:mm:ss");
            }
            else
            {
                return dateTime.ToString("yyyy\\/MM\\/dd HH:mm:ss");
            }
        }

        /// <summary>
        /// Reorders "year-month-day time" text into slash form, day first for India and TuNa.
        /// Example: "A-B-C T" gives "C/B/A T" for those types and "A/B/C T" for others. Empty text,
        /// the null-read marker and "--" come back as is, as does a date part that is not exactly
        /// three '-' pieces. Without a time part the result ends in a space.
        /// </summary>
        internal static string ParseDate(string value)
		{
            if (value == string.Empty || value == Const.S_ReadNullValue || value == "--")
            {
                return value;
            }
            string[] strs = value.Split(" ".ToCharArray());
            string timeStr = "";
            if (strs.Length > 1)
            {
                timeStr = strs[1];
            }
            string[] strDate = strs[0].Split("-".ToCharArray());

            if (strDate.Length != 3)
            {
                return value;
            }

            if (metertype == EN_MeterType.Mt_India || metertype == EN_MeterType.Mt_TuNa)
            {
                return strDate[2] + "/" + strDate[1] + "/" + strDate[0] + " " + timeStr;
            }
            else
            {
                return strDate[0] + "/" + strDate[1] + "/" + strDate[2] + " " + timeStr;
            }
		}

		/// <summary>
		/// Hides trailing tariff columns by setting their width to 0. The count is totalTariffNum
		/// minus tariffnum: 10 columns, totalTariffNum 8 and tariffnum 4 hide columns 9, 8, 7 and
		/// 6. Column 0 is never hidden, a count of zero or less hides nothing, and widths are never
		/// restored here, so a later call with a larger tariffnum leaves earlier columns hidden.
		/// </summary>
		public static void InitListViewCol(ListView lv, int totalTariffNum)
		{
            if (lv != null)
            {
                int col = lv.Columns.Count;
                for (int i = 1; i <= totalTariffNum - tariffnum; i++)
                {
                    if (col - i < lv.Columns.Count && col - i > 0)
                    {
                        lv.Columns[col - i].Width = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Same column hiding as InitListViewCol, with DemandTariffNum as the number of tariffs
        /// kept visible.
        /// </summary>
        public static void InitDemandListViewCol(ListView lv, int totalTariffNum)
        {
            if (lv != null)
            {
                int col = lv.Columns.Count;
                for (int i = 1; i <= totalTariffNum - DemandTariffNum; i++)
                {
                    if (col - i < lv.Columns.Count && col - i > 0)
                    {
                        lv.Columns[col - i].Width = 0;
                    }
                }
            }
        }

        internal static string GetMeterCalendarName(int p)
        {
            if (p == 1)
            {
                return "Persian";
            }
            else
            {
                return "Gregorian";
            }
        }

		/// <summary>
		/// Selects the first item only when nothing is selected and the list has items, so an
		/// existing choice stays.
		/// </summary>
		internal static void DefSelFirstChn(ComboBox cb)
		{
			if (cb != null && cb.SelectedIndex == -1 && cb.Items.Count>0)
			{
				cb.SelectedIndex = 0;
			}
		}



        /// <summary>
        /// Maps "0" and "1" to channel names; any other text passes through unchanged.
        /// </summary>
        internal static string ParseMeasureChnlStatus(string p)
        {
            switch (p)
            {
                case "0":
                    return "Phase";
                case "1":
                    return "Neutral";
                default:
                    return p;
            }
        }

        /// <summary>
        /// Turns slash dates back into the form ParseDate reads: for India "C/B/A T" becomes "A-B-C
        /// T"; every other type, TuNa included, gets the same text rebuilt with slashes. Marker
        /// values and date parts that are not three pieces are returned unchanged, and the object
        /// returned is always a string.
        /// </summary>
        internal static object ParseToUniversalDate(string value)
        {
            if (value == string.Empty || value == Const.S_ReadNullValue || value == "--")
            {
                return value;
            }
            string[] strs = value.Split(" ".ToCharArray());
            string timeStr = "";
            if (strs.Length > 1)
            {
                timeStr = strs[1];
            }
            string[] strDate = strs[0].Split("/".ToCharArray());

            if (strDate.Length != 3)
            {
                return value;
            }

            if (metertype == EN_MeterType.Mt_India)
            {
                return strDate[2] + "-" + strDate[1] + "-" + strDate[0] + " " + timeStr;
            }
            else
            {
                return strDate[0] + "/" + strDate[1] + "/" + strDate[2] + " " + timeStr;
            }
        }

        /// <summary>
        /// isHex selects Hex2DotHexCode; otherwise Hex2OBISCode gives the dotted decimal form
        /// matched in IsParseSMR5Status.
        /// </summary>
        internal static string GetOBISCode(string hexcode, bool isHex)
        {
            if (isHex)
            {
                return Common.Common.Hex2DotHexCode(hexcode);
            }
            else
            {
                return Common.Common.Hex2OBISCode(hexcode);
            }
        }

        /// <summary>
        /// Returns false without any call when either argument is null; otherwise passes on the
        /// load profile's own result.
        /// </summary>
        internal static bool ReadTotalEntry(Forms.LoadProfileClass loadprofile , DLMSOperator dlmsOper)
        {
            if (loadprofile != null && dlmsOper != null)
            {
                return loadprofile.GetTotalEntry(dlmsOper);
            }
            return false;
        }

        /// <summary>
        /// Sets or clears one bit of a decimal clock-status byte and returns it as decimal text.
        /// Example: "8" with bitN 0 and bVal true gives "9"; "9" with bitN 3 and false gives "1".
        /// Null counts as "0"; text that is not a number from 0 to 255 is logged and returned
        /// unchanged.
        /// </summary>
        internal static string GetClockStatus(string status, int bitN, bool bVal)
        {
            string tempStatus = "0";
            if (status != null)
            {
                tempStatus = status;
            }
            try
            {
                byte setVal = Convert.ToByte(tempStatus);
                if (bVal)
                {
                    setVal = (byte)(setVal | (1 << bitN));
                }
                else
                {
                    setVal = (byte)(setVal & ~(1 << bitN));
                }
                return setVal.ToString();
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error("GetClockStatus" + ex.Message);
            }
            return tempStatus;
        }

        /// <summary>
        /// Cuts hex text into two-character pairs, each followed by ';', so "0A1B" gives "0A;1B;".
        /// Odd-length input throws ArgumentException from the splitter, which is not caught here.
        /// </summary>
        internal static string ReBackSeparatorValues(string value)
        {
            string[] subStr = StringSplitWithDivLength(value, 2);

            StringBuilder sb = new StringBuilder();
            foreach (string item in subStr)
            {
                sb.Append(item);
                sb.Append(";");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Reads each hex pair as a character code, so "4142" gives "AB". Null or empty gives "".
        /// Odd length or a non-hex pair is logged and the input is returned unchanged.
        /// </summary>
        public static string OctetStringToString(string OctetString)
        {
            try
            {
                if (string.IsNullOrEmpty(OctetString))
                {
                    return "";
                }
                string[] subStr = StringSplitWithDivLength(OctetString, 2);
                StringBuilder sb = new StringBuilder();
                foreach (string item in subStr)
                {
                    sb.Append(Convert.ToChar(Convert.ToByte(item, 16)));
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error("OctetStringToString(" + OctetString + "):" + ex.Message);
                return OctetString;
            }
        }

        /// <summary>
        /// Writes each character as two uppercase hex digits, the inverse of OctetStringToString:
        /// "AB" gives "4142". A character above 255 throws OverflowException, and null input
        /// throws.
        /// </summary>
        internal static string StringToOctetString(string data)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < data.Length; i++)
            {
                sb.Append(Convert.ToByte(data[i]).ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Writes each hex byte as a decimal number of at least two digits: "0A1F" gives "1031".
        /// Bytes of 100 or more take three digits, "64" giving "100", so output length is not
        /// always twice the byte count. Errors are logged and the input returned.
        /// </summary>
        internal static string OctetStringToBcdString(string OctetString)
        {
            try
            {
                string[] subStr = StringSplitWithDivLength(OctetString, 2);
                StringBuilder sb = new StringBuilder();
                foreach (string item in subStr)
                {
                    sb.Append(Convert.ToByte(item, 16).ToString("D2"));
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error("OctetStringToBcdString(" + OctetString + "):" + ex.Message);
                return OctetString;
            }
        }
        /// <summary>
        /// Converts each hex pair to a byte. The count is length divided by 2, so an odd final
        /// character is ignored; a non-hex pair throws, with no catch here.
        /// </summary>
        public static byte[] OctetStringToByteArray(string octetString)
        {
            int returnLength = octetString.Length / 2;
            byte[] returnByteArray = new byte[returnLength];
            int srcLength = octetString.Length;
            for (int index = 0, subIndex = 0; index < returnLength; index++)
            {
                string strTemp = octetString.Substring(subIndex, 2);
                returnByteArray[index] = Convert.ToByte(strTemp, 16);
                subIndex = subIndex + 2;
            }
            return returnByteArray;
        }

        /// <summary>
        /// Splits hex into pairs, each followed by a space: "0A1B" gives "0A 1B ", trailing space
        /// included. An odd final character is dropped.
        /// </summary>
        public static string OctetStringToAddSpace(string octetString)
        {
            int returnLength = octetString.Length / 2;
            StringBuilder returnByteArray = new StringBuilder();
            int srcLength = octetString.Length;
            for (int index = 0, subIndex = 0; index < returnLength; index++)
            {
                string strTemp = octetString.Substring(subIndex, 2);
                returnByteArray.Append(strTemp);
                returnByteArray.Append(" ");
                subIndex = subIndex + 2;
            }
            return returnByteArray.ToString();
        }

        /// <summary>
        /// With IsSbyte each pair is read as a two's-complement signed byte, so "FF" gives "-01"
        /// and "7F" gives "127"; without it the result matches the one-argument overload. Errors
        /// are logged and the input returned.
        /// </summary>
        internal static string OctetStringToBcdString(string OctetString, bool IsSbyte)
        {
            try
            {
                string[] subStr = StringSplitWithDivLength(OctetString, 2);
                StringBuilder sb = new StringBuilder();
                foreach (string item in subStr)
                {
                    if (IsSbyte)
                    {
                        sb.Append(Convert.ToSByte(item, 16).ToString("D2"));
                    }
                    else
                    {
                        sb.Append(Convert.ToByte(item, 16).ToString("D2"));
                    }
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error("OctetStringToBcdString(" + OctetString + "):" + ex.Message);
                return OctetString;
            }
        }

        /// <summary>
        /// Reads each two-digit decimal group as a byte and writes it as hex: "1031" gives "0A1F",
        /// the inverse of OctetStringToBcdString for bytes below 100. Errors are logged and the
        /// input returned.
        /// </summary>
        internal static string BcdStringToOctetString(string OctetString)
        {
            try
            {
                string[] subStr = StringSplitWithDivLength(OctetString, 2);
                StringBuilder sb = new StringBuilder();
                foreach (string item in subStr)
                {
                    sb.Append(Convert.ToByte(item).ToString("X2"));
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error("BcdStringToOctetString(" + OctetString + "):" + ex.Message);
                return OctetString;
            }
        }

        /// <summary>
        /// Cuts Source into pieces of DivLength characters. Empty input gives an empty array and
        /// null throws NullReferenceException. Each piece starts at i*2, so pieces are consecutive
        /// when DivLength is 2, which every call in this file passes.
        /// </summary>
        internal static string[] StringSplitWithDivLength(string Source, int DivLength)
		{
            if (Source.Length == 0)
            {
                return new string[0];
            }

			int divNum = (int)Decimal.Divide(Source.Length, DivLength);
			// IEEERemainder rounds the quotient to the nearest integer, ties to even, so the
			// result can be negative: length 7 over 2 gives 7 - 8 = -1. Any nonzero value, meaning
			// any length not a multiple of DivLength, throws ArgumentException.
			int remNum = (int)Math.IEEERemainder((double)Source.Length, (double)DivLength);
			if (remNum != 0)
			{
				throw (new ArgumentException("长度不正确", "Source"));
			}
			string[] strs = new string[divNum];

			string strTemp;
			int i = 0;
			int j = 0;
			for (; i < divNum; i++, j++)
			{
				strTemp = Source.Substring(i * 2, DivLength);
				strs[j] = strTemp;
			}

			return strs;
		}

        /// <summary>
        /// Removes every '.' and trims whitespace at the ends: "12.34" gives "1234", so the
        /// position of the decimal point is lost.
        /// </summary>
        internal static string SplitDecimal(string value)
        {
            StringBuilder sb = new StringBuilder();
            string[] vals = value.Split('.');
            for (int i = 0; i < vals.Length; i++)
            {
                sb.Append(vals[i]);
            }
            return sb.ToString().Trim();
        }

        /// <summary>
        /// Writes a 16-bit value as four hex digits with the low byte first: 0x1234 gives "3412".
        /// </summary>
        internal static string LowPostionAtHeader(ushort value)
        {
            string strVal = value.ToString("X4");
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("{0}{1}", strVal.Substring(2, 2), strVal.Substring(0, 2));
            return sb.ToString();
        }

        /// <summary>
        /// Decodes a 12-byte date-time octet string: year in bytes 0–1 high byte first, then month,
        /// day of month, day of week, hour, minute, second, hundredths, a deviation in bytes 9–10
        /// and clock status in byte 11. Numeric fields become zero-padded decimal text, four digits
        /// for the year. Input shorter than 24 hex characters returns a new CustomDateTime with no
        /// fields set, and odd length throws from the splitter.
        /// </summary>
        internal static CustomDateTime OctStringToCustomDateTime(string value)
        {
            CustomDateTime cus = new CustomDateTime();
            string[] allvaule = StringSplitWithDivLength(value, 2);
            // More than 12 pieces are accepted and the extra ones ignored.
            if (allvaule.Length > 11)
            {
                // Comparisons are against uppercase "FF", so lowercase "ff" is not read as
                // unspecified and converts to 255. The year becomes "FFFF" whenever the high byte
                // is FF, whatever the low byte.
                if (allvaule[0] != "FF")
                {
                    cus.Year = Convert.ToUInt16(allvaule[0] + allvaule[1], 16).ToString("D4");
                }
                else
                {
                    cus.Year = "FFFF";
                }

                if (allvaule[2] != "FF")
                {
                    cus.Month = Convert.ToByte(allvaule[2], 16).ToString("D2");
                }
                else
                {
                    cus.Month = "FF";
                }

                if (allvaule[3] != "FF")
                {
                    // FD and FE are kept as markers instead of being turned into 253 or 254.
                    if (allvaule[3] == "FD")
                    {
                        cus.Dayofmonth = "FD";
                    }
                    else if (allvaule[3] == "FE")
                    {
                        cus.Dayofmonth = "FE";
                    }
                    else
                    {
                        cus.Dayofmonth = Convert.ToByte(allvaule[3], 16).ToString("D2");
                    }
                }
                else
                {
                    cus.Dayofmonth = "FF";
                }

                if (allvaule[4] != "FF")
                {
                    cus.Dayofweek = Convert.ToByte(allvaule[4], 16).ToString("D2");
                }
                else
                {
                    cus.Dayofweek = "FF";
                }
                if (allvaule[5] != "FF")
                {
                    cus.Hour = Convert.ToByte(allvaule[5], 16).ToString("D2");
                }
                else
                {
                    cus.Hour = "FF";
                }
                if (allvaule[6] != "FF")
                {
                    cus.Minute = Convert.ToByte(allvaule[6], 16).ToString("D2");
                }
                else
                {
                    cus.Minute = "FF";
                }
                if (allvaule[7] != "FF")
                {
                    cus.Seconds = Convert.ToByte(allvaule[7], 16).ToString("D2");
                }
                else
                {
                    cus.Seconds = "FF";
                }
                if (allvaule[8] != "FF")
                {
                    cus.Hundredseconds = Convert.ToByte(allvaule[8], 16).ToString("D2");
                }
                else
                {
                    cus.Hundredseconds = "FF";
                }
#region 偏移量 Int16(符号整数)，单位分钟
                // No FF check applies here: "8000" becomes "-32768" and "FFC4" becomes "-60".
                cus.Deviation = Convert.ToInt16(allvaule[9] + allvaule[10], 16).ToString();
#endregion
                if (allvaule[11] != "FF")
                {
                    cus.ClockStatus = Convert.ToByte(allvaule[11], 16).ToString("D2");
                }
                else
                {
                    cus.ClockStatus = "FF";
                }
            }
            
            return cus;
        }

        /// <summary>
        /// Builds the 12-byte octet string from CustomDateTime, the reverse of
        /// OctStringToCustomDateTime, giving 24 hex characters. Numeric fields must be decimal text
        /// and markers are compared case-insensitively; a non-numeric value that is not a marker
        /// throws, with no catch here. Day of month keeps FD, FE and FF, the year keeps FFFF, and
        /// month, day of week, hour, minute and seconds keep FF; clock status has no FF case, so it
        /// must be empty or decimal.
        /// </summary>
        internal static string CustomDateTimeToXmlString(CustomDateTime value)
        {
            StringBuilder sb = new StringBuilder();

            if (value.Year.ToUpper() == "FFFF")
            {
                sb.Append("FFFF");
            }
            else
            {
                sb.Append(Convert.ToInt32(value.Year).ToString("X4"));
            }

            if (value.Month.ToUpper() == "FF")
            {
                sb.Append("FF");
            }
            else
            {
                sb.Append(Convert.ToByte(value.Month).ToString("X2"));
            }

            if (value.Dayofmonth.ToUpper() == "FD")
            {
                sb.Append("FD");
            }
            else if (value.Dayofmonth.ToUpper() == "FE")
            {
                sb.Append("FE");
            }
            else if (value.Dayofmonth.ToUpper() == "FF")
            {
                sb.Append("FF");
            }
            else
            {
                sb.Append(Convert.ToByte(value.Dayofmonth).ToString("X2"));
            }

            if (value.Dayofweek.ToUpper() == "FF")
            {
                sb.Append("FF");
            }
            else
            {
                sb.Append(Convert.ToByte(value.Dayofweek).ToString("X2"));
            }

            if (value.Hour.ToUpper() == "FF")
            {
                sb.Append("FF");
            }
            else
            {
                sb.Append(Convert.ToByte(value.Hour).ToString("X2"));
            }

            if (value.Minute.ToUpper() == "FF")
            {
                sb.Append("FF");
            }
            else
            {
                sb.Append(Convert.ToByte(value.Minute).ToString("X2"));
            }

            if (value.Seconds.ToUpper() == "FF")
            {
                sb.Append("FF");
            }
            else
            {
                sb.Append(Convert.ToByte(value.Seconds).ToString("X2"));
            }

            // An empty hundredths or clock status is written as "00", a full byte.
            if (value.Hundredseconds == "")
            {
                sb.Append("00");
            }
            else if (value.Hundredseconds.ToUpper() == "FF")
            {
                sb.Append("FF");
            }
            else
            {
                sb.Append(Convert.ToInt32(value.Hundredseconds).ToString("X2"));
            }

            // An empty deviation, or one outside ±720 minutes (±12 h), is written as "8000", the
            // not-specified value; -60 is written as "FFC4", the signed 16-bit form.
            if (value.Deviation == "")
            {
                sb.Append("8000");
            }
            else if (Convert.ToInt32(value.Deviation) > 720 || Convert.ToInt32(value.Deviation) < -720)
            {
                sb.Append("8000");
            }
            else
            {
                sb.Append(Convert.ToInt16(value.Deviation).ToString("X4"));
            }

            if (value.ClockStatus == "")
            {
                sb.Append("00");
            }
            else
            {
                sb.Append(Convert.ToByte(value.ClockStatus).ToString("X2"));
            }

            return sb.ToString();
        }

        /// <summary>
        /// KeyPress filter that lets digits and backspace (0x08) through and marks every other key
        /// handled so it is not entered. char.IsDigit also accepts non-ASCII Unicode decimal
        /// digits.
        /// </summary>
        public static void CheckNumber(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 0x08)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Adds A–F and a–f (0x41–0x46 and 0x61–0x66) to the digits and backspace.
        /// </summary>
        public static void CheckHexNumber(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 0x08
                && (e.KeyChar != 0x41) && (e.KeyChar != 0x42) && (e.KeyChar != 0x43) && (e.KeyChar != 0x44) && (e.KeyChar != 0x45) && (e.KeyChar != 0x46)
                && (e.KeyChar != 0x61) && (e.KeyChar != 0x62) && (e.KeyChar != 0x63) && (e.KeyChar != 0x64) && (e.KeyChar != 0x65) && (e.KeyChar != 0x66))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Allows '-' at any position and any number of times; the whole text is not checked.
        /// </summary>
        internal static void CheckSignedNumber(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 0x08 && e.KeyChar != '-')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same as CheckSignedNumber plus '.', again with no check of position or count.
        /// </summary>
        public static void CheckFractionNumber(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 0x08 && e.KeyChar != '-' && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Digits, backspace and '.' only; the dotted address form itself is not checked.
        /// </summary>
        public static void CheckIPNumber(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 0x08 && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 将CustomDateTime格式化为 dd-MM-yyyy WW HH:mm:ss
        /// </summary>
        /// <param name="customDateTime"></param>
        /// <returns></returns>
        public static string CustomDateTimeToddMMyyyyWWHHmmssFormatString(CustomDateTime customDateTime)
        {
            // Any missing shown field gives ""; Hundredseconds, Deviation and ClockStatus are
            // neither checked nor shown. The year is not padded, and marker values such as "FF"
            // print as text.
            if (String.IsNullOrEmpty(customDateTime.Year) || String.IsNullOrEmpty(customDateTime.Month) || String.IsNullOrEmpty(customDateTime.Dayofmonth)
                || String.IsNullOrEmpty(customDateTime.Dayofweek) || String.IsNullOrEmpty(customDateTime.Hour)
                || String.IsNullOrEmpty(customDateTime.Minute) || String.IsNullOrEmpty(customDateTime.Seconds))
            {
                return "";
            }
            else
            {
                return customDateTime.Dayofmonth.PadLeft(2, '0') + "-" + customDateTime.Month.PadLeft(2, '0') + "-" + customDateTime.Year + " "
                    + customDateTime.Dayofweek.PadLeft(2, '0') + " " + customDateTime.Hour.PadLeft(2, '0') + ":" + customDateTime.Minute.PadLeft(2, '0') + ":" + customDateTime.Seconds.PadLeft(2, '0');
            }
        }

        /// <summary>
        /// 将CustomDateTime格式化为 yyyy-MM-dd WW HH:mm:ss
        /// </summary>
        /// <param name="customDateTime"></param>
        /// <returns></returns>
        public static string CustomDateTimeToDateTimeFormatString(CustomDateTime customDateTime)
        {
            // Returns "" when any shown field is null or empty; in the Russian interface the day
            // comes first, matching the dd-MM-yyyy method above, otherwise the year comes first.
            if (String.IsNullOrEmpty(customDateTime.Year) || String.IsNullOrEmpty(customDateTime.Month) || String.IsNullOrEmpty(customDateTime.Dayofmonth)
                || String.IsNullOrEmpty(customDateTime.Dayofweek) || String.IsNullOrEmpty(customDateTime.Hour)
                || String.IsNullOrEmpty(customDateTime.Minute) || String.IsNullOrEmpty(customDateTime.Seconds))
            {
                return "";
            }

            if (Global.IsUseLanguage && Global.LanguageType == "Russian")
            {
                return customDateTime.Dayofmonth.PadLeft(2, '0') + "-" + customDateTime.Month.PadLeft(2, '0') + "-" + customDateTime.Year + " "
                    + customDateTime.Dayofweek.PadLeft(2, '0') +" " + customDateTime.Hour.PadLeft(2, '0') + ":" + customDateTime.Minute.PadLeft(2, '0') + ":" + customDateTime.Seconds.PadLeft(2, '0');
            }

            return customDateTime.Year + "-" + customDateTime.Month.PadLeft(2, '0') + "-" + customDateTime.Dayofmonth.PadLeft(2, '0') + " "
                + customDateTime.Dayofweek.PadLeft(2, '0') +" " +customDateTime.Hour.PadLeft(2, '0') + ":" + customDateTime.Minute.PadLeft(2, '0') + ":" + customDateTime.Seconds.PadLeft(2, '0');
        }

    }

}
