/*
 * Moves the new and fallback firmware image file names, stored together in one meter object,
 * between the meter and two public string fields. Read issues a get for interface class 1,
 * attribute 2 on oBis. It expects a two-member structure whose first octet string becomes
 * NewImageFileName and whose second becomes FallbackImageFileName. Set encodes the fields into
 * that same structure and sends it. When IsShowSaveToBinFile and the caller's request are both
 * true, the captured set PDU is written to the Cetus02 P2P bin file.
 */
using System;
using BLL;
using Melsazo.DLMS;
using System.Windows.Forms;
using System.Xml;
using SmartSet.Common;

namespace SmartSet.Forms.Cetus
{
    public class Cetus02FirmwareUpgradeImageFileNameClass : BaseClass
    {
        private MeterClass meterClass;
        /// <summary>
        /// Read and Set both use this class and attribute pair; the constructor repeats the initial
        /// values.
        /// </summary>
        private ushort Classid = 1;
        private byte AttrIndex = 2;

        #region 成員變數
        /// <summary>
        /// Set encodes these as they are at call time; the form copies its text boxes into them
        /// before each set.
        /// </summary>
        public string NewImageFileName;
        public string FallbackImageFileName;

        #endregion

        #region 建構函數
        /// <summary>
        /// Use this constructor for meter access, because the parameterless one does not assign
        /// oBis.
        /// </summary>
        public Cetus02FirmwareUpgradeImageFileNameClass(MeterClass meter, string obis)
        {
            this.meterClass = meter;
            this.oBis = obis;
            Classid = 1;
            AttrIndex = 2;
        }
        public Cetus02FirmwareUpgradeImageFileNameClass()
        { }

        #endregion 建構函數

        #region 讀寫單一屬性
        /// <summary>
        /// 運用指令碼，下載new_image。
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <returns></returns>
        public bool Read(DLMSOperator dlmsOper)
        {
            bool result = true;
            try
            {
                XmlNode xn = Global.Read_GetXmlNodeList_BySendXML(dlmsOper, oBis, Classid, AttrIndex)[0];

                // The reply's Qty holds hex text; "0002" means two members, and a count such as 1
                // or 3 raises "GetResponse Data error.".
                if (Convert.ToUInt32(xn.Attributes["Qty"].Value, 16) == 2)
                {
                    // Position decides the field: the first child is the new image name and its
                    // next sibling is the fallback name, mirroring Set.
                    XmlNode xns = xn.FirstChild;
                    NewImageFileName = Global.OctetStringToString(xns.Attributes["Value"].Value);

                    xns = xns.NextSibling;
                    FallbackImageFileName = Global.OctetStringToString(xns.Attributes["Value"].Value);

                }
                else
                {
                    throw new Exception("GetResponse Data error.");
                }
            }
            catch (Exception ex)
            {
                result = false;
                // Rethrowing lets the form's catch block show the message; Read itself reports
                // success only as true.
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// 設定
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <returns></returns>
        public bool Set(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false)
        {
            bool result = false;
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                XmlElement xmlDeviceNameAndIDs = xmlDoc.CreateElement("Structure");
                xmlDeviceNameAndIDs.SetAttribute("Qty", "0002");

                XmlElement xmlDeviceInfo_Date_ASCIIstring = xmlDoc.CreateElement("OctetString");
                xmlDeviceInfo_Date_ASCIIstring.SetAttribute("Value", Global.StringToOctetString(NewImageFileName));
                xmlDeviceNameAndIDs.AppendChild(xmlDeviceInfo_Date_ASCIIstring);
                xmlDeviceInfo_Date_ASCIIstring = xmlDoc.CreateElement("OctetString");
                xmlDeviceInfo_Date_ASCIIstring.SetAttribute("Value", Global.StringToOctetString(FallbackImageFileName));
                xmlDeviceNameAndIDs.AppendChild(xmlDeviceInfo_Date_ASCIIstring);

                // The operator is switched to returning the set PDU only when IsShowSaveToBinFile
                // and IsDoSaveToBinFile are both true.
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = IsShowSaveToBinFile & IsDoSaveToBinFile;
                if (Global.Set_DirectlySendAndRecvXml(xmlDoc, dlmsOper, oBis, Classid, AttrIndex, xmlDeviceNameAndIDs) == true)
                {
                    // After a successful call in that mode, JustReturnSetPduValue is written into
                    // the bin file and the operator flag is reset to false.
                    if (IsShowSaveToBinFile & IsDoSaveToBinFile)
                    {
                        //導入BIN檔
                        BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                        dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                    }

                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // False comes back only when Set_DirectlySendAndRecvXml reports failure.
            return result;
        }

        #endregion 讀寫單一屬性


        #region abstract方法
        /// <summary>
        /// 導入xml
        /// </summary>
        /// <param name="filename"></param>
        public override bool ImportXML(string filename)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 導出xml
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public override bool ExportXML(string filename)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 排序顯示
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override int CompareTo(object obj)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
