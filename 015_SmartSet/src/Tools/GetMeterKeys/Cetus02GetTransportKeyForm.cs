/*
 * Builds a transport key from two key shares typed by the operator, shows SHA1Compute fingerprints
 * of each share and of their combination, and stores the result. Each share is parsed from its hex
 * text, hashed through Melsazo.DLMS.EncryptAlgorithm, and shown as uppercase hex, so each share
 * can be checked without revealing it. OK combines the shares with the library's XOR, wraps the
 * result per RFC 3394 with the wrap key chosen by Global.CustomName, and writes the wrapped value
 * to tb_TransportKey under the chosen label. The unwrapped value goes into
 * Global.Keylable_TransportKey_dic. All status and error text is appended, coloured, to the
 * read-only message box.
 */
using System;
using System.Windows.Forms;
using DAL;

namespace SmartSet.Tools.GetMeterKeys
{
    public partial class Cetus02GetTransportKeyForm : Form
    {
        /// <summary>
        /// Holds the most recent XOR of the two shares. Both OK and Get TransportKey set it as soon
        /// as XOR succeeds, even if a later step fails.
        /// </summary>
        public string transportkey = "";

        public Cetus02GetTransportKeyForm()
        {
            InitializeComponent();
            // The combo is filled from the dictionary's keys; a null dictionary leaves it empty.
            // Because the combo is not a drop-down list, a label that is not listed can still be
            // typed, which sends OK down the insert path.
            if (Global.Keylable_TransportKey_dic != null)
            {
                foreach (var kv in Global.Keylable_TransportKey_dic)
                {
                    cb_exportKeyLabel.Items.Add(kv.Key);
                }
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void bt_OK_Click(object sender, EventArgs e)
        {
            // Checks use IsNullOrEmpty without trimming, so a share of only spaces passes here and
            // is left for XOR to handle.
            if (string.IsNullOrEmpty(cb_exportKeyLabel.Text))
            {
                richTextBox2.SelectionColor = System.Drawing.Color.Red;
                richTextBox2.AppendText("Please fill in KeyLabel" + "\r\n");
                return;
            }
            if (string.IsNullOrEmpty(txkeyShare1.Text))
            {
                richTextBox2.SelectionColor = System.Drawing.Color.Red;
                richTextBox2.AppendText("Please fill in key Share 1" + "\r\n");
                return;
            }
            if (string.IsNullOrEmpty(txkeyShare2.Text))
            {
                richTextBox2.SelectionColor = System.Drawing.Color.Red;
                richTextBox2.AppendText("Please fill in key Share 2" + "\r\n");
                return;
            }
            try
            {
                // The shares are passed as typed, without the whitespace stripping the fingerprint
                // buttons do.
                transportkey = Melsazo.DLMS.EncryptAlgorithm.XOR(txkeyShare1.Text, txkeyShare2.Text);
            }
            catch (Exception ex)
            {
                richTextBox2.SelectionColor = System.Drawing.Color.Red;
                richTextBox2.AppendText("Original error. Exception:" + ex + "\r\n");
                return;
            }

            string SaveTransfer_WrapKey2 = "";
            // Any CustomName other than "A", "B" or "C" passes an empty wrap key to
            // RFC3394_WrapKey.
            switch (Global.CustomName)
            {
                case "A":
                    SaveTransfer_WrapKey2 = Global.A_SaveTransfer_WrapKey2;
                    break;
                case "B":
                    SaveTransfer_WrapKey2 = Global.B_SaveTransfer_WrapKey2;
                    break;
                case "C":
                    SaveTransfer_WrapKey2 = Global.C_SaveTransfer_WrapKey2;
                    break;
                default:
                    SaveTransfer_WrapKey2 = "";
                    break;
            }

            string EncryTransportKey = Melsazo.DLMS.EncryptAlgorithm.RFC3394_WrapKey(transportkey, SaveTransfer_WrapKey2);
            // An empty result is treated as a wrap failure; the message gives the length rule the
            // key must meet.
            if (string.IsNullOrEmpty(EncryTransportKey))
            {
                richTextBox2.SelectionColor = System.Drawing.Color.Red;
                richTextBox2.AppendText("Encrypt transport key fail: transportkey's bytes lenth must greater than 16 and it's divisible by eight." + "\r\n");
                return;
            }
            AccessDB access = AccessDB.GetInstance();
            string sql = "select * from tb_TransportKey";
            System.Data.DataSet ds = access.GetDataSetBySQL(sql, "tb_TransportKey");
            System.Data.DataTable dt = new System.Data.DataTable();
            if (ds != null && ds.Tables.Count > 0)
            {
                dt = ds.Tables[0];
            }
            // Column 1 of each row is compared with the label. The first match is updated and the
            // method returns, so the insert below runs only when no row matched or the table could
            // not be read.
            foreach (System.Data.DataRow item in dt.Rows)
            {
                if (item[1].ToString() == cb_exportKeyLabel.Text)
                {
                    // Quotes in the label are doubled for the SQL literal. Exactly one affected
                    // row counts as success.
                    sql = string.Format("update tb_TransportKey set TransportKeyValue='{0}' where TransportKeyName='{1}'", EncryTransportKey, cb_exportKeyLabel.Text.Replace("'", "''"));
                    if (access.ExecuteSQL(sql) != 1)
                    {
                        richTextBox2.SelectionColor = System.Drawing.Color.Red;
                        richTextBox2.AppendText("Update tb_TransportKey fail:" + cb_exportKeyLabel.Text + "\r\n");
                        return;
                    }
                    else
                    {
                        if (Global.Keylable_TransportKey_dic != null)
                        {
                            // The dictionary keeps the unwrapped key, while the table keeps the
                            // wrapped one.
                            Global.Keylable_TransportKey_dic[cb_exportKeyLabel.Text] = transportkey;
                        }
                        richTextBox2.SelectionColor = System.Drawing.Color.Green;
                        richTextBox2.AppendText("Update Success:" + cb_exportKeyLabel.Text + "\r\n");
                        return;
                    }
                }
            }
            //包含没有找到的情况
            sql = string.Format("insert into tb_TransportKey(TransportKeyName,TransportKeyValue) values ('{0}','{1}')", cb_exportKeyLabel.Text.Replace("'", "''"), EncryTransportKey);
            if (access.ExecuteSQL(sql) != 1)
            {
                richTextBox2.SelectionColor = System.Drawing.Color.Red;
                richTextBox2.AppendText("Add to tb_TransportKey fail:" + cb_exportKeyLabel.Text + "\r\n");
                return;
            }
            else
            {
                // The null-conditional call skips the cache update when the dictionary is null.
                Global.Keylable_TransportKey_dic?.Add(cb_exportKeyLabel.Text, transportkey);
                richTextBox2.SelectionColor = System.Drawing.Color.Green;
                richTextBox2.AppendText("Save Success" + "\r\n");
            }
        }

        private void bt_GetFingerprint1_Click(object sender, EventArgs e)
        {
            richTextBox2.Refresh();
            // Trim makes a share of only whitespace count as empty.
            if (String.IsNullOrEmpty(txkeyShare1.Text.Trim()))
            {
                richTextBox2.SelectionColor = System.Drawing.Color.Red;
                richTextBox2.AppendText("Please fill in key Share 1" + "\r\n");
                return;
            }
            // Hashing the share masks it again and disables its reveal button, and nothing in this
            // form enables that button again.
            txkeyShare1.PasswordChar = '*';
            KeyShareVisible1.Enabled = false;

            string numString = txkeyShare1.Text.Trim();
            // Spaces, carriage returns, line feeds and tabs are removed so hex pasted with
            // separators or line breaks still parses.
            numString = numString.Replace(" ", "");
            numString = numString.Replace("\r", "");
            numString = numString.Replace("\n", "");
            numString = numString.Replace("\t", "");
            byte[] keyBytes;
            try
            {
                keyBytes = Melsazo.DLMS.UsefulFunction.OctetStringToByteArray(numString);
            }
            catch (Exception ex)
            {
                richTextBox2.SelectionColor = System.Drawing.Color.Red;
                richTextBox2.AppendText("Original error. Exception:" + ex + "\r\n");
                return;
            }
            Melsazo.DLMS.EncryptAlgorithm al = new Melsazo.DLMS.EncryptAlgorithm();
            // The SHA1Compute output is turned back into bytes and then written out two hex digits
            // per byte. For example, 0x0A gives "a", PadLeft makes it "0a", and ToUpper at the end
            // gives "0A".
            byte[] result = Global.OctetStringToByteArray(al.SHA1Compute(keyBytes));
            keyBytes = new byte[result.Length];
            Array.Copy(result, keyBytes, result.Length);
            System.Text.StringBuilder fingerPrint1 = new System.Text.StringBuilder();
            foreach (var bts in keyBytes)
            {
                fingerPrint1.Append((Convert.ToString(bts, 16)).PadLeft(2, '0'));
            }

            tb_Fingerprint1.Text = fingerPrint1.ToString().ToUpper();
        }

        /// <summary>
        /// Same steps as the first fingerprint, applied to share 2 and its own reveal button and
        /// output box.
        /// </summary>
        private void bt_GetFingerprint2_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txkeyShare2.Text.Trim()))
            {
                richTextBox2.SelectionColor = System.Drawing.Color.Red;
                richTextBox2.AppendText("Please fill in key Share 2" + "\r\n");
                return;
            }
            txkeyShare2.PasswordChar = '*';
            KeyShareVisible2.Enabled = false;

