using System.Collections.Generic;

namespace SmartSet.Forms.Configure
{
    /// <summary>The items of a STRUCT2DEC entry of the function list.</summary>
    public class Struct2DecListClass : BaseClass
    {
        public List<Struct2DecClass> itemList = new List<Struct2DecClass>();
    }
}
