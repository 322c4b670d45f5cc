/*
 * Reads a table of entries through myClass.Read and shows each entry as one list row with short
 * address, forward LQI and valid time. The DLMS operator and table object come from the
 * two-argument constructor, and Exit only raises onDelagateClose.
 */
using System;
using System.Windows.Forms;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.Cetus
{
    public partial class Cetus02MacPOSTableForm : BasicForm
    {
        private BLL.DLMSOperator dlmsOper;
        private Cetus02MacPOSTableClass myClass;

        /// <summary>
        /// Leaves dlmsOper and myClass unset; the Read handler depends on the two-argument
        /// constructor.
        /// </summary>
        public Cetus02MacPOSTableForm()
        {
            InitializeComponent();
        }

        public Cetus02MacPOSTableForm(BLL.DLMSOperator DlmsOper, Cetus02MacPOSTableClass _class)
        {
            InitializeComponent();
            dlmsOper = DlmsOper;
            myClass = _class;
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // Cleared before reading, so a failed read shows an empty list instead of old
                // rows.
                lvRlt.Items.Clear();

                if (myClass.Read(this.dlmsOper))
                {
                    // A successful read with a null or empty lstRlt still reports success and
                    // leaves the list empty.
                    if (myClass.lstRlt != null && myClass.lstRlt.Count > 0)
                    {
                        // Row numbers start at 1 and follow lstRlt order; for example, the third
                        // entry shows 3.
                        int i = 1;
                        foreach (Struct_Cetus02POS_entry item in myClass.lstRlt)
                        {
                            ListViewItem lviTemp = new ListViewItem();
                            // Tag keeps the whole entry alongside the row's displayed text.
                            lviTemp.Tag = item;
                            lviTemp.Text = (i++).ToString();
                            lviTemp.SubItems.Add(item.Short_address.ToString());
                            lviTemp.SubItems.Add(item.foward_lqi.ToString());
                            lviTemp.SubItems.Add(item.POS_valid_time.ToString());
                            lvRlt.Items.Add(lviTemp);
                        }

                    }
                    ShowStatusText(Const.S_Read + this.gbMacPOSTable.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    // Unlike the catch block, this failure message adds no error detail.
                    ShowStatusText(Const.S_Read + this.gbMacPOSTable.Text + " " + Const.S_Fail, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(Const.S_Read + this.gbMacPOSTable.Text + " " + Const.S_Fail + ":" + ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (this.onDelagateClose != null)
            {
                this.onDelagateClose();
            }
        }
    }
}
