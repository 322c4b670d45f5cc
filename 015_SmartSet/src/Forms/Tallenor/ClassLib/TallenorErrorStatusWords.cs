using System;
using BLL;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Tallenor.ClassLib
{
    /// <summary>
    /// The meter's error register (0.0.97.97.0.255), decoded into the flags named in the XML
    /// config section "TallenorErrorStatusWords".
    /// </summary>
    [Serializable]
    public class TallenorErrorStatusWords
    {
        public BaseStatusWordClass tallenorErrorStatus = new BaseStatusWordClass();

        public TallenorErrorStatusWords()
        {
            tallenorErrorStatus.oBis = "0.0.97.97.0.255";
        }

        public TallenorErrorStatusWords(TallenorMeterClass meter)
            : this()
        {
            tallenorErrorStatus.InitStateWordList(meter._xmlconfig, "TallenorErrorStatusWords");
        }

        /// <summary>
        /// With no operator or no configured flags nothing is read and true is returned; a reply
        /// of "--" or one that is not a number is a failure.
        /// </summary>
        public bool ReadStatus(DLMSOperator dlmsoper)
        {
            try
            {
                if (dlmsoper != null && tallenorErrorStatus.stateWordList.Count > 0)
                {
                    string s = Global.GetOBISValue(dlmsoper, tallenorErrorStatus.oBis, "1", 2);
                    if (s == "--")
                        return false;
                    tallenorErrorStatus.DecodeStateWord(Convert.ToUInt32(s));
                }
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error("ReadStatusWord:" + ex.Message);
                return false;
            }
            return true;
        }
    }
}
