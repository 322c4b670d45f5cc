/*
 * Reads and writes the Mars meter's two alarm status words, serious and unserious, each a
 * BaseStatusWordClass bound to its own OBIS code. The main constructor sets the codes and loads
 * each word's bit list from a named section of the XML configuration. The Read methods fetch a
 * number from the meter and decode it into that list. The Set methods encode the list into a
 * number and write it back. Failures are logged and returned as false rather than thrown.
 */
using System;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Mars.ClassLib
{
    public class MarsStatusWords : BaseClass
    {
        /// <summary>
        /// Kept between calls: SetSeriousAlarm encodes into this field by reference, while
        /// SetUnseriousAlarm starts from a local 0 each time.
        /// </summary>
        uint stateValue = 0;
        XMLConfig xmlConfig;

        public BaseStatusWordClass  SeriousAlarm = new BaseStatusWordClass();
        public BaseStatusWordClass  UnseriousAlarm = new BaseStatusWordClass();

        /// <summary>
        /// Leaves xmlConfig null, the OBIS codes unset and the bit lists unloaded.
        /// </summary>
        public MarsStatusWords()
        {

        }
        public MarsStatusWords(MarsMeterClass _meter, XMLConfig _xmlconfig)
        {
            xmlConfig = _xmlconfig;
            SeriousAlarm.oBis = "0.0.97.97.0.255";
            UnseriousAlarm.oBis = "0.0.97.97.1.255";
            InitStateWordList();
        }
        /// <summary>
        /// Each word loads its bit list from its own configuration section; an empty list makes the
        /// matching Read method skip the meter.
        /// </summary>
        void InitStateWordList()
        {
            SeriousAlarm.InitStateWordList(xmlConfig, "MarsSeriousStatusWords");
            UnseriousAlarm.InitStateWordList(xmlConfig, "MarsUnseriousStatusWords");
        }

        #region Public Methods

        public bool ReadSeriousAlarm(BLL.DLMSOperator dlmsoper)
        {
            try
            {
                // With no operator or an empty bit list, nothing is read, yet the method still
                // returns true.
                if (dlmsoper != null && SeriousAlarm.stateWordList.Count > 0)
                {
                    string s = Global.GetOBISValue(dlmsoper, SeriousAlarm.oBis, "1", 2);
                    if (s == "--")
                    {
                        //User unknown to meter
                        return false;
                    }
                    // Throws for text that is not a non-negative whole number fitting in 32 bits;
                    // the catch below turns that into a logged false.
                    UInt32 d = Convert.ToUInt32(s);
                    SeriousAlarm.DecodeStateWord(d);

                }
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error("ReadStatusWord:" + ex.Message);
                return false;
            }
            return true;
        }
        public bool ReadUnseriousAlarm(BLL.DLMSOperator dlmsoper)
        {
            try
            {
                if (dlmsoper != null && UnseriousAlarm.stateWordList.Count > 0)
                {
                    string s = Global.GetOBISValue(dlmsoper, UnseriousAlarm.oBis, "1", 2);
                    if (s == "--")
                    {
                        //User unknown to meter
                        return false;
                    }
                    UInt32 d = Convert.ToUInt32(s);
                    UnseriousAlarm.DecodeStateWord(d);
                    
                }

            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error("ReadStatusWord:" + ex.Message);
                return false;
            }
            return true;
        }
        public bool SetSeriousAlarm(BLL.DLMSOperator dlmsoper)
        {
            try
            {
                if (dlmsoper != null)
                {
                    // Combines the bit list into stateValue, which is then written as the register
                    // value.
                    SeriousAlarm.EncodeStateWord(ref stateValue);

                    if (Global.SetOBISValue(dlmsoper, SeriousAlarm.oBis, "1", 2, stateValue , Melsazo.DLMS.RegisterType.Undefined))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }

            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error("SetStatusWord:" + ex.Message);
                return false;
            }
            // Reached only when dlmsoper is null.
            return false;
        }

        internal bool SetUnseriousAlarm(BLL.DLMSOperator dlmsoper)
        {
            try
            {
                if (dlmsoper != null)
                {
                   uint value = 0;
                   // The local starts at 0 on every call, so nothing carries over from an earlier
                   // write.
                   UnseriousAlarm.EncodeStateWord(ref value);

                    if (Global.SetOBISValue(dlmsoper, UnseriousAlarm.oBis, "1", 2, value, Melsazo.DLMS.RegisterType.Undefined))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }

            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error("SetStatusWord:" + ex.Message);
                return false;
            }
            return false;
        }
        #endregion
    }
}
