/*
 * Holds fixed tables of meter readout rows, each row one string with six comma-separated fields: a
 * display label, a six-group dotted code, two small integers, the text of a RegisterType member
 * name, and a closing "--". No code here parses the rows, so a consumer has to split each entry on
 * commas and convert the fields itself. The arrays are grouped by the Tuta and Octopus2 prefixes
 * and by list kind, and several rows repeat word for word across arrays.
 */
using System;
using System.Windows.Forms;

namespace SmartSet.Util
{
    /// <summary>
    /// Holds only public static string arrays, so entries are reached as
    /// ReadParamsConst.TutaBasicParams and the like without creating an instance.
    /// </summary>
    class ReadParamsConst
    {
        /// <summary>
        /// Five rows, and the spacing differs between them: splitting the second row on ',' gives "
        /// 0.0.42.0.0.255" and " RegisterType.OctetString" with leading spaces, so fields need
        /// trimming before comparison. The last row is the only one in the file with 7,4 in the
        /// integer fields; every other row uses 1,2 or 3,2.
        /// </summary>
        public static string[] TutaBasicParams = new string[] { 
        "Meter Serial Number,0.0.96.1.0.255,1, 2,RegisterType.Undefined,--"
        ,"Logical Device Name, 0.0.42.0.0.255, 1, 2, RegisterType.OctetString, --"
        ,"Meter Type,1.0.94.98.41.255,1,2,RegisterType.Undefined,--"
        ,"Firmware version, 1.0.0.2.0.255, 1, 2, RegisterType.Undefined, --"
        ,"Load Profile Capture Period,1.0.99.1.1.255,7,4,RegisterType.Undefined, --"};

        /// <summary>
        /// Three rows with the same text as the serial number, logical device name and firmware
        /// rows of TutaBasicParams, leaving out the meter type and capture period rows.
        /// </summary>
        public static string[] Octopus2BasicParams = new string[] {
        "Meter Serial Number,0.0.96.1.0.255,1, 2,RegisterType.Undefined,--"
        ,"Logical Device Name, 0.0.42.0.0.255, 1, 2, RegisterType.OctetString, --"
        ,"Firmware version, 1.0.0.2.0.255, 1, 2, RegisterType.Undefined, --"
        };
         
