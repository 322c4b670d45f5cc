/*
 * Reads and clears two 16-bit DCU status words over a DLMS link and decodes them with bit
 * definitions loaded from XML configuration. InitStatusWord, an override of the base class hook,
 * fills one definition list per word, choosing XML element names by Global.ProjectVersion. Each
 * read method fetches its word, rejects empty or placeholder results, and passes the numeric value
 * with its list to ParseStatusWord. Each clear method writes zero to its word. Decoding uses only
 * what the lists hold, so definitions must be loaded before a read.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using Melsazo.DLMS;

using BLL;
using Utils;
using SmartSet.Forms.Read;


namespace SmartSet.Forms.Configure
{
    public class DCUStatusWordClass : AmberStatusWordClass
    {
        /// <summary>
        /// Each instance creates its own item, and both read and clear go through it, so Result
        /// holds the latest read value.
        /// </summary>
        DataItem statusWord = new DataItem("DCU status word", "0.0.96.10.1.255", 1, 2, RegisterType.Enum, "");
        DataItem hardwareStatusWord = new DataItem("DCU hardware status word", "0.0.96.10.2.255", 1, 2, RegisterType.Enum, "");
        public List<StateWordRec> statusWordList = new List<StateWordRec>();
        public List<StateWordRec> hardwareStatusWordList = new List<StateWordRec>();

        public DCUStatusWordClass(MeterClass meterclass, XMLConfig xmlconfig)
            : base(meterclass, xmlconfig)
        {

        }

        protected override void InitStatusWord()
        {
            try
            {
                // With no config or root element, both lists stay as they are, and nothing is
                // logged.
                if (xmlconfig != null && xmlconfig.RootElement != null)
                {
                    foreach (XmlNode node in xmlconfig.RootElement.ChildNodes)
                    {
                        // The version is checked for each node. Under "Camel" only the
                        // Camel-prefixed elements are used, otherwise only the plain names, and
                        // any other element is ignored.
                        if (Global.ProjectVersion == "Camel")
                        {
                            switch (node.Name)
                            {

                                // 获取DCU   statusword 定义
                                case "CamelDCUStatusWord":
                                    this.FillStatusList(node, statusWordList);
                                    break;
                                // 获取DCU   hardware statusword 定义
                                case "CamelDCUHardwareStatusWord":
                                    this.FillStatusList(node, hardwareStatusWordList);
                                    break;
                            }
                        }
                        else
                        {
                            switch (node.Name)
                            {

                                // 获取DCU   statusword 定义
                                case "DCUStatusWord":                                    
                                    this.FillStatusList(node, statusWordList);
                                    break;
                                // 获取DCU   hardware statusword 定义
                                case "DCUHardwareStatusWord":
                                    this.FillStatusList(node, hardwareStatusWordList);
                                    break; 
                            }
                        }                        
                    }                   
                }
            }
            catch (Exception ex)
            {
                // An exception ends the loop early, so the lists may be left partly filled.
                LoggingService.Error(ex.Message);
            }         
        }

        internal bool ReadStatusWord(DLMSOperator dlmsOper)
        {
            this.statusWord.Read(dlmsOper, true);
            // These three results count as a failed read, so the method returns false without
            // parsing.
            if (this.statusWord.Result != "" && this.statusWord.Result != Const.S_ReadNullValue && this.statusWord.Result != "--")
            {
                // This can throw on non-numeric text or values above 65535 (for example "70000"),
                // and nothing here catches it.
                ushort temp = Convert.ToUInt16(this.statusWord.Result);
                ParseStatusWord(this.statusWordList, temp);
                return true;
            }
            return false; 
        }

        internal bool ReadHardwareStatusWord(DLMSOperator dlmsOper)
        {
            this.hardwareStatusWord.Read(dlmsOper, true);
            if (this.hardwareStatusWord.Result != "" && this.hardwareStatusWord.Result != Const.S_ReadNullValue && this.hardwareStatusWord.Result != "--")
            {
                ushort temp = Convert.ToUInt16(this.hardwareStatusWord.Result);
                ParseStatusWord(this.hardwareStatusWordList, temp);
                return true;
            }
            return false; 
        }

        internal bool ClearStatusWord(DLMSOperator dlmsOper)
        {
           
            //  清除
            if(statusWord != null && this.statusWord.Set(dlmsOper, (uint) 0, false))
            {            
                return true;
            }
            return false; 
        }

        internal bool ClearHardwareStatusWord(DLMSOperator dlmsOper)
        {          
            //  清除
            if (hardwareStatusWord != null && this.hardwareStatusWord.Set(dlmsOper, (uint)0, false))
            {
                return true;
            }

            return false;
        }

    }
}
