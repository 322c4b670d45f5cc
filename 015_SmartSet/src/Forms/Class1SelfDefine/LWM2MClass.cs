/*
 * Reads and writes a six-field settings structure on a meter through a DLMS operator. The object
 * is addressed by the OBIS code given to the constructor, with class id 1 and attribute 2. Read
 * fetches the response XML from Global, checks that it holds six items, and copies them into the
 * public fields in a fixed order. Set builds a Structure element from those fields in the same
 * order and sends it, so values filled by Read can be written back by Set.
 */
using System;
using BLL;
using SmartSet.Forms.Read;
using System.Xml;

namespace SmartSet.Forms.Class1SelfDefine
{
    public class LWM2MClass : BaseClass
    {

        private MeterClass meterClass;
        /// <summary>
        /// Class id and attribute index are passed with oBis to every read and write; the meter
        /// constructor sets them to the same values as these initializers.
        /// </summary>
        private UInt16 Classid = 1;
		private byte AttrIndex = 2;
		public string EndPoint;//字符串
		public string ServerAddress;//字符串
		public UInt16 ServerPort;
		public UInt16 Lwm2mLifetime;
		public string ServerPreSharedKeyid;//字符串
		public string ServerPreSharedKey;//字符串

        public LWM2MClass(){
        }

         public LWM2MClass(MeterClass meter,string obis)
        {
            this.meterClass = meter;
            oBis = obis;
			
			Classid = 1;
			AttrIndex = 2;
        }
#region 读取设置

        public bool Read(DLMSOperator dlmsOper)
        {
            Boolean flag = true;
            try
            {
                //发送报文读取
                XmlNode node = Global.Read_GetXmlNodeList_BySendXML(dlmsOper, oBis, this.Classid, this.AttrIndex)[0];
                // Qty is parsed as hex, so "0006" and "6" both pass. Any other count throws before
                // any field is assigned, so the fields keep their previous values.
                if (Convert.ToUInt32(node.Attributes["Qty"].Value, 16) == 6)
                {
		            // Children are taken by position, not by name: endpoint, server address, port,
		            // lifetime, key id, key. This order must match the order in which Set appends
		            // them.
		            XmlNode tmpNode=node.FirstChild;
                   	EndPoint = Global.OctetStringToString(tmpNode.Attributes["Value"].Value);//DLMS
		            tmpNode = tmpNode.NextSibling;
		            ServerAddress = Global.OctetStringToString(tmpNode.Attributes["Value"].Value);//DLMS
		            tmpNode = tmpNode.NextSibling;
		            // Port and lifetime arrive as hex text; for example, Value "1633" gives 5683.
		            // Set writes them back with X4, which turns 5683 into "1633" again.
		            ServerPort =  Convert.ToUInt16(tmpNode.Attributes["Value"].Value, 16);
		            tmpNode = tmpNode.NextSibling;
		            Lwm2mLifetime =  Convert.ToUInt16(tmpNode.Attributes["Value"].Value, 16);
		            tmpNode = tmpNode.NextSibling;
		            ServerPreSharedKeyid = Global.OctetStringToString(tmpNode.Attributes["Value"].Value);//DLMS
		            tmpNode = tmpNode.NextSibling;
		            ServerPreSharedKey = Global.OctetStringToString(tmpNode.Attributes["Value"].Value);//DLMS
                }
                else
                {
                    throw new Exception("GetResponse Data error.");
                }
            }
            catch (Exception e)
            {
                // The flag is cleared but the exception is rethrown, so callers get either true or
                // an exception, never false.
                flag = false;
                throw e;
            }
            return flag;
        }

        /// <summary>
        /// 写设置方法
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <returns></returns>
        public bool Set(DLMSOperator dlmsOper)
        {
	        bool ret =false;
			try
			{
				
				XmlDocument doc = new XmlDocument();//拼接报文使用
				XmlElement structNode = doc.CreateElement("Structure");
				// Qty is written as hex "0006" to match the six children appended below, in the
				// order Read expects.
				structNode.SetAttribute("Qty","0006");
				XmlElement EndPointNode = doc.CreateElement("OctetString");
				EndPointNode.SetAttribute("Value", Global.StringToOctetString(EndPoint));
				structNode.AppendChild(EndPointNode);
				XmlElement ServerAddressNode = doc.CreateElement("OctetString");
				ServerAddressNode.SetAttribute("Value", Global.StringToOctetString(ServerAddress));
				structNode.AppendChild(ServerAddressNode);
				XmlElement ServerPortNode = doc.CreateElement("LongUnsigned");
				ServerPortNode.SetAttribute("Value", ServerPort.ToString("X4"));
				structNode.AppendChild(ServerPortNode);
				XmlElement Lwm2mLifetimeNode = doc.CreateElement("LongUnsigned");
				Lwm2mLifetimeNode.SetAttribute("Value", Lwm2mLifetime.ToString("X4"));
				structNode.AppendChild(Lwm2mLifetimeNode);
				XmlElement ServerPreSharedKeyidNode = doc.CreateElement("OctetString");
				ServerPreSharedKeyidNode.SetAttribute("Value", Global.StringToOctetString(ServerPreSharedKeyid));
				structNode.AppendChild(ServerPreSharedKeyidNode);
				XmlElement ServerPreSharedKeyNode = doc.CreateElement("OctetString");
				ServerPreSharedKeyNode.SetAttribute("Value", Global.StringToOctetString(ServerPreSharedKey));
				structNode.AppendChild(ServerPreSharedKeyNode);
                // Returns true only when Global reports that the exchange succeeded; otherwise ret
                // stays false. Exceptions from building or sending are rethrown.
                if (Global.Set_DirectlySendAndRecvXml(doc, dlmsOper, this.oBis, this.Classid, this.AttrIndex, structNode)==true)
                    return true;
			}
			catch (Exception e)
			{
				throw e;
			}
			return ret;
        }

#endregion
#region 子类实现

        public override bool ImportXML(string filename)
        {
            throw new NotImplementedException();
        }

        public override bool ExportXML(string filename)
        {
            throw new NotImplementedException();
        }

        public override int CompareTo(object obj)
        {
            throw new NotImplementedException();
        }

#endregion
    }
}