        /// <summary>
        /// Forty-two rows, all with an explicit type: DoubleLongUnsigned for currents, voltages and
        /// the power on/off times, LongUnsigned with 1,2 for the demand exceed count, and
        /// DoubleLong with 3,2 for the rest. Per-phase codes step by 20 in the third group: Import
        /// Active Power L1, L2 and L3 use 21, 41 and 61, and Current uses 31, 51 and 71.
        /// </summary>
        public static string[] Octopus2TP = new string[] { "Import Active Power,1.0.1.7.0.255,3,2,RegisterType.DoubleLong,--",
        "Export Active Power,1.0.2.7.0.255,3,2,RegisterType.DoubleLong,--"
        ,"Import Reactive Power,1.0.3.7.0.255,3,2,RegisterType.DoubleLong,--"
        ,"Export Reactive Power,1.0.4.7.0.255,3,2,RegisterType.DoubleLong,--"
        ,"Import Apparent Power,1.0.9.7.0.255,3,2,RegisterType.DoubleLong,--"
        ,"Export Apparent Power,1.0.10.7.0.255,3,2,RegisterType.DoubleLong,--"
        ,"Total Power Factor,1.0.13.7.0.255,3,2,RegisterType.DoubleLong,--"
        ,"Frequence,1.0.14.7.0.255,3,2,RegisterType.DoubleLong,--"
        ,"Import Active Power L1,1.0.21.7.0.255,3,2,RegisterType.DoubleLong,--"
        ,"Import Active Power L2,1.0.41.7.0.255,3,2,RegisterType.DoubleLong,--"
        ,"Import Active Power L3,1.0.61.7.0.255,3,2,RegisterType.DoubleLong,--"
        ,"Export Active Power L1,1.0.22.7.0.255,3,2,RegisterType.DoubleLong,--"
        ,"Export Active Power L2,1.0.42.7.0.255,3,2,RegisterType.DoubleLong,--"
        ,"Export Active Power L3,1.0.62.7.0.255,3,2,RegisterType.DoubleLong,--"
        ,"Import Reactive Power L1,1.0.23.7.0.255,3,2,RegisterType.DoubleLong,--"
        ,"Import Reactive Power L2,1.0.43.7.0.255,3,2,RegisterType.DoubleLong,--"
        ,"Import Reactive Power L3,1.0.63.7.0.255,3,2,RegisterType.DoubleLong,--"
        ,"Export Reactive Power L1,1.0.24.7.0.255,3,2,RegisterType.DoubleLong,--"
        ,"Export Reactive Power L2,1.0.44.7.0.255,3,2,RegisterType.DoubleLong,--"
        ,"Export Reactive Power L3,1.0.64.7.0.255,3,2,RegisterType.DoubleLong,--"
        ,"Import Apparent Power L1,1.0.29.7.0.255,3,2,RegisterType.DoubleLong,--"
        ,"Import Apparent Power L2,1.0.49.7.0.255,3,2,RegisterType.DoubleLong,--"
        ,"Import Apparent Power L3,1.0.69.7.0.255,3,2,RegisterType.DoubleLong,--"
        ,"Export Apparent Power L1,1.0.30.7.0.255,3,2,RegisterType.DoubleLong,--"
        ,"Export Apparent Power L2,1.0.50.7.0.255,3,2,RegisterType.DoubleLong,--"
        ,"Export Apparent Power L3,1.0.70.7.0.255,3,2,RegisterType.DoubleLong,--"
        ,"Current L1,1.0.31.7.0.255,3,2,RegisterType.DoubleLongUnsigned,--"
        ,"Current L2,1.0.51.7.0.255,3,2,RegisterType.DoubleLongUnsigned,--"
        ,"Current L3,1.0.71.7.0.255,3,2,RegisterType.DoubleLongUnsigned,--"
        ,"Voltage L1,1.0.32.7.0.255,3,2,RegisterType.DoubleLongUnsigned,--"
        ,"Voltage L2,1.0.52.7.0.255,3,2,RegisterType.DoubleLongUnsigned,--"
        ,"Voltage L3,1.0.72.7.0.255,3,2,RegisterType.DoubleLongUnsigned,--"
        ,"Power Factor L1,1.0.33.7.0.255,3,2,RegisterType.DoubleLong,--"
        ,"Power Factor L2,1.0.53.7.0.255,3,2,RegisterType.DoubleLong,--"
        ,"Power Factor L3,1.0.73.7.0.255,3,2,RegisterType.DoubleLong,--"
        ,"Neutral Current,1.0.91.7.0.255,3,2,RegisterType.DoubleLong,--"
        ,"Cumulative Lose Power Time L1,0.0.96.7.16.255,3,2,RegisterType.DoubleLong,--"
        ,"Cumulative Lose Power Time L2,0.0.96.7.17.255,3,2,RegisterType.DoubleLong,--"
        ,"Cumulative Lose Power Time L3,0.0.96.7.18.255,3,2,RegisterType.DoubleLong,--"
        ,"Cumulative Power Off Time,0.0.96.7.15.255,3,2,RegisterType.DoubleLongUnsigned,--"
        ,"Cumulative Power On Time,0.0.96.8.0.255,3,2,RegisterType.DoubleLongUnsigned,--"
        ,"Cumulative Demand Exceed Count,0.0.96.50.10.255,1,2,RegisterType.LongUnsigned,--"
        };
        /// <summary>
        /// Fourteen rows, all found in Octopus2TP with the same codes and types, keeping only L1
        /// for per-phase values plus the neutral current, power on/off time and demand exceed rows.
        /// Some labels end in a space before the comma, such as "Export Active Power ", so as
        /// strings they do not equal the Octopus2TP labels.
        /// </summary>
        public static string[] Octopus2SP = new string[] { "Import Active Power,1.0.1.7.0.255,3,2,RegisterType.DoubleLong,--",
        "Export Active Power ,1.0.2.7.0.255,3,2,RegisterType.DoubleLong,--"
        ,"Import Reactive Power ,1.0.3.7.0.255,3,2,RegisterType.DoubleLong,--"
        ,"Export Reactive Power ,1.0.4.7.0.255,3,2,RegisterType.DoubleLong,--"
        ,"Import Apparent Power,1.0.9.7.0.255,3,2,RegisterType.DoubleLong,--"
        ,"Export Apparent Power,1.0.10.7.0.255,3,2,RegisterType.DoubleLong,--"
        ,"Frequence,1.0.14.7.0.255,3,2,RegisterType.DoubleLong,--"
        ,"Current L1,1.0.31.7.0.255,3,2,RegisterType.DoubleLongUnsigned,--"
        ,"Voltage L1,1.0.32.7.0.255,3,2,RegisterType.DoubleLongUnsigned,--"
        ,"Neutral Current,1.0.91.7.0.255,3,2,RegisterType.DoubleLong,--"
        ,"Power Factor L1,1.0.33.7.0.255,3,2,RegisterType.DoubleLong,--"
        ,"Cumulative Power Off Time,0.0.96.7.15.255,3,2,RegisterType.DoubleLongUnsigned,--"
        ,"Cumulative Power On Time,0.0.96.8.0.255,3,2,RegisterType.DoubleLongUnsigned,--"
        ,"Cumulative Demand Exceed Count,0.0.96.50.10.255,1,2,RegisterType.LongUnsigned,--"
        };

