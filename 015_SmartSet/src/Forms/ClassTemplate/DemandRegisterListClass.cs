/*
 * Holds a list of DemandRegisterClass items in a public field that starts empty and adds nothing
 * else to BaseClass.
 */
using System.Collections.Generic;
using SmartSet.Common;
using BLL;
using System.Windows.Forms;

namespace SmartSet.Forms.ClassTemplate
{
    public class DemandRegisterListClass : BaseClass
    {
        public List<DemandRegisterClass> demandRegisterList = new List<DemandRegisterClass>();

        public DemandRegisterListClass()
        {

        }

    }

}
