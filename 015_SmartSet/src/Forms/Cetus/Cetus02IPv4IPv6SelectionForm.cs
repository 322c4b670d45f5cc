/*
 * Reads and writes a one-byte protocol mode (1, 2 or 3) through a DataItem and a DLMSOperator
 * passed to the constructor, and shows the mode as three radio buttons. Read unchecks all three
 * buttons, reads the item, and checks the button that matches the result. Set turns the checked
 * button into a byte and writes it. On load, the Set button is shown only when showType is ST_Set,
 * and every outcome is reported through ShowStatusText using the group box title.
 */
using System;
using System.Windows.Forms;
using BLL;
using System.Security.AccessControl;

namespace SmartSet.Forms.Cetus
{
    public partial class Cetus02IPv4IPv6SelectionForm : SmartSet.Common.Forms.BasicForm
    {
        #region    私有成员变量

        //设备对象
        private SmartSet.Forms.Read.DataItem dataItemClass;
        private BLL.DLMSOperator dlmsOper;

        #endregion

        #region    构造函数
        public Cetus02IPv4IPv6SelectionForm(SmartSet.Forms.Read.DataItem dataitem, BLL.DLMSOperator dlmsoper)
        {
            InitializeComponent();

            this.dataItemClass = dataitem;
            this.dlmsOper = dlmsoper;
        }

        #endregion

        #region    按钮
        private void btn_exit_Click(object sender, EventArgs e)
        {
            // Closing is left to whoever set onDelagateClose; when none is set, the button does
            // nothing.
            if (this.onDelagateClose != null)
            {
                this.onDelagateClose();
            }
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadOBISValue();
            }
            catch (Exception ex)
            {
                // ReadOBISValue reports a failed read itself; this catch handles only exceptions
                // and shows just their message.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void ReadOBISValue()
        {
            // With no data item, nothing is cleared, read or reported.
            if (dataItemClass != null)
            {
                this.rbIPv4_1.Checked = false;
                this.rbIPv6_2.Checked = false;
                this.rbIPv4v6_3.Checked = false;

                if (dataItemClass.Read(dlmsOper, false))
                {
                    // ResultNoUnit is converted to an int. Any value other than 1, 2 or 3 leaves
                    // all three buttons unchecked, yet the read is still reported as a success.
                    switch (Convert.ToInt32(dataItemClass.ResultNoUnit))
                    {
                        case 1:
                            this.rbIPv4_1.Checked = true;
                            break;
                        case 2:
                            this.rbIPv6_2.Checked = true;
                            break;
                        case 3:
                            this.rbIPv4v6_3.Checked = true;
                            break;
                    }
                    ShowStatusText(Const.S_Read + this.gbInternet_Protocol_mode.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Read + this.gbInternet_Protocol_mode.Text + " " + Const.S_Fail, en_state.en_error);
                }
            }
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            if (dataItemClass != null)
            {
                // Starts at 3, so when no button is checked (for example, before any read) the
                // value written is 3.
                byte b = 3;

                if (this.rbIPv4_1.Checked)
                {
                    b = 1;
                }
                else if (this.rbIPv6_2.Checked)
                {
                    b = 2;
                }
                else if (this.rbIPv4v6_3.Checked)
                {
                    b = 3;
                }

                if (dataItemClass.Set(dlmsOper, b, false))
                {
                    ShowStatusText(Const.S_Set + this.gbInternet_Protocol_mode.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Set + this.gbInternet_Protocol_mode.Text + " " + Const.S_Fail, en_state.en_error);
                }
            }
        }

        #endregion

        private void Cetus02IPv4IPv6SelectionForm_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, so the Set button stays visible there; at run time it is
            // shown only when showType is ST_Set.
            if (!this.DesignMode)
            {
                this.btn_Set.Visible = (this.showType == EN_ShowType.ST_Set);
            }
        }
    }
}
