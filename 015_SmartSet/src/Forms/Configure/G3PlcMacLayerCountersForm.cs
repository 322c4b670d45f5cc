/*
 * Shows nine MAC-layer counters of a G3 PLC device and lets the user read them one by one or all
 * at once, or reset them, through a DLMS operator. Each per-row click handler wraps a private read
 * method between Global.Start and Global.End and turns any exception into an error status. The
 * read method asks the counters object to fetch one value using the operator, then on success
 * writes it into that row's text box and reports success, or on failure reports the operator's
 * error message. The counters object and the operator are only set by the two-argument
 * constructor; without them every read and the reset quietly return false. The bottom Read button
 * runs all nine reads in a fixed order and stops at the first one that fails.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// A form deriving from Common.Forms.BasicForm, which supplies ShowStatusText, en_state and
    /// onDelagateClose as they are used here.
    /// </summary>
    public class G3PlcMacLayerCountersForm:Common.Forms.BasicForm
    {
        /// <summary>
        /// Stays null unless the two-argument constructor sets it; every read method and Reset test
        /// it first and return false, without any status message, when it is null.
        /// </summary>
        private G3PlcMacLayerCounters g3PlcMacLayerCountersClss = null;
        /// <summary>
        /// Passed to every read and to Reset, and its GetClassDLMS supplies the error text and, for
        /// rows two to nine, the displayed value. It is not null-checked here, so any exception
        /// from using it reaches the calling click handler's catch block.
        /// </summary>
        private BLL.DLMSOperator dlmsOper = null;
        /// <summary>
        /// Leaves both fields null, so on a form built this way Read and Reset only call
        /// Global.Start and Global.End and change no text box.
        /// </summary>
        public G3PlcMacLayerCountersForm()
        {
            InitializeComponent();
        }
        public G3PlcMacLayerCountersForm(G3PlcMacLayerCounters g3PlcMacLayerCounters, BLL.DLMSOperator dlms)
        { 
            InitializeComponent();
            this.g3PlcMacLayerCountersClss = g3PlcMacLayerCounters;
            this.dlmsOper = dlms;
        }

         /// <summary>
         /// Handler for the first row's Read button; the handlers for rows two to nine and for
         /// Reset follow the same pattern.
         /// </summary>
         private void btn_Read1_Click(object sender, EventArgs e)
         {
            // Global.Start gets the clicked button and this form; the matching Global.End sits in
            // finally, so it runs even when the read throws.
            Global.Start((Button)sender, this);
            try
            {
                // The bool result is discarded because the read method has already shown its own
                // success or failure status.
                ReadMacTxDataPacketCount();
            }
            catch (Exception ex)
            {
                // An exception thrown during the read is reported only as an error status and is
                // not rethrown.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
         }

        /// <summary>
        /// Returns true only when the counters object exists and its read succeeds; btn_read_Click
        /// relies on this result to decide whether to go on to the next counter.
        /// </summary>
        private bool ReadMacTxDataPacketCount()
        {
            if (g3PlcMacLayerCountersClss != null)
            {
                if (g3PlcMacLayerCountersClss.ReadMacTxDataPacketCount(dlmsOper))
                {
                    // This row alone takes its text from the form's own counters object and
                    // assigns it without ToString. Rows two to nine read from
                    // dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters instead.
                    tb_MacTxData.Text = g3PlcMacLayerCountersClss.MacTxDataPacketCount;
                    // The message is built as Const.S_Read, the label text, a space and
                    // Const.S_Succ. For this row that is S_Read + "Mac Tx Data Packet Count " +
                    // S_Succ, so renaming the label changes the message.
                    ShowStatusText(Const.S_Read + lb_Mac1.Text + " " + Const.S_Succ);

                    return true;
                }
                else
                {
                    // On failure the text box keeps its previous value, and the status adds
                    // S_Fail, a colon and the operator's ErrorMessage.
                    ShowStatusText(Const.S_Read + lb_Mac1.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);

                    return false;
                }
            }
            // Reached only when the counters object is null.
            return false;

        }

        private void bt_Read2_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadMacRxDataPacketCount();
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
        /// Same steps as the first row, for the Rx data packet count.
        /// </summary>
        private bool ReadMacRxDataPacketCount()
        {
            if (g3PlcMacLayerCountersClss != null)
            {
                if(g3PlcMacLayerCountersClss.ReadMacRxDataPacketCount( dlmsOper))
                {
                    // The value comes from the operator's class object and is converted with
                    // ToString before display.
                    tb_MacRxData.Text = dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.MacRxDataPacketCount.ToString();
                    ShowStatusText(Const.S_Read + lbl_Mac2.Text + " " + Const.S_Succ);
                
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lbl_Mac2.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);

                    return false;
                }
              }
               return false;
        }

        private void bt_Read3_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadMacTxCmdPacketCount();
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

        private bool ReadMacTxCmdPacketCount()
        {
            if (g3PlcMacLayerCountersClss != null)
            {
                if (g3PlcMacLayerCountersClss.ReadMacTxCmdPacketCount( dlmsOper))
                 {
                     // The text box is written only after a successful read, so a failed read
                     // leaves the earlier number visible.
                     tb_MacTxCmd.Text = dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.MacTxCmdPacketCount.ToString();
                     ShowStatusText(Const.S_Read + lbl_Mac3.Text + " " + Const.S_Succ);
                 
                     return true;
                 }
                else
                     {
                         ShowStatusText(Const.S_Read + lbl_Mac3.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);

                         return false;
                     }
             }
                return false ;
        }

        private void bt_Read4_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadMacRxCmdPacketCount();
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

        private bool ReadMacRxCmdPacketCount()
        {
            if (g3PlcMacLayerCountersClss != null)
            {
                if (g3PlcMacLayerCountersClss.ReadMacRxCmdPacketCount(dlmsOper))
                   {
                       // Same source as the other rows: the operator's class object, converted to
                       // text.
                       tb_MacRxCmd.Text = dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.MacRxCmdPacketCount.ToString();
                       ShowStatusText(Const.S_Read + lbl_Mac4.Text + " " + Const.S_Succ);
                
                       return true;
                   }
                else
                    {
                        ShowStatusText(Const.S_Read + lbl_Mac4.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);

                        return false;
                    }
                }
                return false;
        }

        private void bt_Read5_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadMacCsmaFailCount();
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
        /// Reads the CSMA fail counter; it is the fifth step in btn_read_Click.
        /// </summary>
        private bool ReadMacCsmaFailCount()
        {
            if (g3PlcMacLayerCountersClss != null)
            {
                if (g3PlcMacLayerCountersClss.ReadMacCsmaFailCount(dlmsOper))
                   {
                       tb_MacCsmaFail.Text = dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.MacCsmaFailCount.ToString();
                       ShowStatusText(Const.S_Read + lbl_Mac5.Text + " " + Const.S_Succ);
                
                       return true;
                   }
                else
                    {
                        ShowStatusText(Const.S_Read + lbl_Mac5.Text + " "  + Const.S_Fail + ":"  + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);

                        return false;
                    }
                }
                return false ;
}

        private void bt_Read6_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadMacCsmaNoAckCount();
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
        /// Reads the CSMA no-ack counter; it is the sixth step in btn_read_Click.
        /// </summary>
        private bool ReadMacCsmaNoAckCount()
        {
            if (g3PlcMacLayerCountersClss != null)
            {
                if (g3PlcMacLayerCountersClss.ReadMacCsmaNoAckCount(dlmsOper))
                    {
                        tb_MacCsmaNoAck.Text = dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.MacCsmaNoAckCount.ToString();
                        ShowStatusText(Const.S_Read + lbl_Mac6.Text + " " + Const.S_Succ);
                
                        return true;
                    }
                else
                    {
                        ShowStatusText(Const.S_Read + lbl_Mac6.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);

                        return false;
                    }
        }
                return false;
        }

        private void bt_Read7_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadMacBadCrcCount();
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
        /// Reads the bad-CRC counter; the status message uses lbl_Mac7's text "Mac Bad CRC Count".
        /// </summary>
        private bool ReadMacBadCrcCount()
        {
            if (g3PlcMacLayerCountersClss != null)
            {
                if (g3PlcMacLayerCountersClss.ReadMacBadCrcCount(dlmsOper))
                   {
                       tb_MacBadCrc.Text = dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.MacBadCrcCount.ToString();
                       ShowStatusText(Const.S_Read + lbl_Mac7.Text + " " + Const.S_Succ);
                
                       return true;
                   }
                else
                   {
                        ShowStatusText(Const.S_Read + lbl_Mac7.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);

                        return false;
                   
                   }
                }
                return false;
             }

        private void bt_Read8_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadMacTxDataBroadcastCount();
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
        /// The text box for this row is tb_TxBroadcast, which does not follow the tb_Mac prefix of
        /// the other rows.
        /// </summary>
        private bool ReadMacTxDataBroadcastCount()
        {
            if (g3PlcMacLayerCountersClss != null)
            {
                if (g3PlcMacLayerCountersClss.ReadMacTxDataBroadcastCount(dlmsOper))
                   {
                      tb_TxBroadcast.Text = dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.MacTxDataBroadcastCount.ToString();
                      ShowStatusText(Const.S_Read + lbl_Mac8.Text + " " + Const.S_Succ);
                
                      return true;
                   }
                else
                    {
                        ShowStatusText(Const.S_Read + lbl_Mac8.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);

                        return false;
                    }
        }
                return false;
        }
        private void bt_Read9_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadMacRxDataBroadcastCount();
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
        /// Last counter in the btn_read_Click sequence; its text box is also the one Reset
        /// refreshes.
        /// </summary>
        private bool ReadMacRxDataBroadcastCount()
        {
            if (g3PlcMacLayerCountersClss != null)
            {
                if (g3PlcMacLayerCountersClss.ReadMacRxDataBroadcastCount(dlmsOper))
                    {
                        tb_MacRxBroadcast.Text = dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.MacRxDataBroadcastCount.ToString();
                        ShowStatusText(Const.S_Read + lbl_Mac9.Text + " " + Const.S_Succ);
                
                        return true;
                    }
                else
                    {
                        ShowStatusText(Const.S_Read + lbl_Mac9.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);

                        return false;
                    }
             }
                return false ;
        }

        private void bt_Reset_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                Reset();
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
        /// Asks the counters object to reset the counters through the operator. On success it
        /// refreshes only the Rx broadcast text box, from the form's counters object, so the other
        /// eight boxes keep their old values until they are read again.
        /// </summary>
        private bool Reset()
        {
            if (g3PlcMacLayerCountersClss != null)
            {

                if (g3PlcMacLayerCountersClss.Reset(dlmsOper))
                    {
                        tb_MacRxBroadcast.Text = g3PlcMacLayerCountersClss.MacRxDataBroadcastCount;
                        // A fixed English message is used here instead of the Const strings the
                        // read rows use.
                        ShowStatusText("Reset successfully");
                
                        return true;
                    }
                else
                    {
                        // On failure nothing is refreshed, and the operator's error message
                        // follows the colon.
                        ShowStatusText("Reset failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);

                        return false;
                    }
         }
                return false;
        }

         /// <summary>
         /// Reads all nine counters in row order and stops at the first false. For example, if the
         /// CSMA fail read fails, the first four boxes have been refreshed, the last four keep
         /// their old values, and the failure status stays shown.
         /// </summary>
         private void btn_read_Click(object sender, EventArgs e)
         {
            Global.Start((Button)sender, this);
            try
            {
                    // A null counters object makes this first read return false, so the whole
                    // sequence ends at once with no status shown.
                    if (!ReadMacTxDataPacketCount())
                    {
                        return;
                    }

                    if (!ReadMacRxDataPacketCount())
                    {
                        return;
                    }

                    if (!ReadMacTxCmdPacketCount())
                    {
                        return;
                    }

                    if (!ReadMacRxCmdPacketCount())
                    {
                        return;
                    }

                
                    if (!ReadMacCsmaFailCount())
                    {
                        return;
                    }

                
                    if (!ReadMacCsmaNoAckCount())
                    {
                        return;
                    }

                    if (!ReadMacBadCrcCount())
                    {
                        return;
                    }

                    if (!ReadMacTxDataBroadcastCount())
                    {
                        return;
                    }

                    if (!ReadMacRxDataBroadcastCount())
                    {
                        return;
                    }

            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                // Runs after the early returns as well, so Global.End is always paired with the
                // Global.Start above.
                Global.End((Button)sender, this);
            }
        }

         /// <summary>
         /// Closing goes through the base form's delegate; when no delegate is assigned, the Exit
         /// button does nothing.
         /// </summary>
         private void btn_exit_Click(object sender, EventArgs e)
         {
             if (onDelagateClose != null)
             {
                 onDelagateClose();
             }
         }

        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose only passes on to
        /// the base class.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Disposing the container only when it exists keeps Dispose from throwing on a null
            // container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a fill-docked panel with nine rows, each holding a label, an editable text box
        /// and a Read button. The rows sit about 40 to 45 pixels apart vertically, and each Read
        /// button is wired to its row's handler. Below that, a 63-pixel bottom panel holds the
        /// Reset, Read and Exit buttons. panel2 is added before panel1 so the bottom dock is laid
        /// out first and the fill panel takes the remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbl_Mac9 = new System.Windows.Forms.Label();
            this.bt_Read9 = new System.Windows.Forms.Button();
            this.tb_MacRxBroadcast = new System.Windows.Forms.TextBox();
            this.lbl_Mac8 = new System.Windows.Forms.Label();
            this.bt_Read8 = new System.Windows.Forms.Button();
            this.tb_TxBroadcast = new System.Windows.Forms.TextBox();
            this.lbl_Mac7 = new System.Windows.Forms.Label();
            this.bt_Read7 = new System.Windows.Forms.Button();
            this.tb_MacBadCrc = new System.Windows.Forms.TextBox();
            this.lbl_Mac6 = new System.Windows.Forms.Label();
            this.bt_Read6 = new System.Windows.Forms.Button();
            this.tb_MacCsmaNoAck = new System.Windows.Forms.TextBox();
            this.lbl_Mac5 = new System.Windows.Forms.Label();
            this.bt_Read5 = new System.Windows.Forms.Button();
            this.tb_MacCsmaFail = new System.Windows.Forms.TextBox();
            this.lbl_Mac4 = new System.Windows.Forms.Label();
            this.bt_Read4 = new System.Windows.Forms.Button();
            this.tb_MacRxCmd = new System.Windows.Forms.TextBox();
            this.lbl_Mac3 = new System.Windows.Forms.Label();
            this.bt_Read3 = new System.Windows.Forms.Button();
            this.tb_MacTxCmd = new System.Windows.Forms.TextBox();
            this.lbl_Mac2 = new System.Windows.Forms.Label();
            this.bt_Read2 = new System.Windows.Forms.Button();
            this.tb_MacRxData = new System.Windows.Forms.TextBox();
            this.lb_Mac1 = new System.Windows.Forms.Label();
            this.btn_Read1 = new System.Windows.Forms.Button();
            this.tb_MacTxData = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.bt_Exit = new System.Windows.Forms.Button();
            this.bt_Read = new System.Windows.Forms.Button();
            this.bt_Reset = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbl_Mac9);
            this.panel1.Controls.Add(this.bt_Read9);
            this.panel1.Controls.Add(this.tb_MacRxBroadcast);
            this.panel1.Controls.Add(this.lbl_Mac8);
            this.panel1.Controls.Add(this.bt_Read8);
            this.panel1.Controls.Add(this.tb_TxBroadcast);
            this.panel1.Controls.Add(this.lbl_Mac7);
            this.panel1.Controls.Add(this.bt_Read7);
            this.panel1.Controls.Add(this.tb_MacBadCrc);
            this.panel1.Controls.Add(this.lbl_Mac6);
            this.panel1.Controls.Add(this.bt_Read6);
            this.panel1.Controls.Add(this.tb_MacCsmaNoAck);
            this.panel1.Controls.Add(this.lbl_Mac5);
            this.panel1.Controls.Add(this.bt_Read5);
            this.panel1.Controls.Add(this.tb_MacCsmaFail);
            this.panel1.Controls.Add(this.lbl_Mac4);
            this.panel1.Controls.Add(this.bt_Read4);
            this.panel1.Controls.Add(this.tb_MacRxCmd);
            this.panel1.Controls.Add(this.lbl_Mac3);
            this.panel1.Controls.Add(this.bt_Read3);
            this.panel1.Controls.Add(this.tb_MacTxCmd);
            this.panel1.Controls.Add(this.lbl_Mac2);
            this.panel1.Controls.Add(this.bt_Read2);
            this.panel1.Controls.Add(this.tb_MacRxData);
            this.panel1.Controls.Add(this.lb_Mac1);
            this.panel1.Controls.Add(this.btn_Read1);
            this.panel1.Controls.Add(this.tb_MacTxData);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 531);
            this.panel1.TabIndex = 0;
            // 
            // lbl_Mac9
            // 
            this.lbl_Mac9.AutoSize = true;
            this.lbl_Mac9.Location = new System.Drawing.Point(96, 398);
            this.lbl_Mac9.Name = "lbl_Mac9";
            this.lbl_Mac9.Size = new System.Drawing.Size(185, 16);
            this.lbl_Mac9.TabIndex = 96;
            this.lbl_Mac9.Text = "Mac Rx Data Broadcast Count";
            // 
            // bt_Read9
            // 
            this.bt_Read9.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_Read9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bt_Read9.Location = new System.Drawing.Point(413, 393);
            this.bt_Read9.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.bt_Read9.Name = "bt_Read9";
            this.bt_Read9.Size = new System.Drawing.Size(53, 26);
            this.bt_Read9.TabIndex = 94;
            this.bt_Read9.Text = "Read";
            this.bt_Read9.UseVisualStyleBackColor = true;
            this.bt_Read9.Click += new System.EventHandler(this.bt_Read9_Click);
            // 
            // tb_MacRxBroadcast
            // 
            this.tb_MacRxBroadcast.Location = new System.Drawing.Point(286, 395);
            this.tb_MacRxBroadcast.Name = "tb_MacRxBroadcast";
            this.tb_MacRxBroadcast.Size = new System.Drawing.Size(104, 22);
            this.tb_MacRxBroadcast.TabIndex = 97;
            // 
            // lbl_Mac8
            // 
            this.lbl_Mac8.AutoSize = true;
            this.lbl_Mac8.Location = new System.Drawing.Point(96, 355);
            this.lbl_Mac8.Name = "lbl_Mac8";
            this.lbl_Mac8.Size = new System.Drawing.Size(183, 16);
            this.lbl_Mac8.TabIndex = 92;
            this.lbl_Mac8.Text = "Mac Tx Data Broadcast Count";
            // 
            // bt_Read8
            // 
            this.bt_Read8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_Read8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bt_Read8.Location = new System.Drawing.Point(413, 350);
            this.bt_Read8.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.bt_Read8.Name = "bt_Read8";
            this.bt_Read8.Size = new System.Drawing.Size(53, 26);
            this.bt_Read8.TabIndex = 90;
            this.bt_Read8.Text = "Read";
            this.bt_Read8.UseVisualStyleBackColor = true;
            this.bt_Read8.Click += new System.EventHandler(this.bt_Read8_Click);
            // 
            // tb_TxBroadcast
            // 
            this.tb_TxBroadcast.Location = new System.Drawing.Point(286, 352);
            this.tb_TxBroadcast.Name = "tb_TxBroadcast";
            this.tb_TxBroadcast.Size = new System.Drawing.Size(104, 22);
            this.tb_TxBroadcast.TabIndex = 93;
            // 
            // lbl_Mac7
            // 
            this.lbl_Mac7.AutoSize = true;
            this.lbl_Mac7.Location = new System.Drawing.Point(96, 314);
            this.lbl_Mac7.Name = "lbl_Mac7";
            this.lbl_Mac7.Size = new System.Drawing.Size(129, 16);
            this.lbl_Mac7.TabIndex = 88;
            this.lbl_Mac7.Text = "Mac Bad CRC Count";
            // 
            // bt_Read7
            // 
            this.bt_Read7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_Read7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bt_Read7.Location = new System.Drawing.Point(413, 309);
            this.bt_Read7.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.bt_Read7.Name = "bt_Read7";
            this.bt_Read7.Size = new System.Drawing.Size(53, 26);
            this.bt_Read7.TabIndex = 86;
            this.bt_Read7.Text = "Read";
            this.bt_Read7.UseVisualStyleBackColor = true;
            this.bt_Read7.Click += new System.EventHandler(this.bt_Read7_Click);
            // 
            // tb_MacBadCrc
            // 
            this.tb_MacBadCrc.Location = new System.Drawing.Point(286, 311);
            this.tb_MacBadCrc.Name = "tb_MacBadCrc";
            this.tb_MacBadCrc.Size = new System.Drawing.Size(104, 22);
            this.tb_MacBadCrc.TabIndex = 89;
            // 
            // lbl_Mac6
            // 
            this.lbl_Mac6.AutoSize = true;
            this.lbl_Mac6.Location = new System.Drawing.Point(96, 270);
            this.lbl_Mac6.Name = "lbl_Mac6";
            this.lbl_Mac6.Size = new System.Drawing.Size(158, 16);
            this.lbl_Mac6.TabIndex = 84;
            this.lbl_Mac6.Text = "Mac CSMA No Ack Count";
            // 
            // bt_Read6
            // 
            this.bt_Read6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_Read6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bt_Read6.Location = new System.Drawing.Point(413, 265);
            this.bt_Read6.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.bt_Read6.Name = "bt_Read6";
            this.bt_Read6.Size = new System.Drawing.Size(53, 26);
            this.bt_Read6.TabIndex = 82;
            this.bt_Read6.Text = "Read";
            this.bt_Read6.UseVisualStyleBackColor = true;
            this.bt_Read6.Click += new System.EventHandler(this.bt_Read6_Click);
            // 
            // tb_MacCsmaNoAck
            // 
            this.tb_MacCsmaNoAck.Location = new System.Drawing.Point(286, 267);
            this.tb_MacCsmaNoAck.Name = "tb_MacCsmaNoAck";
            this.tb_MacCsmaNoAck.Size = new System.Drawing.Size(104, 22);
            this.tb_MacCsmaNoAck.TabIndex = 85;
            // 
            // lbl_Mac5
            // 
            this.lbl_Mac5.AutoSize = true;
            this.lbl_Mac5.Location = new System.Drawing.Point(96, 225);
            this.lbl_Mac5.Name = "lbl_Mac5";
            this.lbl_Mac5.Size = new System.Drawing.Size(137, 16);
            this.lbl_Mac5.TabIndex = 80;
            this.lbl_Mac5.Text = "Mac CSMA Fail Count";
            // 
            // bt_Read5
            // 
            this.bt_Read5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_Read5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bt_Read5.Location = new System.Drawing.Point(413, 220);
            this.bt_Read5.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.bt_Read5.Name = "bt_Read5";
            this.bt_Read5.Size = new System.Drawing.Size(53, 26);
            this.bt_Read5.TabIndex = 78;
            this.bt_Read5.Text = "Read";
            this.bt_Read5.UseVisualStyleBackColor = true;
            this.bt_Read5.Click += new System.EventHandler(this.bt_Read5_Click);
            // 
            // tb_MacCsmaFail
            // 
            this.tb_MacCsmaFail.Location = new System.Drawing.Point(286, 222);
            this.tb_MacCsmaFail.Name = "tb_MacCsmaFail";
            this.tb_MacCsmaFail.Size = new System.Drawing.Size(104, 22);
            this.tb_MacCsmaFail.TabIndex = 81;
            // 
            // lbl_Mac4
            // 
            this.lbl_Mac4.AutoSize = true;
            this.lbl_Mac4.Location = new System.Drawing.Point(96, 186);
            this.lbl_Mac4.Name = "lbl_Mac4";
            this.lbl_Mac4.Size = new System.Drawing.Size(167, 16);
            this.lbl_Mac4.TabIndex = 76;
            this.lbl_Mac4.Text = "Mac Rx Cmd Packet Count";
            // 
            // bt_Read4
            // 
            this.bt_Read4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_Read4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bt_Read4.Location = new System.Drawing.Point(413, 181);
            this.bt_Read4.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.bt_Read4.Name = "bt_Read4";
            this.bt_Read4.Size = new System.Drawing.Size(53, 26);
            this.bt_Read4.TabIndex = 74;
            this.bt_Read4.Text = "Read";
            this.bt_Read4.UseVisualStyleBackColor = true;
            this.bt_Read4.Click += new System.EventHandler(this.bt_Read4_Click);
            // 
            // tb_MacRxCmd
            // 
            this.tb_MacRxCmd.Location = new System.Drawing.Point(286, 183);
            this.tb_MacRxCmd.Name = "tb_MacRxCmd";
            this.tb_MacRxCmd.Size = new System.Drawing.Size(104, 22);
            this.tb_MacRxCmd.TabIndex = 77;
            // 
            // lbl_Mac3
            // 
            this.lbl_Mac3.AutoSize = true;
            this.lbl_Mac3.Location = new System.Drawing.Point(96, 142);
            this.lbl_Mac3.Name = "lbl_Mac3";
            this.lbl_Mac3.Size = new System.Drawing.Size(165, 16);
            this.lbl_Mac3.TabIndex = 72;
            this.lbl_Mac3.Text = "Mac Tx Cmd Packet Count";
            // 
            // bt_Read3
            // 
            this.bt_Read3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_Read3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bt_Read3.Location = new System.Drawing.Point(413, 137);
            this.bt_Read3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.bt_Read3.Name = "bt_Read3";
            this.bt_Read3.Size = new System.Drawing.Size(53, 26);
            this.bt_Read3.TabIndex = 70;
            this.bt_Read3.Text = "Read";
            this.bt_Read3.UseVisualStyleBackColor = true;
            this.bt_Read3.Click += new System.EventHandler(this.bt_Read3_Click);
            // 
            // tb_MacTxCmd
            // 
            this.tb_MacTxCmd.Location = new System.Drawing.Point(286, 139);
            this.tb_MacTxCmd.Name = "tb_MacTxCmd";
            this.tb_MacTxCmd.Size = new System.Drawing.Size(104, 22);
            this.tb_MacTxCmd.TabIndex = 73;
            // 
            // lbl_Mac2
            // 
            this.lbl_Mac2.AutoSize = true;
            this.lbl_Mac2.Location = new System.Drawing.Point(96, 101);
            this.lbl_Mac2.Name = "lbl_Mac2";
            this.lbl_Mac2.Size = new System.Drawing.Size(167, 16);
            this.lbl_Mac2.TabIndex = 68;
            this.lbl_Mac2.Text = "Mac Rx Data Packet Count";
            // 
            // bt_Read2
            // 
            this.bt_Read2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_Read2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bt_Read2.Location = new System.Drawing.Point(413, 96);
            this.bt_Read2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.bt_Read2.Name = "bt_Read2";
            this.bt_Read2.Size = new System.Drawing.Size(53, 26);
            this.bt_Read2.TabIndex = 66;
            this.bt_Read2.Text = "Read";
            this.bt_Read2.UseVisualStyleBackColor = true;
            this.bt_Read2.Click += new System.EventHandler(this.bt_Read2_Click);
            // 
            // tb_MacRxData
            // 
            this.tb_MacRxData.Location = new System.Drawing.Point(286, 98);
            this.tb_MacRxData.Name = "tb_MacRxData";
            this.tb_MacRxData.Size = new System.Drawing.Size(104, 22);
            this.tb_MacRxData.TabIndex = 69;
            // 
            // lb_Mac1
            // 
            this.lb_Mac1.AutoSize = true;
            this.lb_Mac1.Location = new System.Drawing.Point(96, 60);
            this.lb_Mac1.Name = "lb_Mac1";
            this.lb_Mac1.Size = new System.Drawing.Size(165, 16);
            this.lb_Mac1.TabIndex = 64;
            this.lb_Mac1.Text = "Mac Tx Data Packet Count";
            // 
            // btn_Read1
            // 
            this.btn_Read1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Read1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Read1.Location = new System.Drawing.Point(413, 55);
            this.btn_Read1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Read1.Name = "btn_Read1";
            this.btn_Read1.Size = new System.Drawing.Size(53, 26);
            this.btn_Read1.TabIndex = 62;
            this.btn_Read1.Text = "Read";
            this.btn_Read1.UseVisualStyleBackColor = true;
            this.btn_Read1.Click += new System.EventHandler(this.btn_Read1_Click);
            // 
            // tb_MacTxData
            // 
            this.tb_MacTxData.Location = new System.Drawing.Point(286, 57);
            this.tb_MacTxData.Name = "tb_MacTxData";
            this.tb_MacTxData.Size = new System.Drawing.Size(104, 22);
            this.tb_MacTxData.TabIndex = 65;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.bt_Exit);
            this.panel2.Controls.Add(this.bt_Read);
            this.panel2.Controls.Add(this.bt_Reset);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 468);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(642, 63);
            this.panel2.TabIndex = 1;
            // 
            // bt_Exit
            // 
            this.bt_Exit.Location = new System.Drawing.Point(509, 13);
            this.bt_Exit.Name = "bt_Exit";
            this.bt_Exit.Size = new System.Drawing.Size(111, 38);
            this.bt_Exit.TabIndex = 2;
            this.bt_Exit.Text = "Exit";
            this.bt_Exit.UseVisualStyleBackColor = true;
            this.bt_Exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // bt_Read
            // 
            this.bt_Read.Location = new System.Drawing.Point(376, 13);
            this.bt_Read.Name = "bt_Read";
            this.bt_Read.Size = new System.Drawing.Size(111, 38);
            this.bt_Read.TabIndex = 1;
            this.bt_Read.Text = "Read";
            this.bt_Read.UseVisualStyleBackColor = true;
            this.bt_Read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // bt_Reset
            // 
            this.bt_Reset.Location = new System.Drawing.Point(12, 13);
            this.bt_Reset.Name = "bt_Reset";
            this.bt_Reset.Size = new System.Drawing.Size(111, 38);
            this.bt_Reset.TabIndex = 0;
            this.bt_Reset.Text = "Reset";
            this.bt_Reset.UseVisualStyleBackColor = true;
            this.bt_Reset.Click += new System.EventHandler(this.bt_Reset_Click);
            // 
            // G3PlcMacLayerCountersForm
            // 
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "G3PlcMacLayerCountersForm";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The nine per-row Read buttons are protected, so a derived form can reach them. The
        /// labels, text boxes, panels and bottom buttons are private.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbl_Mac9;
        protected System.Windows.Forms.Button bt_Read9;
        private System.Windows.Forms.TextBox tb_MacRxBroadcast;
        private System.Windows.Forms.Label lbl_Mac8;
        protected System.Windows.Forms.Button bt_Read8;
        private System.Windows.Forms.TextBox tb_TxBroadcast;
        private System.Windows.Forms.Label lbl_Mac7;
        protected System.Windows.Forms.Button bt_Read7;
        private System.Windows.Forms.TextBox tb_MacBadCrc;
        private System.Windows.Forms.Label lbl_Mac6;
        protected System.Windows.Forms.Button bt_Read6;
        private System.Windows.Forms.TextBox tb_MacCsmaNoAck;
        private System.Windows.Forms.Label lbl_Mac5;
        protected System.Windows.Forms.Button bt_Read5;
        private System.Windows.Forms.TextBox tb_MacCsmaFail;
        private System.Windows.Forms.Label lbl_Mac4;
        protected System.Windows.Forms.Button bt_Read4;
        private System.Windows.Forms.TextBox tb_MacRxCmd;
        private System.Windows.Forms.Label lbl_Mac3;
        protected System.Windows.Forms.Button bt_Read3;
        private System.Windows.Forms.TextBox tb_MacTxCmd;
        private System.Windows.Forms.Label lbl_Mac2;
        protected System.Windows.Forms.Button bt_Read2;
        private System.Windows.Forms.TextBox tb_MacRxData;
        private System.Windows.Forms.Label lb_Mac1;
        protected System.Windows.Forms.Button btn_Read1;
        private System.Windows.Forms.TextBox tb_MacTxData;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button bt_Exit;
        private System.Windows.Forms.Button bt_Read;
        private System.Windows.Forms.Button bt_Reset;
    }
}
