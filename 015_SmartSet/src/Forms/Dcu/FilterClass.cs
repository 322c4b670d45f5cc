using System.Collections.Generic;
using System.Xml.Serialization;

using BLL;
using SmartSet.Forms.Dcu;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Dcu
{


    /// <summary>
    /// Base for a device filter: Read and Set move the value over DLMS, ValueToBitList and
    /// BitListToValue convert between that value and filterBitList.
    /// </summary>
    public abstract class FilterClass : BaseClass
    {
        /// <summary>
        ///  used by the filter to determine bit names
        /// </summary>
        [XmlIgnore]
        public IFilterBit filterBitClass;


        /// <summary>
        ///  Filter Bit Name List
        ///  This is populated from the filterBitClass, and gives a UI friendly version of the filter
        ///  List of bit position and bit name for this filter
        /// </summary>
        public List<StateWordRec> filterBitList = new List<StateWordRec>();


        public abstract string GetName();
        public abstract void ValueToBitList();
        public abstract object BitListToValue();

        public abstract bool Read( DLMSOperator dlms );
        public abstract bool Set( DLMSOperator dlms );

        public FilterClass()
        {
        }

        /// <summary>
        /// Does nothing when filterBitClass is null, so filterBitList keeps whatever it already
        /// holds.
        /// </summary>
        protected void PopulateFilterBitList()
        {
            if( filterBitClass != null )
            {
                filterBitClass.PopulateBitList( filterBitList );
            }
        }

    }
}

namespace SmartSet.Forms.Dcu
{
    /// <summary>
    /// This is a class used by the Abstract filter class.
    /// </summary>
    [System.Serializable]
    public class FilterBitClass : IFilterBit
    {
        private string section;

        public FilterBitClass() {}

        public FilterBitClass( string sect ) 
        { 
            section = sect;
        }

        /// <summary>
        /// Fills the given list from the configuration section passed to the constructor; the
        /// parameterless constructor leaves section unset.
        /// </summary>
        public void PopulateBitList( List<StateWordRec> filterBitList )
        {
            Global.ConfigNodeListToBitRecords( filterBitList, section );
        }

    }
}
