/*
 * Models a meter whose function definitions and function forms come from an ImportFunctionClass,
 * built from an XML function-list file when the meter is constructed. The importer also gets a
 * reference back to this meter. Node lists and function forms are read through the importer, and
 * null comes back if it is missing.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

using SmartSet.Common;
using SmartSet.Forms.Configure;
using SmartSet.Forms;
using Utils;

using BLL;


namespace SmartSet
{
    public class  OpalMeterClass : DeviceClass, ICustomizeFunc
    {
        
        public ImportFunctionClass importFunctionClass;

        /// <summary>
        /// This list is separate from the importer's NodeClass list that GetNodeClassList returns.
        /// </summary>
        public List<BaseClass> classList = new List<BaseClass> ();

        public OpalMeterClass()
        {
            // Passes false for the flag that the other constructor exposes as noLicence.
            importFunctionClass = new ImportFunctionClass(Global.XMLFunctionListsFilePath, this, false);
            importFunctionClass.meterClass = this;
        }

         public OpalMeterClass(string xmlFileName, bool noLicence  = false)
         {
             importFunctionClass = new ImportFunctionClass(xmlFileName, this, noLicence);
             importFunctionClass.meterClass = this;
         }

         internal void  AddClass(BaseClass baseclass)
         {
             // Null input is ignored without an error, and the same class can be added more than
             // once.
             if (baseclass != null && classList != null)
             {
                 this.classList.Add(baseclass);
             }
         }

         public List<NodeClass> GetNodeClassList()
         {
             if (importFunctionClass != null)
             {
                 // Returns the importer's own list, so any change the caller makes to it also
                 // changes the importer's list.
                 return importFunctionClass.classList;
             }
             return null;
         }
   


         public Common.Forms.BasicForm CreateFuncForm(BaseClass baseclass, string title, BLL.DLMSOperator dlmsoper)
         {
             if (importFunctionClass != null)
             {
                 return importFunctionClass.CreateFuncForm(baseclass, title, dlmsoper);
             }
             return null;
         }
    }

}
