/*
 * Pairs a meter with a list of read-item descriptions as a BaseClass subclass; the meter comes
 * only through a constructor and stays private, while the item list is public.
 */
using FarsiLibrary.Win;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;

namespace SmartSet.Forms.ClassTemplate
{
    public class MultiReadClass : BaseClass
    {
        private MeterClass meter;
        /// <summary>
        /// Created at construction, so it starts empty rather than null for both constructors.
        /// </summary>
        public List<Struct_ReadItemInfo> lstReadItem = new List<Struct_ReadItemInfo>();

        /// <summary>
        /// Leaves meter null; only the other constructor sets it.
        /// </summary>
        public MultiReadClass()
        {

        }

        public MultiReadClass(MeterClass _meter)
        {
            meter = _meter;
        }
        public override bool ImportXML(String filename)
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
    }
}
