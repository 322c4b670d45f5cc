/*
 * Pairs a meter with an OBIS string, storing it unconverted in both Obis and the inherited oBis.
 */
using System.Windows.Forms;
using SmartSet;

using BLL;
using DAL;
using SmartSet.Common;
using Melsazo.DLMS;

namespace SmartSet.Forms.Configure
{
    public class CommonBaseClass:BaseClass
    {
      
        public MeterClass MeterClass;
        public string Obis = "";

        public CommonBaseClass() { }
        public CommonBaseClass(MeterClass meterClass, string obis)
        {
            this.MeterClass = meterClass;
            this.Obis = obis;
            this.oBis = obis;
        }
    }
}
