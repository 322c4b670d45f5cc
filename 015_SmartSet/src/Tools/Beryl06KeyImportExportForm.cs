/*
 * A WinForms tool that builds text files of meter keys, one line per meter in the form
 * "MeterNo,1=...,2=...,3=...". Three radio buttons choose the mode, and their shared
 * CheckedChanged handler enables only the file box that mode needs. btnExecute_Click clears the
 * log and runs one of three routines. Two of them gather keys, either from the database for meter
 * numbers listed in a file or from a plain key file, and then write each key through
 * EncryDecryLib's AES128Encrypt. The third reads an encrypted key file through Global and writes
 * the keys as returned. Every routine builds a list of Struct_Beryl06KeyInfo, asks for a save
 * path, and reports progress through showInformation.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BLL;

namespace SmartSet.Tools
{
    public partial class Beryl06KeyImportExportForm : Form
    {
        /// <summary>
        /// Help text that ExportEncryptKeyFromFile_Error appends to the log after a parse failure.
        /// It lists the line layout that ExportEncryptKeyFromFile accepts: the meter number first,
        /// then key-type=value fields separated by commas.
        /// </summary>
        private const string StrMeterKeyFileFormat = "Meter key txt file Format:\n" +
            "If you want to encrypt Key Type contains(Admin) - HLS Key,(Reader)-LLS Key,(Programmer) - HLS Key, Format such as:\n" +
            "0000000001,1=FEB0FEB0FEB0FEB0FEB0FEB0FEB0FEB0,2=00000001,3=FEB0FEB0FEB0FEB0FEB0FEB0FEB0FEB0\n" +
            "0000000002,1=FEB0FEB0FEB0FEB0FEB0FEB0FEB0FEB0,2=00000001,3=FEB0FEB0FEB0FEB0FEB0FEB0FEB0FEB0\n" +
            "If you only want to encrypt Key Type(Admin) - HLS Key.Format such as:\n" +
            "0000000001,1=FEB0FEB0FEB0FEB0FEB0FEB0FEB0FEB0\n" +
            "0000000002,1=FEB0FEB0FEB0FEB0FEB0FEB0FEB0FEB0\n";

        /// <summary>
        /// Appends one timestamped line to txtMemo. status picks the text colour and iType picks
        /// the background: 0 is light yellow, 1 is azure, and any other value is light gray.
        /// Callers in this form pass 0 with errors, 1 with success messages and leave the default 2
        /// for plain progress.
        /// </summary>
        private void showInformation(string msg, en_state status = en_state.en_normal, int iType = 2)
        {
            // When called from a non-UI thread, the call is re-run on the UI thread through a
            // synchronous Invoke. The return stops this thread from touching the control itself.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    showInformation(msg, status, iType);
                }));
                return;
            }
            // These two values form a cap on the log. Once it holds more than iMaxCount lines, the
            // oldest iReScrollCount lines are dropped. For example, 5001 lines become a 4901-line
            // array copied from index 100 onward.
            int iMaxCount = 5000;
            int iReScrollCount = 100;
            if (txtMemo.Lines.Length > iMaxCount)
            {
                string[] oldLines = txtMemo.Lines;
                string[] newLines = new string[oldLines.Length - iReScrollCount];
                Array.Copy(oldLines, iReScrollCount, newLines, 0, newLines.Length);
                txtMemo.Lines = newLines;//设置新的值
            }
            // The selection colours are set before AppendText so the appended text takes them.
            // en_normal is green, en_warning dark orange, en_error dark red, and any other state
            // black.
            txtMemo.SelectionColor = status == en_state.en_normal ? Color.Green : status == en_state.en_warning ? Color.DarkOrange : status == en_state.en_error ? Color.DarkRed : Color.Black;
            txtMemo.SelectionBackColor = iType == 0 ? Color.LightYellow : (iType == 1 ? Color.Azure : Color.LightGray);
            // The timestamp format is 23 characters long, so PadRight(25) adds two spaces before
            // the message and keeps messages aligned in a column.
            txtMemo.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff").PadRight(25, ' '));
            txtMemo.AppendText(msg);
            txtMemo.AppendText("\r\n");
            // Scrolls so the newest line stays visible after each append.
            txtMemo.ScrollToCaret();
        }
        public Beryl06KeyImportExportForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the chosen path in the box's text. Until a file is picked, the box holds its
        /// placeholder text, which the File.Exists check in ExportEncryptKeyFromDB rejects with an
        /// error.
        /// </summary>
        private void txMeterNoFile_DoubleClick(object sender, EventArgs e)
        {
            OpenFileDialog ofDlg = new OpenFileDialog();
            ofDlg.Filter = "txt files (*.txt)|*.txt";
            if (ofDlg.ShowDialog() == DialogResult.OK)
            {
                txMeterNoFile.Text = ofDlg.FileName;
            }
        }

        /// <summary>
        /// The same picker for the plain meter key file that ExportEncryptKeyFromFile reads.
        /// </summary>
        private void txMeterKeyFile_DoubleClick(object sender, EventArgs e)
        {
            OpenFileDialog ofDlg = new OpenFileDialog();
            ofDlg.Filter = "txt files (*.txt)|*.txt";
            if (ofDlg.ShowDialog() == DialogResult.OK)
            {
                txMeterKeyFile.Text = ofDlg.FileName;
            }
        }

        /// <summary>
        /// The same picker for the encrypted file that ViewEncryptKeyFile reads.
        /// </summary>
        private void txEncryptKeyFile_DoubleClick(object sender, EventArgs e)
        {
            OpenFileDialog ofDlg = new OpenFileDialog();
            ofDlg.Filter = "txt files (*.txt)|*.txt";
            if (ofDlg.ShowDialog() == DialogResult.OK)
            {
                txEncryptKeyFile.Text = ofDlg.FileName;
            }
        }

        /// <summary>
        /// All three radio buttons share this handler, so it runs for both the button being cleared
        /// and the one being set. It reads the current Checked states rather than the sender. Only
        /// the DB mode enables the key-type checkboxes, because only ExportEncryptKeyFromDB reads
        /// them.
        /// </summary>
        private void rbExportEncryptKeyFromDB_CheckedChanged(object sender, EventArgs e)
        {
            if (rbExportEncryptKeyFromDB.Checked)
            {
                gbKeyType.Enabled = true;
                txMeterNoFile.Enabled = true;
                txMeterKeyFile.Enabled = false;
                txEncryptKeyFile.Enabled = false;
            }
            else if (rbExportEncryptKeyFromFile.Checked)
            {
                gbKeyType.Enabled = false;
                txMeterNoFile.Enabled = false;
                txMeterKeyFile.Enabled = true;
                txEncryptKeyFile.Enabled = false;
            }
            else if (rbViewEncryptKeyFile.Checked)
            {
                gbKeyType.Enabled = false;
                txMeterNoFile.Enabled = false;
                txMeterKeyFile.Enabled = false;
                txEncryptKeyFile.Enabled = true;
            }
        }

        /// <summary>
        /// The log is cleared first, so each run shows only its own messages. If no radio button is
        /// checked, nothing runs.
        /// </summary>
        private void btnExecute_Click(object sender, EventArgs e)
        {
            txtMemo.Clear();
            if (rbExportEncryptKeyFromDB.Checked)
            {
                ExportEncryptKeyFromDB();
            }
            else if (rbExportEncryptKeyFromFile.Checked)
            {
                ExportEncryptKeyFromFile();
            }
            else if (rbViewEncryptKeyFile.Checked)
            {
                ViewEncryptKeyFile();
            }
        }

        /// <summary>
        /// Reads meter numbers from txMeterNoFile, one per line. For each meter it looks up every
        /// key type that is ticked in gbKeyType, keeps meters for which at least one key was found,
        /// and saves the keys encrypted.
        /// </summary>
        private void ExportEncryptKeyFromDB()
        {
            if (!File.Exists(txMeterNoFile.Text))
            {
                showInformation(txMeterNoFile.Text + " is not exists.", en_state.en_error, 0);
                return;
            }
            List<Struct_Beryl06KeyInfo> listKeyInfo = new List<Struct_Beryl06KeyInfo>();
            try
            {
                showInformation("Start import MeterNo from file......");
                // Reading stops at the end of the file or at the first empty line. Any lines after
                // a blank line are ignored.
                using (StreamReader sr = new StreamReader(txMeterNoFile.Text))
                {
                    DBObjectLists BLL = DBObjectLists.GetInstance();
                    while (true)
                    {
                        try
                        {
                            string sLine = sr.ReadLine();
                            if (string.IsNullOrEmpty(sLine)) break;
                            // Commas at both ends are trimmed, full-width commas become ASCII
                            // commas, and all tabs and spaces are removed. For example, "
                            // 0000000001\t" becomes "0000000001".
                            string sMeterNo = sLine.Trim(',').Replace("，", ",").Replace("\t", "").Replace(" ", "");
                            string sKeyString = "";
                            Struct_Beryl06KeyInfo keyInfo = new Struct_Beryl06KeyInfo();
                            keyInfo.MeterNo = sMeterNo;
                            // The third argument is the client address string from the checkbox
                            // labels: "1" for Admin HLS, "2" for Reader LLS and "3" for Programmer
                            // HLS. A failed lookup is logged, but the meter is still kept if
                            // another key type succeeds.
                            if (ckHlsKey_Admin.Checked)
                            {
                                if (BLL.GetMeterHlsUnicastKey(sMeterNo, out sKeyString, "1"))
                                {
                                    keyInfo.Admin_1_HlsKey = sKeyString;
                                }
                                else
                                {
                                    showInformation("MeterNo:" + sMeterNo + ",Get (Admin)-HLS Key from DB failed.", en_state.en_error, 0);
                                }
                            }
                            if (ckLlsKey_Reader.Checked)
                            {
                                if (BLL.GetMeterLowKey(sMeterNo, out sKeyString, "2"))
                                {
                                    keyInfo.Reader_2_LlsKey = sKeyString;
                                }
                                else
                                {
                                    showInformation("MeterNo:" + sMeterNo + ",Get (Reader)-LLS Key from DB failed.", en_state.en_error, 0);
                                }
                            }
                            if (ckHlsKey_Programmer.Checked)
                            {
                                if (BLL.GetMeterHlsUnicastKey(sMeterNo, out sKeyString, "3"))
                                {
                                    keyInfo.Programmer_3_HlsKey = sKeyString;
                                }
                                else
                                {
                                    showInformation("MeterNo:" + sMeterNo + ",Get (Programmer)-HLS Key from DB failed.", en_state.en_error, 0);
                                }
                            }
                            // Meters for which no key was found are dropped without a further
                            // message, beyond the per-key errors logged above.
                            if (string.IsNullOrEmpty(keyInfo.Admin_1_HlsKey) && string.IsNullOrEmpty(keyInfo.Reader_2_LlsKey) && string.IsNullOrEmpty(keyInfo.Programmer_3_HlsKey))
                            {
                                continue;
                            }
                            listKeyInfo.Add(keyInfo);
                        }
                        catch (Exception ex)
                        {
                            showInformation("Exception:" + ex.ToString(), en_state.en_error, 0);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                showInformation("Exception:" + ex.ToString(), en_state.en_error, 0);
                return;
            }
            // The list is never null here, so only the empty case applies. This happens when the
            // file had no usable lines or when every lookup failed.
            if (listKeyInfo == null || listKeyInfo.Count == 0)
            {
                showInformation("Get key from DB by meter no is null.", en_state.en_error, 0);
                return;
            }
            // The default file name carries the current time. The dialog opens in the
            // application's startup folder.
            SaveFileDialog sfDlg = new SaveFileDialog();
            sfDlg.FileName = "MeterEncryptKey(" + DateTime.Now.ToString("yyyy-MM-dd HHmmss") + ").txt";
            sfDlg.DefaultExt = ".txt";
            sfDlg.Filter = "TXT files (*.txt)|*.txt";
            sfDlg.InitialDirectory = Application.StartupPath;
            if (sfDlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // FileMode.Create truncates any existing file at the chosen path.
                    FileStream fs = new FileStream(sfDlg.FileName, FileMode.Create);
                    StreamWriter sw = new StreamWriter(fs);
                    string sValue = string.Empty;
                    foreach (Struct_Beryl06KeyInfo infoNew in listKeyInfo)
                    {
                        // Each present key is written as "type=" followed by its AES128Encrypt
                        // output, and each field ends with a comma. Trim(',') then removes the
                        // trailing comma. For example, a meter with only an Admin key is written
                        // as "0000000001,1=<encrypted>".
                        sValue = infoNew.MeterNo + ",";
                        if (!string.IsNullOrEmpty(infoNew.Admin_1_HlsKey))
                        {
                            sValue += "1=" + EncryDecryLib.EncryDecry.AES128Encrypt(infoNew.Admin_1_HlsKey) + ",";
                        }
                        if (!string.IsNullOrEmpty(infoNew.Reader_2_LlsKey))
                        {
                            sValue += "2=" + EncryDecryLib.EncryDecry.AES128Encrypt(infoNew.Reader_2_LlsKey) + ",";
                        }
                        if (!string.IsNullOrEmpty(infoNew.Programmer_3_HlsKey))
                        {
                            sValue += "3=" + EncryDecryLib.EncryDecry.AES128Encrypt(infoNew.Programmer_3_HlsKey) + ",";
                        }
                        sValue = sValue.Trim(',');
                        sw.Write(sValue + Environment.NewLine);
                    }
                    sw.Flush();
                    sw.Close(); fs.Close();
                }
                catch (Exception ex)
                {
                    showInformation("Exception:" + ex.ToString(), en_state.en_error, 0);
                    return;
                }
            }
            // This message is logged even when the save dialog is cancelled, because it sits
            // outside the OK branch.
            showInformation("Encrypt Key Success. Save file path:" + sfDlg.FileName, en_state.en_normal, 1);
        }

        /// <summary>
        /// Parses a plain key file of "MeterNo,type=value,..." lines, checks each key's length, and
        /// saves the keys encrypted. The first malformed line aborts the whole run, and no file is
        /// written.
        /// </summary>
        private void ExportEncryptKeyFromFile()
        {
            if (!File.Exists(txMeterKeyFile.Text))
            {
                showInformation(txMeterKeyFile.Text + " is not exists.", en_state.en_error, 0);
                return;
            }
            List<Struct_Beryl06KeyInfo> listKeyInfo = new List<Struct_Beryl06KeyInfo>();
            try
            {
                showInformation("Start import meter key from file......");
                using (StreamReader sr = new StreamReader(txMeterKeyFile.Text))
                {
                    int iLine = 0;
                    while (true)
                    {
                        try
                        {
                            // The counter goes up before the read, so line numbers in error
                            // messages start at 1.
                            iLine++;
                            string sLine = sr.ReadLine();
                            if (string.IsNullOrEmpty(sLine)) break;
                            //0000000001,1=FEB0FEB0FEB0FEB0FEB0FEB0FEB0FEB0,2=00000001,3=FEB0FEB0FEB0FEB0FEB0FEB0FEB0FEB0
                            string[] sArr = sLine.Trim(',').Replace("，", ",").Replace("\t", "").Replace(" ", "").Split(new char[] { ',' });
                            // A line needs the meter number and at least one key field. A bare
                            // meter number falls to the else branch and aborts the run.
                            if (sArr.Length >= 2)
                            {
                                Struct_Beryl06KeyInfo keyInfo = new Struct_Beryl06KeyInfo();
                                keyInfo.MeterNo = sArr[0];
                                for (int i = 1; i < sArr.Length; i++)
                                {
                                    // An empty field, such as one left by ",,", has no '=' and is
                                    // rejected here.
                                    if (!sArr[i].Contains("="))
                                    {
                                        ExportEncryptKeyFromFile_Error("Error Line" + iLine.ToString() + " (" + sLine + ") ErrMsg:KeyType(1\\2\\3)=KeyValue,not contains =");
                                        return;
                                    }
                                    else if (sArr[i].Substring(0, 1) == "1")
                                    {
                                        string[] sKeyInfo = sArr[i].Split(new char[] { '=' });
                                        if (sKeyInfo.Length == 2 && sKeyInfo[1].Trim().Length == 32)
                                        {
                                            keyInfo.Admin_1_HlsKey = sKeyInfo[1].Trim();
                                        }
                                        else
                                        {
                                            ExportEncryptKeyFromFile_Error("Error Line" + iLine.ToString() + " (" + sLine + ") ErrMsg:1=KeyValue,Length of KeyValue is not 32");
                                            return;
                                        }
                                    }
                                    else if (sArr[i].Substring(0, 1) == "2")
                                    {
                                        // A Reader key needs exactly 8 characters. For example,
                                        // "2=00000001" passes.
                                        string[] sKeyInfo = sArr[i].Split(new char[] { '=' });
                                        if (sKeyInfo.Length == 2 && sKeyInfo[1].Trim().Length == 8)
                                        {
                                            keyInfo.Reader_2_LlsKey = sKeyInfo[1].Trim();
                                        }
                                        else
                                        {
                                            ExportEncryptKeyFromFile_Error("Error Line" + iLine.ToString() + " (" + sLine + ") ErrMsg:2=KeyValue,Length of KeyValue is not 8");
                                            return;
                                        }
                                    }
                                    else if (sArr[i].Substring(0, 1) == "3")
                                    {
                                        // A Programmer key needs 32 characters, the same as type
                                        // 1. If a type appears twice on one line, the later value
                                        // overwrites the earlier one.
                                        string[] sKeyInfo = sArr[i].Split(new char[] { '=' });
                                        if (sKeyInfo.Length == 2 && sKeyInfo[1].Trim().Length == 32)
                                        {
                                            keyInfo.Programmer_3_HlsKey = sKeyInfo[1].Trim();
                                        }
                                        else
                                        {
                                            ExportEncryptKeyFromFile_Error("Error Line" + iLine.ToString() + " (" + sLine + ") ErrMsg:3=KeyValue,Length of KeyValue is not 32");
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        ExportEncryptKeyFromFile_Error("Error Line" + iLine.ToString() + " (" + sLine + ") ErrMsg:KeyType(1\\2\\3)=KeyValue,not contains = and not start with 1,2,3");
                                        return;
                                    }
                                }
                                // The meter is added only after every field on its line has passed
                                // its checks.
                                listKeyInfo.Add(keyInfo);
                            }
                            else
                            {
                                ExportEncryptKeyFromFile_Error("Error Line" + iLine.ToString() + " (" + sLine + ")");
                                return;
                            }
                        }
                        catch (Exception ex)
                        {
                            showInformation("Exception:" + ex.ToString(), en_state.en_error, 0);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                showInformation("Exception:" + ex.ToString(), en_state.en_error, 0);
                return;
            }
            // Reached with an empty list only when the first line read was blank or the end of the
            // file.
            if (listKeyInfo == null || listKeyInfo.Count == 0)
            {
                showInformation("Import meter key is null.", en_state.en_error, 0);
                return;
            }
            SaveFileDialog sfDlg = new SaveFileDialog();
            sfDlg.FileName = "MeterEncryptKey(" + DateTime.Now.ToString("yyyy-MM-dd HHmmss") + ").txt";
            sfDlg.DefaultExt = ".txt";
            sfDlg.Filter = "TXT files (*.txt)|*.txt";
            sfDlg.InitialDirectory = Application.StartupPath;
            if (sfDlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The output layout and encryption are the same as in ExportEncryptKeyFromDB,
                    // so both modes produce files in one format.
                    FileStream fs = new FileStream(sfDlg.FileName, FileMode.Create);
                    StreamWriter sw = new StreamWriter(fs);
                    string sValue = string.Empty;
                    foreach (Struct_Beryl06KeyInfo infoNew in listKeyInfo)
                    {
                        sValue = infoNew.MeterNo + ",";
                        if (!string.IsNullOrEmpty(infoNew.Admin_1_HlsKey))
                        {
                            sValue += "1=" + EncryDecryLib.EncryDecry.AES128Encrypt(infoNew.Admin_1_HlsKey) + ",";
                        }
                        if (!string.IsNullOrEmpty(infoNew.Reader_2_LlsKey))
                        {
                            sValue += "2=" + EncryDecryLib.EncryDecry.AES128Encrypt(infoNew.Reader_2_LlsKey) + ",";
                        }
                        if (!string.IsNullOrEmpty(infoNew.Programmer_3_HlsKey))
                        {
                            sValue += "3=" + EncryDecryLib.EncryDecry.AES128Encrypt(infoNew.Programmer_3_HlsKey) + ",";
                        }
                        sValue = sValue.Trim(',');
                        sw.Write(sValue + Environment.NewLine);
                    }
                    sw.Flush();
                    sw.Close(); fs.Close();
                }
                catch (Exception ex)
                {
                    showInformation("Exception:" + ex.ToString(), en_state.en_error, 0);
                    return;
                }
            }
            showInformation("Encrypt Key Success. Save file path:" + sfDlg.FileName, en_state.en_normal, 1);
        }

        /// <summary>
        /// Logs the error line and then the expected-format help text in the default style. This
        /// lets the user see both the faulty line and the layout it should have.
        /// </summary>
        private void ExportEncryptKeyFromFile_Error(string msg)
        {
            showInformation(msg, en_state.en_error, 0);
            showInformation(StrMeterKeyFileFormat);
        }

        /// <summary>
        /// Turns an encrypted key file back into a readable key file.
        /// Global.GetBeryl06KeyInfoListFromEncryptFile does the parsing, and the values it returns
        /// are written without AES128Encrypt. The saved file is opened when done.
        /// </summary>
        private void ViewEncryptKeyFile()
        {
            if (!File.Exists(txEncryptKeyFile.Text))
            {
                showInformation(txEncryptKeyFile.Text + " is not exists.", en_state.en_error, 0);
                return;
            }
            showInformation("Start import meter encrypt key from file......");
            // A null or empty result is treated as nothing to show, and the run stops before the
            // save dialog.
            List<Struct_Beryl06KeyInfo> listKeyInfo = Global.GetBeryl06KeyInfoListFromEncryptFile(txEncryptKeyFile.Text);
            if (listKeyInfo == null || listKeyInfo.Count == 0)
            {
                showInformation("Import meter key is null.", en_state.en_error, 0);
                return;
            }
            SaveFileDialog sfDlg = new SaveFileDialog();
            // The default name uses the "MeterKey" prefix, which tells the output apart from the
            // "MeterEncryptKey" files made by the two export modes.
            sfDlg.FileName = "MeterKey(" + DateTime.Now.ToString("yyyy-MM-dd HHmmss") + ").txt";
            sfDlg.DefaultExt = ".txt";
            sfDlg.Filter = "TXT files (*.txt)|*.txt";
            sfDlg.InitialDirectory = Application.StartupPath;
            if (sfDlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    FileStream fs = new FileStream(sfDlg.FileName, FileMode.Create);
                    StreamWriter sw = new StreamWriter(fs);
                    string sValue = string.Empty;
                    foreach (Struct_Beryl06KeyInfo infoNew in listKeyInfo)
                    {
                        sValue = infoNew.MeterNo + ",";
                        if (!string.IsNullOrEmpty(infoNew.Admin_1_HlsKey))
                        {
                            sValue += "1=" + infoNew.Admin_1_HlsKey + ",";
                        }
                        if (!string.IsNullOrEmpty(infoNew.Reader_2_LlsKey))
                        {
                            sValue += "2=" + infoNew.Reader_2_LlsKey + ",";
                        }
                        if (!string.IsNullOrEmpty(infoNew.Programmer_3_HlsKey))
                        {
                            sValue += "3=" + infoNew.Programmer_3_HlsKey + ",";
                        }
                        // This builds the same "MeterNo,1=...,2=...,3=..." layout as the export
                        // modes, with the trailing comma trimmed.
                        sValue = sValue.Trim(',');
                        sw.Write(sValue + Environment.NewLine);
                    }
                    sw.Flush();
                    sw.Close(); fs.Close();
                }
                catch (Exception ex)
                {
                    showInformation("Exception:" + ex.ToString(), en_state.en_error, 0);
                    return;
                }
                // Unlike the export modes, success is logged only inside the OK branch. The file
                // is opened only after it has been fully written and closed.
                showInformation("Decrypt Key Success. Save file path:" + sfDlg.FileName, en_state.en_normal, 1);
                // Process.Start with a file path opens the file in the program the shell
                // associates with .txt files.
                System.Diagnostics.Process.Start(sfDlg.FileName);
            }
        }
        #region 退出
        /// <summary>
        /// When this form is shown with ShowDialog, setting DialogResult closes it and returns
        /// Cancel to the caller.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion
    }
}
