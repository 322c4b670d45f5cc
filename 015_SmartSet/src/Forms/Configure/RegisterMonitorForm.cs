using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Forms.Opal;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The register monitor editor (class 21): thresholds, monitored value and actions. Each row reads and sets its
    /// attribute through RegisterMonitorClass; the rows' status goes to the host's log. ShowThreshold shows what was
    /// read; btn_Set_Click writes every row.
    /// </summary>
    public class RegisterMonitorForm : SmartSet.Common.Forms.BasicForm
    {
        protected RegisterMonitorClass registerMonitorClass;
        protected DLMSOperator dlmsOperator;
        protected LayOutForm items;

        public RegisterMonitorForm()
        {
        }

        public RegisterMonitorForm(DLMSOperator dlmsoper, RegisterMonitorClass registermonitorclass)
            : base()
        {
            registerMonitorClass = registermonitorclass;
            dlmsOperator = dlmsoper;
            items = new RegisterMonitorItems(this, ConfigItems.Of(registermonitorclass, "Register monitor", 21, 2, 3, 4), dlmsoper);
            items.SetDelegateRecState((text, state) => ShowStatusText(text, state));
            items.TopLevel = false;
            items.FormBorderStyle = FormBorderStyle.None;
            items.Dock = DockStyle.Fill;
            Controls.Add(items);
            items.Show();
        }

        protected virtual void ShowThreshold()
        {
            items.ReadDataItemList();
        }

        protected virtual void btn_Set_Click(object sender, EventArgs e)
        {
            items.btn_Set_Click(sender, e);
        }

        /// <summary>The rows of the three attributes.</summary>
        private class RegisterMonitorItems : LayOutForm
        {
            private readonly RegisterMonitorForm form;

            public RegisterMonitorItems(RegisterMonitorForm owner, CommonListClass list, DLMSOperator dlmsoper)
                : base(list, dlmsoper)
            {
                form = owner;
            }

            protected override CommonSetPanel CreateCommonSetPanel(DataItem DataItem)
            {
                return new RegisterMonitorPanel(this, DataItem, dlmsOper);
            }

            /// <summary>
            /// One attribute's row: the thresholds split by ','; the monitored value as "class,logical name,attribute";
            /// the action sets split by ';', each "up script,up selector,down script,down selector".
            /// </summary>
            private class RegisterMonitorPanel : CommonSetPanel
            {
                private readonly RegisterMonitorItems items;

                public RegisterMonitorPanel(RegisterMonitorItems owner, DataItem dataitem, DLMSOperator dlmsoper)
                    : base(dataitem, dlmsoper, 58)
                {
                    items = owner;
                }

                protected override bool ReadItem(bool isReadScaleUnit)
                {
                    RegisterMonitorClass c = items.form.registerMonitorClass;
                    string text = null;
                    switch (dataItemClass.Attribute)
                    {
                        case 2:
                            if (c.ReadThreshold(dlmsOper)) text = string.Join(",", c.Thresholds);
                            break;
                        case 3:
                            if (c.ReadMonitorValue(dlmsOper))
                                text = c.MonitoredValue.ClassId + "," + SmartSet.Common.Common.Hex2OBISCode(c.MonitoredValue.OBIS) + "," + c.MonitoredValue.AttributeIndex;
                            break;
                        case 4:
                            if (c.ReadActions(dlmsOper))
                                text = string.Join(";", c.Actions.Select(a => Script(a.UpAction) + "," + Script(a.DownAction)));
                            break;
                    }
                    if (text == null)
                        return false;
                    dataItemClass.Result = dataItemClass.ResultNoUnit = text;
                    return true;
                }

                private static string Script(ActionItem item)
                {
                    return (string.IsNullOrEmpty(item.ScriptName) ? "" : SmartSet.Common.Common.Hex2OBISCode(item.ScriptName)) + "," + item.ScriptSelector;
                }

                protected override bool SetItem(object value, bool isDoSaveToBinFile)
                {
                    RegisterMonitorClass c = items.form.registerMonitorClass;
                    string text = Convert.ToString(value).Trim();
                    string[] entries = text.Split(new[] { dataItemClass.Attribute == 4 ? ';' : ',' }, StringSplitOptions.RemoveEmptyEntries);
                    switch (dataItemClass.Attribute)
                    {
                        case 2:
                            c.Thresholds = entries.Select(e => e.Trim()).ToList();
                            return c.SetThreshold(dlmsOper);
                        case 3:
                            c.MonitoredValue = new ValueObject
                            {
                                ClassId = Convert.ToUInt16(entries[0].Trim()),
                                OBIS = SmartSet.Common.Common.OBISCode2Hex(entries[1].Trim()),
                                AttributeIndex = Convert.ToSByte(entries[2].Trim())
                            };
                            return c.SetMonitorValue(dlmsOper);
                        case 4:
                            c.Actions = entries.Select(e => e.Split(',')).Select(f => new ActionSet
                            {
                                UpAction = new ActionItem { ScriptName = SmartSet.Common.Common.OBISCode2Hex(f[0].Trim()), ScriptSelector = Convert.ToUInt16(f[1].Trim()) },
                                DownAction = new ActionItem { ScriptName = SmartSet.Common.Common.OBISCode2Hex(f[2].Trim()), ScriptSelector = Convert.ToUInt16(f[3].Trim()) }
                            }).ToList();
                            return c.SetActions(dlmsOper);
                    }
                    return false;
                }
            }
        }
    }
}
