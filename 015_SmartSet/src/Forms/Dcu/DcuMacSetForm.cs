/*
 * Form page for reading and setting a device's MAC address through the DLMSOperator passed in at
 * construction. Setting validates the typed address, strips it to hex digits, appends them to a
 * fixed request PDU and sends it. It then reads the address back and reports success only if the
 * reply contains the same digits. Every sent and received PDU is appended to a coloured log box
 * that trims its oldest lines.
 */
using BLL;
using SmartSet.Forms.Read;
using System;
using System.Drawing;
using System.Windows.Forms;
using Utils;

namespace SmartSet.Forms.Dcu
{
    /// <summary>
    /// DCU 高级设置-MAC设置
    /// </summary>
    public partial class DcuMacSetForm : TabPageForm
    {
        DLMSOperator dlmsOper;

        public DcuMacSetForm(DLMSOperator dlmsoper)
        {
            InitializeComponent();
            dlmsOper = dlmsoper;
        }

        /// <summary>
        /// Global.End sits in finally, so it runs with the same button even when SetMAC throws; the
        /// exception message becomes the status text.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetMAC();
            }
            catch (Exception exp)
            {
                ShowStatusText(exp.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Safe to call from any thread: off the UI thread it re-invokes itself through Invoke and
        /// returns. iType picks the background colour: 0 LightYellow (receive lines), 1 Azure (send
        /// lines), anything else LightGray.
        /// </summary>
        private void showInformation(string msg, en_state status = en_state.en_normal, int iType = 2)
        {
            if (InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    showInformation(msg, status, iType);
                }));
                return;
            }

            int maxline = 10000;//日志超出这个数，就开始清理
            int deleteline = 100;//清理的行数
            // Once the log exceeds 10000 lines, the oldest 100 are dropped, e.g. 10001 lines
            // become 9901.
            if (txtMemo.Lines.Length > maxline)
            {
                var lines = txtMemo.Lines;
                string[] newlines = new string[lines.Length - deleteline];
                Array.Copy(lines, deleteline, newlines, 0, newlines.Length);
                txtMemo.Lines = newlines;
            }
            // The colour is set before AppendText so it applies to the text appended next.
            txtMemo.SelectionColor = status == en_state.en_normal ? Color.Green : status == en_state.en_warning ? Color.DarkOrange : status == en_state.en_error ? Color.DarkRed : Color.Black;
            txtMemo.SelectionBackColor = iType == 0 ? Color.LightYellow : iType == 1 ? Color.Azure : Color.LightGray;
            txtMemo.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff  ") + msg);
            txtMemo.AppendText("\r\n");
            txtMemo.ScrollToCaret();
        }

        /// <summary>
        /// Empty or badly formed input stops before anything is sent, with a warning and focus
        /// returned to the box.
        /// </summary>
        private void SetMAC()
        {
            ShowStatusText("");
            if (string.IsNullOrEmpty(txMac.Text))
            {
                ShowStatusText("Please input MAC address.", en_state.en_warning);
                txMac.Focus();
                return;
            }
            // Six two-digit hex groups, case-insensitive, each followed by a separator character
            // or the end, e.g. "00-1A-2B-3C-4D-5E" is accepted.
            if (!System.Text.RegularExpressions.Regex.IsMatch(txMac.Text, @"^(?in)([\da-f]{2}(| |.|-|$)){6}$"))
            {
                ShowStatusText("MAC address is error.", en_state.en_warning);
                txMac.Focus();
                return;
            }
            // Every non-hex separator is stripped, so the later Contains check on the read-back
            // compares hex digits only.
            string mac = System.Text.RegularExpressions.Regex.Replace(txMac.Text, @"[^0-9a-fA-F]", "");
            // With the input above, the MAC part appended here is "001A2B3C4D5E"; spaces are then
            // removed from the whole PDU.
            string pdu = "c1 01 c1 00 2b 00 04 19 02 00 ff 02 00 09 06 " + mac;
            pdu = System.Text.RegularExpressions.Regex.Replace(pdu, @"[^0-9a-fA-F]", "");
            showInformation("  Send:  " + Global.GetFormatPduString(pdu), iType: 1);
            string rlt = dlmsOper.DirectlySendAndRecvPdu(pdu, true);
            showInformation("  Recv:  " + Global.GetFormatPduString(rlt), en_state.en_error, 0);
            // An empty reply fails at once and no read-back is attempted.
            if (string.IsNullOrEmpty(rlt))
            {
                ShowStatusText("Set MAC address Failed.", en_state.en_error);
                return;
            }
            string strRlt = string.Empty;
            // Success needs a read-back that passes ReadMAC and, with spaces removed and
            // upper-cased, contains the sent digits anywhere.
            if (ReadMAC(out strRlt) && strRlt.Replace(" ", "").ToUpper().Contains(mac.ToUpper()))
                ShowStatusText("Set MAC address success.", en_state.en_normal);
            else
                ShowStatusText("Set MAC address Failed.", en_state.en_error);
        }

        /// <summary>
        /// rlt holds the space-free reply whenever one arrives, but the method returns true only if
        /// it contains "C1000906" and is longer than 18 characters.
        /// </summary>
        private bool ReadMAC(out string rlt)
        {
            rlt = string.Empty;
            string pdu = "c0 01 c1 00 2b 00 04 19 02 00 ff 02 00";
            pdu = System.Text.RegularExpressions.Regex.Replace(pdu, @"[^0-9a-fA-F]", "");
            showInformation("  Send:  " + Global.GetFormatPduString(pdu), iType: 1);
            string buffer = dlmsOper.DirectlySendAndRecvPdu(pdu, true);
            showInformation("  Recv:  " + Global.GetFormatPduString(buffer), en_state.en_error, 0);
            if (string.IsNullOrEmpty(buffer))
            {
                return false;
            }
            buffer = buffer.Replace(" ", "");
            rlt = buffer;
            if (buffer.Contains("C1000906") && buffer.Length > 18)
            {
                return true;
            }
            return false;
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ShowStatusText("");
                string strRlt = string.Empty;
                if (ReadMAC(out strRlt))
                {
                    // Everything after the marker, to the end of the reply, goes into the text
                    // box; 8 is the marker's length.
                    string strVal = strRlt.Substring(strRlt.IndexOf("C1000906") + 8);
                    txMac.Text = strVal;
                    ShowStatusText("Read MAC address success.", en_state.en_normal);
                }
                else
                    ShowStatusText("Read MAC address Failed.", en_state.en_error);
            }
            catch (Exception exp)
            {
                ShowStatusText(exp.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Attaches the read and set click handlers, titles the tab page and places the MAC input
        /// and the bottom-docked PDU log on it.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txMac = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtMemo = new System.Windows.Forms.RichTextBox();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_read
            // 
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Text = "Set MAC Address";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txMac);
            this.groupBox1.Location = new System.Drawing.Point(99, 63);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(369, 102);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "MAC Address";
            // 
            // txMac
            // 
            this.txMac.Location = new System.Drawing.Point(58, 42);
            this.txMac.Name = "txMac";
            this.txMac.Size = new System.Drawing.Size(249, 22);
            this.txMac.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtMemo);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox2.Location = new System.Drawing.Point(3, 385);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(636, 102);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Send Recv PDU Log";
            // 
            // txtMemo
            // 
            this.txtMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMemo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMemo.Location = new System.Drawing.Point(3, 18);
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new System.Drawing.Size(630, 81);
            this.txtMemo.TabIndex = 2;
            this.txtMemo.Text = "";
            // 
            // DcuMacSetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "DcuMacSetForm";
            this.Text = "DcuMacSetForm";
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