        /// <summary>
        /// Nineteen rows, all typed RegisterType.Undefined, so this text names no concrete type for
        /// any row. Current Tariff and Cumulative Tamper Count carry 1,2 while the measured values
        /// carry 3,2. Labels are short forms such as I-L1, U-L1 and PF-L1, over the same codes
        /// Octopus2TP uses for current, voltage and power factor.
        /// </summary>
        public static string[] TutaInstParamsTP = new string[] { 
         "Current Tariff,0.0.96.14.0.255,1,2,RegisterType.Undefined,--",
         "Import Active Power,1.0.1.7.0.255,3,2,RegisterType.Undefined,--"
        ,"Export Active Power,1.0.2.7.0.255,3,2, RegisterType.Undefined, --"
        ,"Import Reactive Power,1.0.3.7.0.255,3,2,RegisterType.Undefined,--"
        ,"Export Reactive Power,1.0.4.7.0.255,3,2,RegisterType.Undefined, --"
        ,"Apparent Power,1.0.9.7.0.255,3,2,RegisterType.Undefined, --"
        ,"I-L1,1.0.31.7.0.255,3,2,RegisterType.Undefined, --"
        ,"I-L2,1.0.51.7.0.255,3,2,RegisterType.Undefined, --"
        ,"I-L3,1.0.71.7.0.255,3,2,RegisterType.Undefined, --"
        ,"I-N,1.0.91.7.0.255,3,2,RegisterType.Undefined, --"
        ,"U-L1,1.0.32.7.0.255,3,2,RegisterType.Undefined, --"
        ,"U-L2,1.0.52.7.0.255,3,2,RegisterType.Undefined, --"
        ,"U-L3,1.0.72.7.0.255,3,2,RegisterType.Undefined, --"
        ,"PF-L1,1.0.33.7.0.255,3,2,RegisterType.Undefined, --"
        ,"PF-L2,1.0.53.7.0.255,3,2,RegisterType.Undefined, --"
        ,"PF-L3,1.0.73.7.0.255,3,2,RegisterType.Undefined, --"
        ,"PF-Total,1.0.13.7.0.255,3,2,RegisterType.Undefined, --"
        ,"Frequency,1.0.14.7.0.255,3,2,RegisterType.Undefined, --"
        ,"Cumulative Tamper Count,0.0.94.91.0.255,1,2,RegisterType.Undefined, --"

        };

        /// <summary>
        /// Ten rows taken from TutaInstParamsTP: only the L1 and neutral per-phase rows remain, and
        /// the import/export pairs become a single Active Power on 1.0.1.7.0.255 and a single
        /// Reactive Power on 1.0.3.7.0.255.
        /// </summary>
        public static string[] TutaInstParamsSP = new string[] {
          "Current Tariff,0.0.96.14.0.255,1,2,RegisterType.Undefined,--",
         "Active Power,1.0.1.7.0.255,3,2,RegisterType.Undefined,--"
        ,"Reactive Power,1.0.3.7.0.255,3,2, RegisterType.Undefined, --"
        ,"Apparent Power,1.0.9.7.0.255,3,2,RegisterType.Undefined,--"
        ,"I-L1,1.0.31.7.0.255,3,2,RegisterType.Undefined, --"
        ,"I-N,1.0.91.7.0.255,3,2,RegisterType.Undefined, --"
        ,"U-L1,1.0.32.7.0.255,3,2,RegisterType.Undefined, --"
        ,"PF-L1,1.0.33.7.0.255,3,2,RegisterType.Undefined, --"
        ,"Frequency,1.0.14.7.0.255,3,2,RegisterType.Undefined, --"
        ,"Cumulative Tamper Count,0.0.94.91.0.255,1,2,RegisterType.Undefined, --"
        
        };
    }
}
