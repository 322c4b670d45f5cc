/*
 * Helpers that turn meter data read through a hand-held unit into a meter object of the class
 * matching Global.metertype, either returning it or showing it in a MeterRead window in view mode,
 * titled with the reading time.
 */
using SmartSet.Forms.Configure;
using BLL;

using PublicClass;
using SmartSet.Forms;
using XMLConfig = SmartSet.Forms.XMLConfig;
using SmartSet.Forms.TUNA;
using SmartSet.Forms.Configure.Amber;

namespace SmartSet
{
    class CommonFun
    {
        public static void ShowViewForm(MeterData meterdata, DLMSOperator dlmsoper, XMLConfig appconfig)
        {
            MeterClass m = GetMeterClass(appconfig);
            m.CopyFromHHU(meterdata);
            m.hhuOk = true;

            MeterRead view = new MeterRead(m, dlmsoper, appconfig);
            string str = "";
            // India and TuNa meters pass true as the first formatting argument for the reading
            // time; every other type passes false.
            if (Global.metertype == EN_MeterType.Mt_India || Global.metertype == EN_MeterType.Mt_TuNa)
            {
                str = Global.CustomDateTimeToString(true, m.copydatetime, 0);
            }
            else
            {
                str = Global.CustomDateTimeToString(false, m.copydatetime, 0);
            }
            view.Text = "Read meter time:" + str;
            view.ShowType = EN_ShowType.ST_View;

            view.ShowDialog();
        }

        /// <summary>
        /// Does the same copy as ShowViewForm without opening a window; dlmsoper is not used here.
        /// </summary>
        public static MeterClass GetMeterClassFromData(MeterData meterdata, DLMSOperator dlmsoper, XMLConfig appconfig)
        {
            MeterClass m = GetMeterClass(appconfig);
            m.CopyFromHHU(meterdata);
            m.hhuOk = true;
            return m;
        }

        /// <summary>
        /// Meter types with no case here fall back to the base MeterClass.
        /// </summary>
        private static MeterClass GetMeterClass(XMLConfig appconfig)
        {
            switch (Global.metertype)
            {
                case EN_MeterType.Mt_TuNa:
                    return new TunaMeterClass(appconfig);
                case EN_MeterType.Mt_Amber:
                    return new AmberMeterClass(appconfig);
                case EN_MeterType.Mt_Tallenor:
                    return new Forms.Tallenor.ClassLib.TallenorMeterClass(appconfig);
                case EN_MeterType.Mt_Mars:
                    return new Forms.Mars.ClassLib.MarsMeterClass(appconfig);
                default:
                    return new MeterClass(appconfig);
            }   
        }
    }
}
