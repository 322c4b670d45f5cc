using System.Collections.Generic;

namespace SmartSet.Forms.Configure
{
    /// <summary>The items of a STRUCT4DEC entry of the function list.</summary>
    public class Struct4DecListClass : BaseClass
    {
        public List<Struct4DecClass> itemList = new List<Struct4DecClass>();
    }
}
