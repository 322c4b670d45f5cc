/*
 * Wraps RoseThresholdClass entries in a BaseClass subclass.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace SmartSet.Forms.Configure.Rose
{
    public class RoseThresholdListClass : BaseClass
    {
       /// <summary>
       /// Starts empty; public and reassignable.
       /// </summary>
       public List<RoseThresholdClass> itemList = new List<RoseThresholdClass>();
    }
}
