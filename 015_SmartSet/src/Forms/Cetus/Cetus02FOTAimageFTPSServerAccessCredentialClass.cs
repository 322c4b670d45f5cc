/*
 * Reads and writes a user name and password held together in one meter object, stored as a
 * two-element DLMS structure with the user name first. Read sends a get for interface class 1,
 * attribute 2 on oBis, checks that the reply has exactly two members and decodes each octet string
 * into the public fields. Set builds the same structure from the fields and sends it. When the
 * base class's IsShowSaveToBinFile and the caller's request are both true, Set instead passes the
 * captured set PDU to the Cetus02 P2P bin file.
 */
using System;
using BLL;
using Melsazo.DLMS;
using System.Windows.Forms;
using System.Xml;
using SmartSet.Common;

namespace SmartSet.Forms.Cetus
{
    public class Cetus02FOTAimageFTPSServerAccessCredentialClass : BaseClass
    {
        private MeterClass meterClass;
        /// <summary>
        /// Interface class and attribute used by both Read and Set; the two-argument constructor
        /// assigns the same values again.
        /// </summary>
        private ushort Classid = 1;
        private byte AttrIndex = 2;

        #region 成員變數
        /// <summary>
        /// Filled by Read and sent by Set; Set encodes whatever the fields hold at call time, so
        /// assign them or call Read first.
        /// </summary>
        public string UserName;
        public string Password;

        #endregion

        #region 建構函數
        /// <summary>
        /// Only this constructor stores the object name in oBis, which Read and Set both pass to
        /// the meter.
        /// </summary>
        public Cetus02FOTAimageFTPSServerAccessCredentialClass(MeterClass meter, string obis)
        {
            this.meterClass = meter;
            this.oBis = obis;
            Classid = 1;
            AttrIndex = 2;
        }
        public Cetus02FOTAimageFTPSServerAccessCredentialClass()
        { }

        #endregion 建構函數

        #region 讀寫單一屬性
        /// <summary>
        /// 讀取
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <returns></returns>
        public bool Read(DLMSOperator dlmsOper)
        {
            bool result = true;
            try
            {
                XmlNode xn = Global.Read_GetXmlNodeList_BySendXML(dlmsOper, oBis, Classid, AttrIndex)[0];

                // Qty is hex text, so "0002" parses to 2; any other member count is treated as a
                // malformed reply and throws.
                if (Convert.ToUInt32(xn.Attributes["Qty"].Value, 16) == 2)
                {
                    // Members are taken by position, not by name, so this order must match the
                    // order in which Set appends them.
                    XmlNode xns = xn.FirstChild;
                    UserName = Global.OctetStringToString(xns.Attributes["Value"].Value);

                    xns = xns.NextSibling;
                    Password = Global.OctetStringToString(xns.Attributes["Value"].Value);

                }
                else
                {
                    throw new Exception("GetResponse Data error.");
                }
            }
            catch (Exception ex)
            {
                result = false;
                // The exception is passed back to the caller, so callers see either true or an
                // exception.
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
                xmlDeviceInfo_Date_ASCIIstring.SetAttribute("Value", Global.StringToOctetString(UserName));
                xmlDeviceNameAndIDs.AppendChild(xmlDeviceInfo_Date_ASCIIstring);
                xmlDeviceInfo_Date_ASCIIstring = xmlDoc.CreateElement("OctetString");
                xmlDeviceInfo_Date_ASCIIstring.SetAttribute("Value", Global.StringToOctetString(Password));
                xmlDeviceNameAndIDs.AppendChild(xmlDeviceInfo_Date_ASCIIstring);

                // PDU-only mode needs both the base-class IsShowSaveToBinFile switch and the
                // caller's request; if either is off, the flag is set to false before sending.
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = IsShowSaveToBinFile & IsDoSaveToBinFile;
                if (Global.Set_DirectlySendAndRecvXml(xmlDoc, dlmsOper, oBis, Classid, AttrIndex, xmlDeviceNameAndIDs) == true)
                {
                    // Runs only after a successful set call: it hands the PDU captured by the
                    // operator to the bin file, then turns the flag back off for later calls.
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
