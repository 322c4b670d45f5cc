/*
 * Reads and writes two settings of the G3-PLC MAC setup object through the shared dlmsOper
 * connection: the transmit attenuation and the POS table. Each button handler wraps its work
 * between Global.Start and Global.End and turns any exception into an error status line. A read
 * asks g3PlcMacSetupClass to fetch the value, then copies the cached result into the text box or
 * list view. A write checks and converts the text box into the cached object before sending it.
 * Every path does nothing and returns false when g3PlcMacSetupClass is null.
 */
using System;
using System.Windows.Forms;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.Configure
{
    public partial class G3PlcMacSetupForm : SmartSet.Forms.Read.TabPageForm
    {
        private void btn_SetMactransmitatten_Click(object sender, EventArgs e)
        {
            // The sender cast assumes the handler is wired only to a Button; the same button is
            // passed to Global.End.
            Global.Start((Button)sender, this);
            try
            {                
                // A non-numeric or out-of-range entry throws inside FillMacTransmitAtten and is
                // reported by the catch below.
                SetMacTransmitAtten();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                // Runs in finally, so Global.End is reached even after an exception.
                Global.End((Button)sender, this);
            }
        }

        private bool MacTransmitAtten()
        {
            if (g3PlcMacSetupClass != null)
            {
                if (g3PlcMacSetupClass.ReadMacTransmitAtten(dlmsOper))
                {
                    // The text box is filled only after a successful read, so a failed read leaves
                    // the old value on screen.
                    ShowMacTransmitAtten();

                    ShowStatusText(Const.S_Read + lb_Mactransmitatten.Text + " " + Const.S_Succ);

                    return true;
                }
                else
                {
                    // The failure text adds the DLMS layer's ErrorMessage from the call that just
                    // failed.
                    ShowStatusText(Const.S_Read + lb_Mactransmitatten.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        private void ShowMacTransmitAtten()
        {
            if (g3PlcMacSetupClass != null)
            {
                tb_Mactransmitatten.Text = g3PlcMacSetupClass.MacTransmitAtten.ToString();
            }
        }

        private bool SetMacTransmitAtten()
        {
            // The check only rejects blank or whitespace input; range and format are enforced
            // later by the byte conversion.
            if (CheckMacTransmitAtten())
            {
                if (g3PlcMacSetupClass != null)
                {
                    // The value must be copied into the object before SetMacTransmitAtten, which
                    // sends the object's current MacTransmitAtten.
                    FillMacTransmitAtten();
                    if (g3PlcMacSetupClass.SetMacTransmitAtten(dlmsOper))
                    {
                        ShowStatusText(Const.S_Set + lb_Mactransmitatten.Text + " " + Const.S_Succ);
                        return true;
                    }
                    else
                    {
                        ShowStatusText(Const.S_Set + lb_Mactransmitatten.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        private void FillMacTransmitAtten()
        {
            if (g3PlcMacSetupClass != null)
            {
                // Convert.ToByte accepts 0 to 255. For example, "300" or "-1" throws
                // OverflowException, and "abc" throws FormatException.
                g3PlcMacSetupClass.MacTransmitAtten = Convert.ToByte(tb_Mactransmitatten.Text.Trim());
            }
        }

        private bool CheckMacTransmitAtten()
        {
            if (String.IsNullOrEmpty(tb_Mactransmitatten.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lb_Mactransmitatten.Text);
                // Focus returns to the empty box so the user can type the value straight away.
                tb_Mactransmitatten.Focus();
                return false;
            }
            else
            {
                return true;
            }
        }


        private void btn_ReadMACPosTable_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadMacPosTable();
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

        private bool ReadMacPosTable()
        {
            if (g3PlcMacSetupClass != null)
            {
                if (g3PlcMacSetupClass.ReadMacPosTable(dlmsOper))
                {
                    ShowMacPosTable();

                    ShowStatusText(Const.S_Read + gb_MACPosTable.Text + " " + Const.S_Succ);

                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + gb_MACPosTable.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        private void ShowMacPosTable()
        {
            // The list is cleared before the null check, so a missing setup object shows an empty
            // table instead of stale rows.
            lv_MacPosTable.Items.Clear();

            if (g3PlcMacSetupClass != null)
            {
                foreach (Melsazo.DLMS.PosTable posTable in g3PlcMacSetupClass.MacPosTable)
                {
                    ListViewItem item = new ListViewItem();
                    // The entry is kept in Tag so FillMacPosTable can rebuild the row's text from
                    // it.
                    item.Tag = posTable;

                    lv_MacPosTable.Items.Add(item);
                    // The item is added to the list before its columns are filled.
                    FillMacPosTable(item);
                }
            }
        }

        private void FillMacPosTable(ListViewItem item)
        {
            if (item != null && item.Tag != null)
            {
                Melsazo.DLMS.PosTable posTable = (Melsazo.DLMS.PosTable)(item.Tag);
                // Clearing first stops a repeat fill of the same item from appending extra
                // columns.
                item.SubItems.Clear();

                // The short address goes in the first column, followed by LQI and POS valid time
                // as sub-items.
                item.Text = posTable.ShortAddress.ToString();
                item.SubItems.Add(posTable.Lqi.ToString());
                item.SubItems.Add(posTable.POSValidTime.ToString());
            }
        }

        private void btn_SetMACPosTable_Click(object sender, EventArgs e)
        {

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's component container is disposed here; the base class handles the
            // rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
