using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Forms.Opal;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Configure.Amber
{
    /// <summary>
    /// The PHY randomisation editor: the data object's value (class 1, attribute 2), read and set through DataClass as
    /// "randomisation start interval,multiplication factor,number of retries".
    /// </summary>
    public class PHYRandomisationForm : LayOutForm
    {
        private SmartSet.Forms.ClassTemplate.DataClass dataClass;

        public PHYRandomisationForm()
        {
        }

        public PHYRandomisationForm(DLMSOperator dlmsoper, SmartSet.Forms.ClassTemplate.DataClass dataclass)
            : base(ConfigItems.Of(dataclass, "PHY randomisation", 1, 2), dlmsoper)
        {
            dataClass = dataclass;
        }

        protected override CommonSetPanel CreateCommonSetPanel(DataItem DataItem)
        {
            return new PHYRandomisationPanel(this, DataItem, dlmsOper);
        }

        private class PHYRandomisationPanel : CommonSetPanel
        {
            private readonly PHYRandomisationForm form;

            public PHYRandomisationPanel(PHYRandomisationForm owner, DataItem dataitem, DLMSOperator dlmsoper)
                : base(dataitem, dlmsoper, 58)
            {
                form = owner;
            }

            protected override bool ReadItem(bool isReadScaleUnit)
            {
                if (!form.dataClass.Get(dlmsOper))
                    return false;
                PhyRandomisation value = (PhyRandomisation)form.dataClass.Value;
                dataItemClass.Result = dataItemClass.ResultNoUnit = value.RandomisationStartInterval + "," + value.MultiplicationFactor + "," + value.NumberOfRetries;
                return true;
            }

            protected override bool SetItem(object value, bool isDoSaveToBinFile)
            {
                string[] fields = Convert.ToString(value).Split(',');
                return form.dataClass.SetPHYRandomisation(dlmsOper, new PhyRandomisation
                {
                    RandomisationStartInterval = Convert.ToUInt32(fields[0].Trim()),
                    MultiplicationFactor = Convert.ToUInt16(fields[1].Trim()),
                    NumberOfRetries = Convert.ToUInt16(fields[2].Trim())
                });
            }
        }
    }
}
