using System.Collections.Generic;

namespace SmartSet.Forms.Configure
{
    /// <summary>The items of a STRUCT2STRING entry of the function list.</summary>
    public class Struct2StringListClass : BaseClass
    {
        public List<Struct2StringClass> itemList = new List<Struct2StringClass>();
    }
}
