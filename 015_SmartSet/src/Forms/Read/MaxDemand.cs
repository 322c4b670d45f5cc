/*
 * Pairs a data item with an extended-register or demand-register object, plus a selection flag
 * that starts as true.
 */
using Utils;
using BLL;
using SmartSet.Forms.ClassTemplate;
using Melsazo.DLMS;

namespace SmartSet.Forms.Read
{
    public class DemandMaxItem
    {
        public DataItem _dataitem;
        public ExtendedRegisterClass _demandmax;
        public bool _sel = true;
        
    }
    public class DemandItem
    {
        public DataItem _dataitem;
        public DemandRegisterClass _demandreg;
        public bool _sel = true;
    }
}