            string numString = txkeyShare2.Text.Trim();
            numString = numString.Replace(" ", "");
            numString = numString.Replace("\r", "");
            numString = numString.Replace("\n", "");
            numString = numString.Replace("\t", "");
            byte[] keyBytes;
            try
            {
                keyBytes = Melsazo.DLMS.UsefulFunction.OctetStringToByteArray(numString);
            }
            catch (Exception ex)
            {
                richTextBox2.SelectionColor = System.Drawing.Color.Red;
                richTextBox2.AppendText("Original error. Exception:" + ex + "\r\n");
                return;
            }
            Melsazo.DLMS.EncryptAlgorithm al = new Melsazo.DLMS.EncryptAlgorithm();
            byte[] result = Global.OctetStringToByteArray(al.SHA1Compute(keyBytes));
            keyBytes = new byte[result.Length];
            Array.Copy(result, keyBytes, result.Length);
            System.Text.StringBuilder fingerPrint2 = new System.Text.StringBuilder();
            foreach (var bts in keyBytes)
            {
                fingerPrint2.Append((Convert.ToString(bts, 16)).PadLeft(2, '0'));
            }

            tb_Fingerprint2.Text = fingerPrint2.ToString().ToUpper();
        }

        /// <summary>
        /// Both reveal buttons share this handler and are told apart by control name. A
        /// PasswordChar of '\0', from new char(), shows the text plainly, so each click flips
        /// between masked and plain.
        /// </summary>
        private void KeyShareVisible_Click(object sender, EventArgs e)
        {
            Button KeyShareVisible = sender as Button;
            if (KeyShareVisible.Name == "KeyShareVisible1")
            {
                if (txkeyShare1.PasswordChar == 0)
                {
                    txkeyShare1.PasswordChar = '*';
                }
                else
                {
                    txkeyShare1.PasswordChar = new char();
                }
            }
            else if (KeyShareVisible.Name == "KeyShareVisible2")
            {
                if (txkeyShare2.PasswordChar == 0)
                {
                    txkeyShare2.PasswordChar = '*';
                }
                else
                {
                    txkeyShare2.PasswordChar = new char();
                }
            }
        }

