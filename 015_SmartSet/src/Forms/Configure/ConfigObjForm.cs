using System;
using System.Text;
using System.Windows.Forms;
using BLL;
using SmartSet.Common.Forms;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The configuration object editor: the meter basic status's configuration object (0.1.94.31.3.255,
    /// ConfigObjClass): GPRS operation mode and flags, read and set, laid out as Amber's parameter
    /// form shows them.
    /// </summary>
    public class ConfigObjForm : TabPageForm
    {
        protected DLMSOperator dlmsOper;
        protected MeterBasicStatus meterBasicStatus;
        protected ComboBox cb_GprsOperMode = new ComboBox();
        protected GroupBox gb_Flags = new GroupBox();

        public ConfigObjForm()
        {
        }

        public ConfigObjForm(DLMSOperator dlmsoper, MeterBasicStatus meterbasicstatus)
            : base()
        {
            dlmsOper = dlmsoper;
            meterBasicStatus = meterbasicstatus;
            // Only Amber and Opal meters' basic status builds the object; the others get it here.
            if (meterBasicStatus != null && meterBasicStatus.ConfigObj == null)
                meterBasicStatus.ConfigObj = new ConfigObjClass(meterBasicStatus);
            tabPage1.Text = "Configuration object";
            Label lab_GprsOperMode = new Label();
            lab_GprsOperMode.Text = "GPRS operation mode";
            lab_GprsOperMode.Location = new System.Drawing.Point(17, 22);
            lab_GprsOperMode.AutoSize = true;
            cb_GprsOperMode.Items.AddRange(new object[] { "Always on(1)", "Triggered(2)" });
            cb_GprsOperMode.Location = new System.Drawing.Point(166, 19);
            cb_GprsOperMode.Size = new System.Drawing.Size(122, 24);
            gb_Flags.Text = "Flags";
            gb_Flags.Location = new System.Drawing.Point(11, 49);
            gb_Flags.Size = new System.Drawing.Size(571, 103);
            string[] flags = { "Discover on open cover", "Discover on power on", "Dynamic MBus address", "P0 enable", "HLS 3 on P3 enable",
                "HLS 4 on P3 enable", "HLS 5 on P3 enable", "HLS 3 on P0 enable", "HLS 4 on P0 enable", "HLS 5 on P0 enable" };
            for (int i = 0; i < flags.Length; i++)
            {
                // The Tag is the flag's position in the bit string.
                CheckBox cb = new CheckBox();
                cb.Text = flags[i];
                cb.Tag = i.ToString();
                cb.AutoSize = true;
                cb.Location = new System.Drawing.Point(10 + i / 4 * 190, 20 + i % 4 * 20);
                gb_Flags.Controls.Add(cb);
            }
            tabPage1.Controls.Add(lab_GprsOperMode);
            tabPage1.Controls.Add(cb_GprsOperMode);
            tabPage1.Controls.Add(gb_Flags);
            btn_read.Click += new EventHandler(btn_read_Click);
            btn_Set.Click += new EventHandler(btn_Set_Click);
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (meterBasicStatus != null && meterBasicStatus.ConfigObj != null)
                {
                    if (meterBasicStatus.ConfigObj.Read(dlmsOper))
                    {
                        ShowConfigObj();
                        ShowStatusText(Const.S_ReadConfigObjSucc, en_state.en_normal);
                    }
                    else
                    {
                        ShowStatusText(Const.S_ReadConfigObjFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// GPRSOperationMode is 1-based and the combo index 0-based; another mode shows as its number.
        /// Flags is a string of '0'/'1', one per bit.
        /// </summary>
        private void ShowConfigObj()
        {
            Melsazo.DLMS.ConfigurationObj cfgobj = meterBasicStatus.ConfigObj.configurationObj;
            if (cfgobj.GPRSOperationMode - 1 < cb_GprsOperMode.Items.Count && cfgobj.GPRSOperationMode - 1 >= 0)
                cb_GprsOperMode.SelectedIndex = cfgobj.GPRSOperationMode - 1;
            else
                cb_GprsOperMode.Text = cfgobj.GPRSOperationMode.ToString();
            foreach (CheckBox c in gb_Flags.Controls)
            {
                int index = Convert.ToInt16(c.Tag);
                c.Checked = cfgobj.Flags != null && index < cfgobj.Flags.Length && cfgobj.Flags[index] == '1';
            }
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (cb_GprsOperMode.SelectedIndex == -1)
                {
                    DialogForm.Msg("Please select GPRS operation mode");
                    cb_GprsOperMode.Focus();
                    return;
                }
                if (meterBasicStatus != null && meterBasicStatus.ConfigObj != null)
                {
                    // The flag string is sixteen bits; a bit without a checked box is written as '0'.
                    StringBuilder sblag = new StringBuilder("0000000000000000");
                    foreach (CheckBox c in gb_Flags.Controls)
                    {
                        if (c.Checked)
                            sblag[Convert.ToInt16(c.Tag)] = '1';
                    }
                    meterBasicStatus.ConfigObj.configurationObj.GPRSOperationMode = (byte)(cb_GprsOperMode.SelectedIndex + 1);
                    meterBasicStatus.ConfigObj.configurationObj.Flags = sblag.ToString();
                    if (meterBasicStatus.ConfigObj.Set(dlmsOper))
                    {
                        ShowStatusText(Const.S_SetConfigObjSucc, en_state.en_normal);
                    }
                    else
                    {
                        ShowStatusText(Const.S_SetConfigObjFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
    }
}
