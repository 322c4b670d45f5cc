/*
 * Keeps static lists that sort OBIS codes by the quantity they measure: voltage, current, power
 * factor, the energies, the powers and a minute value. Each code is stored as the string
 * OBISCode2Hex returns for its dotted form. The static constructor fills the lists once, before
 * any member of the class is first used, so readers never see them unpopulated.
 */
using System.Collections.Generic;
using SmartSet.Common;

namespace SmartSet.Forms.TUNA
{
    public static class TunaLoadProfileDataFormat
    {
        #region Constructor
        /// <summary>
        /// C# runs the static field initializers below before this body, even though they appear
        /// later in the text, so every list already exists when FillDataFormatList adds to it.
        /// </summary>
        static TunaLoadProfileDataFormat()
        {
            FillDataFormatList();
        }
        #endregion

        #region property
        /// <summary>
        /// Entries are converted strings, so a code must go through OBISCode2Hex before it is
        /// compared against these lists.
        /// </summary>
        public static List<string> voltageObisList = new List<string>();
        public static List<string> currentObisList = new List<string>();
        public static List<string> powerFactorObisList = new List<string>();
        public static List<string> activeEnergyObisList = new List<string>();
        public static List<string> reactiveEnergyObisList = new List<string>();
        public static List<string> apparentEnergyObisList = new List<string>();
        public static List<string> activePowerObisList = new List<string>();
        public static List<string> apparentPowerObisList = new List<string>();
        public static List<string> minuteObisList = new List<string>();
        public static List<string> cydelinPowerFactorObisList = new List<string>();
        #endregion

        #region function
        /// <summary>
        /// Appends without clearing, so each call beyond the one from the static constructor adds
        /// another copy of every entry.
        /// </summary>
        public static void FillDataFormatList()
        {
            // Six entries: three codes whose fourth group is 7, then the same three codes with 0.
            voltageObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.32.7.0.255"));
            voltageObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.52.7.0.255"));
            voltageObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.72.7.0.255"));
            voltageObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.32.0.0.255"));
            voltageObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.52.0.0.255"));
            voltageObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.72.0.0.255"));

            // Seven entries; 91.7.0 is the only code here without a matching 0 form.
            currentObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.31.7.0.255"));
            currentObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.51.7.0.255"));
            currentObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.71.7.0.255"));
            currentObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.91.7.0.255"));
            currentObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.31.0.0.255"));
            currentObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.51.0.0.255"));
            currentObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.71.0.0.255"));

            powerFactorObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.33.7.0.255"));
            powerFactorObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.53.7.0.255"));
            powerFactorObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.73.7.0.255"));
            powerFactorObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.33.0.0.255"));
            powerFactorObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.53.0.0.255"));
            powerFactorObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.73.0.0.255"));

            // The list ends with 21 entries: these three plus the 18 that the loop below adds.
            activeEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.15.8.0.255"));
            activeEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.15.9.0.255"));
            activeEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.2.9.0.255"));//total export
            // For i from 0 to 8 the loop adds 15.8.i and 2.8.i, for example 1.0.15.8.3.255 and
            // 1.0.2.8.3.255 when i is 3.
            for (int i = 0; i < 9; i++)
            {
                activeEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.15.8." + i.ToString() + ".255"));
                activeEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.2.8." + i.ToString() + ".255"));
            }

            // Same pattern as the active energy list: 2 fixed codes plus 18 from the loop gives 20
            // entries.
            reactiveEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.3.9.0.255"));
            reactiveEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.4.9.0.255"));//total export
            for (int i = 0; i < 9; i++)
            {
                reactiveEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.3.8." + i.ToString() + ".255"));
                reactiveEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.4.8." + i.ToString() + ".255"));
            }

            apparentEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.9.9.0.255"));


            // Adds the nine codes 1.0.9.8.0.255 through 1.0.9.8.8.255 to apparentPowerObisList.
            for (int i = 0; i < 9; i++)
                apparentPowerObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.9.8." + i.ToString() + ".255"));

            // Two groups go into activePowerObisList: 15.5.0 followed by 15.6.0 to 15.6.8, then
            // 9.5.0 followed by 9.6.0 to 9.6.8. That gives 20 entries in all.
            activePowerObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.15.5.0.255"));
            for (int i = 0; i < 9; i++)
                activePowerObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.15.6." + i.ToString() + ".255"));

            activePowerObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.9.5.0.255"));
            for (int i = 0; i < 9; i++)
                activePowerObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.9.6." + i.ToString() + ".255"));


            // voltage, current, power factor and cydelinPowerFactor lists are filled above or not at
            // all; cydelinPowerFactorObisList stays empty.
            minuteObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.1.41.0.255"));
        }
        #endregion
    }
}
