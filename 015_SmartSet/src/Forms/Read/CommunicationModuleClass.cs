/*
 * Reads three identification items of a communication module, labelled CSN, MSN and CM type, from
 * a meter through a DLMS operator. The constructor stores the given status object and fills a list
 * with the three items. Read then walks that list in order and asks each item to read itself.
 */
using System.Collections.Generic;
using BLL;

namespace SmartSet.Forms.Read
{
    public class CommunicationModuleClass : BaseClass
    {
        BaseClass meterBasicStatus;
        public DataItem cmCSN = new DataItem("CSN", "0000600107FF", 1, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        public DataItem cmMSN = new DataItem("MSN", "0000600108FF", 1, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        public DataItem cmType = new DataItem("CM type", "000060010AFF", 1, 2, Melsazo.DLMS.RegisterType.Undefined, "--");

        List<DataItem> itemList = new List<DataItem>();
        public CommunicationModuleClass(BaseClass meterbasicstatus)
        {
            meterBasicStatus = meterbasicstatus;
            FillListItem();
        }

        private void FillListItem()
        {
            if (itemList == null)
                itemList = new List<DataItem>();
            itemList.Add(cmCSN);
            itemList.Add(cmMSN);
            itemList.Add(cmType);
        }

        public void Read(DLMSOperator dlmsOper)
        {
            // A null operator makes Read return at once, so every item keeps its earlier value.
            if (dlmsOper != null)
            {
                foreach (DataItem item in itemList)
                {
                    item.Read(dlmsOper, true);
                }
            }
        }
    }
}