        private void bt_GetWarpKey_Click(object sender, EventArgs e)
        {
            // The old fingerprint is cleared first, so a failed check leaves the box empty.
            tb_GetWarpKey.Text = "";
            if (string.IsNullOrEmpty(cb_exportKeyLabel.Text))
            {
                richTextBox2.SelectionColor = System.Drawing.Color.Red;
                richTextBox2.AppendText("Please fill in KeyLabel" + "\r\n");
                return;
            }
            if (string.IsNullOrEmpty(txkeyShare1.Text))
            {
                richTextBox2.SelectionColor = System.Drawing.Color.Red;
                richTextBox2.AppendText("Please fill in key Share 1" + "\r\n");
                return;
            }
            if (string.IsNullOrEmpty(txkeyShare2.Text))
            {
                richTextBox2.SelectionColor = System.Drawing.Color.Red;
                richTextBox2.AppendText("Please fill in key Share 2" + "\r\n");
                return;
            }
            byte[] keyBytes;
            try
            {
                // XOR and the hex parse share one try, so a failure in either one reports the
                // exception and stops.
                transportkey = Melsazo.DLMS.EncryptAlgorithm.XOR(txkeyShare1.Text, txkeyShare2.Text);
                keyBytes = Melsazo.DLMS.UsefulFunction.OctetStringToByteArray(transportkey);
            }
            catch (Exception ex)
            {
                richTextBox2.SelectionColor = System.Drawing.Color.Red;
                richTextBox2.AppendText("Original error. Exception:" + ex + "\r\n");
                return;
            }
            Melsazo.DLMS.EncryptAlgorithm al = new Melsazo.DLMS.EncryptAlgorithm();
            byte[] result = Global.OctetStringToByteArray(al.SHA1Compute(keyBytes));
            keyBytes = new byte[result.Length];
            Array.Copy(result, keyBytes, result.Length);

            System.Text.StringBuilder fingerPrint5 = new System.Text.StringBuilder();
            foreach (var bts in keyBytes)
            {
                fingerPrint5.Append((Convert.ToString(bts, 16)).PadLeft(2, '0'));
            }

            tb_GetWarpKey.Text = fingerPrint5.ToString().ToUpper();
        }

        /// <summary>
        /// Moving the caret to the end after each change makes the next SelectionColor apply to
        /// newly appended text and scrolls the box to the latest message.
        /// </summary>
        private void richTextBox2_TextChanged(object sender, EventArgs e)
        {
            (sender as RichTextBox).SelectionStart = (sender as RichTextBox).Text.Length;
            (sender as RichTextBox).ScrollToCaret();
            richTextBox2.Refresh();
        }
    }
}
