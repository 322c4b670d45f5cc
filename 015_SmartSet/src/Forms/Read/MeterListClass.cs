using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using PublicClass;

namespace SmartSet.Forms.Read
{
    /// <summary>
    /// A list of meter readings, written as one XML file.
    /// </summary>
    public class MeterListClass
    {
        public List<MeterData> MeterList = new List<MeterData>();

        public void Serialize(string fileName)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(MeterListClass));
            using (StreamWriter writer = new StreamWriter(fileName))
            {
                serializer.Serialize(writer, this);
            }
        }
    }
}
