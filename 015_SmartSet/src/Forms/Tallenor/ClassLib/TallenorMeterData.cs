using System;
using System.IO;
using System.Xml.Serialization;

namespace SmartSet.Forms.Tallenor.ClassLib
{
    /// <summary>
    /// A Tallenor reading as saved to file and history: the common meter data plus the Tallenor
    /// parts. Every part exists from the start, so a read fills only the parts its config asks for.
    /// </summary>
    [Serializable]
    public class TallenorMeterData : PublicClass.MeterData
    {
        public TallenorMeterParameter meterInfo = new TallenorMeterParameter();
        public TallenorBasicStatusClass basicStatus = new TallenorBasicStatusClass();
        public TallenorElectricEnergyClass cumulativeActiveEnergy = new TallenorElectricEnergyClass();
        public TallenorTariffClass tariff = new TallenorTariffClass();
        public TallenorErrorStatusWords errorStatus = new TallenorErrorStatusWords();

        /// <summary>
        /// Saved under its own type, which is how the history view reads it back. Stamps the path
        /// into XmlFile first; errors are logged and passed on, as in MeterData.SaveXML.
        /// </summary>
        public static void SaveXML(TallenorMeterData _meterData, string _XmlFile)
        {
            try
            {
                _meterData.XmlFile = _XmlFile;
                using (StreamWriter writer = new StreamWriter(_XmlFile))
                    new XmlSerializer(typeof(TallenorMeterData)).Serialize(writer, _meterData);
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error(ex.Message);
                throw;
            }
        }
    }
}
