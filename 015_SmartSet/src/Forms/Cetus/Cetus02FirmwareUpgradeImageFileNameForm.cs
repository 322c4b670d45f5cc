/*
 * Lets the user read and write the two firmware image file names through a
 * Cetus02FirmwareUpgradeImageFileNameClass instance and a DLMSOperator supplied by the caller.
 * Read copies the names into the text boxes. Set first requires both boxes to be non-empty and
 * copies them into the class. It then either writes them directly or, when the class reports
 * IsShowSaveToBinFile, shows a menu offering Set to Meter or Save to Bin File. Each operation is
 * wrapped in Global.Start and Global.End and reports its outcome through ShowStatusText.
 */
using System;
using System.Windows.Forms;
using BLL;

namespace SmartSet.Forms.Cetus
{
    public partial class Cetus02FirmwareUpgradeImageFileNameForm : SmartSet.Common.Forms.BasicForm
    {
        private DLMSOperator dlmsOper;
        private Cetus02FirmwareUpgradeImageFileNameClass myClass;
        /// <summary>
        /// Built in code rather than by the designer, and filled only by InitSetOption when
        /// bin-file saving is offered.
        /// </summary>
        private ContextMenuStrip cmsSetOption = new ContextMenuStrip();
        private System.Windows.Forms.ToolStripMenuItem tsSetOption_SetToMeter = new System.Windows.Forms.ToolStripMenuItem();
        private System.Windows.Forms.ToolStripMenuItem tsSetOption_SaveToBinFile = new System.Windows.Forms.ToolStripMenuItem();

        #region 窗體初始化
        public Cetus02FirmwareUpgradeImageFileNameForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// myClass must be assigned before InitSetOption runs, because that method reads its
        /// IsShowSaveToBinFile flag.
        /// </summary>
        public Cetus02FirmwareUpgradeImageFileNameForm(DLMSOperator DlmsOper, Cetus02FirmwareUpgradeImageFileNameClass _class)
        {
            InitializeComponent();
            dlmsOper = DlmsOper;
            myClass = _class;
            InitSetOption();
        }
        #endregion

        #region 讀取
        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                // Both boxes are emptied first, so a failed or throwing read leaves no stale names
                // on screen.
                this.txtNewImageFileName.Clear();
                this.txtFallbackImageFileName.Clear();
                if (myClass.Read(dlmsOper) == true)
                {
                    this.txtNewImageFileName.Text = myClass.NewImageFileName.ToString();
                    this.txtFallbackImageFileName.Text = myClass.FallbackImageFileName.ToString();
                    ShowStatusText(Const.S_Read + this.gbFirmwareUpgradeImageFileName.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Read + this.gbFirmwareUpgradeImageFileName.Text + " " + Const.S_Fail, en_state.en_error);
                }
            }
            catch (Exception myException)
            {
                // Exceptions from the meter call end here and surface only as status text; the
                // finally block still calls Global.End.
                ShowStatusText(Const.S_Read + this.gbFirmwareUpgradeImageFileName.Text + " " + Const.S_Fail + ":" + myException.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }
        #endregion

        #region 關閉窗體
        private void btn_exit_Click(object sender, EventArgs e)
        {
            // Closing is delegated to whatever handler was assigned to onDelagateClose; with no
            // handler, the button does nothing.
            if (this.onDelagateClose != null)
            {
                this.onDelagateClose();
            }
        }
        #endregion

        #region 設置
        private void btn_Set_Click(object sender, EventArgs e)
        {
            // An empty box stops the set with a warning and receives focus; the new name is
            // checked before the fallback name.
            if (this.txtNewImageFileName.Text == "")
            {
                ShowStatusText(this.labNewImageFileName.Text + " is null!", SmartSet.en_state.en_warning);
                this.txtNewImageFileName.Focus();
                return;
            }
            if (this.txtFallbackImageFileName.Text == "")
            {
                ShowStatusText(this.labFallbackImageFileName.Text + " is null!", SmartSet.en_state.en_warning);
                this.txtFallbackImageFileName.Focus();
                return;
            }
            // Values are copied into the class before either branch, so both the menu actions and
            // Set use the current text.
            myClass.NewImageFileName = this.txtNewImageFileName.Text;
            myClass.FallbackImageFileName = this.txtFallbackImageFileName.Text;

            if (myClass.IsShowSaveToBinFile)
            {
                // Shows the menu at the button's right edge, 5 pixels down; the chosen item then
                // calls Set or ReturnSetPdu.
                cmsSetOption.Show(sender as Button, (sender as Button).Size.Width, 5);
                return;
            }
            Set();
        }

        private void Set()
        {
            Global.Start(this.btn_Set, this);
            try
            {
                // Calls the class's Set with IsDoSaveToBinFile left false, so PDU-only mode is
                // off.
                if (myClass.Set(dlmsOper) == true)
                {
                    ShowStatusText(Const.S_Set + this.gbFirmwareUpgradeImageFileName.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Set + this.gbFirmwareUpgradeImageFileName.Text + " " + Const.S_Fail, en_state.en_error);
                }
            }
            catch (Exception myException)
            {
                ShowStatusText(Const.S_Set + this.gbFirmwareUpgradeImageFileName.Text + " " + Const.S_Fail + ":" + myException.Message, en_state.en_error);
            }
            finally
            {
                Global.End(this.btn_Set, this);
            }
        }
        /// <summary>
        /// Adds the two items and wires their Click handlers only when the class offers bin-file
        /// saving; otherwise the menu stays empty and btn_Set_Click never shows it.
        /// </summary>
        private void InitSetOption()
        {
            if (myClass.IsShowSaveToBinFile)
            {
                // 
                // cmsSetOption
                // 
                this.cmsSetOption.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tsSetOption_SetToMeter, this.tsSetOption_SaveToBinFile
            });
                this.cmsSetOption.Name = "cmsSetOption";
                this.cmsSetOption.Size = new System.Drawing.Size(423, 48);
                // 
                // tsSetOption_SetToMeter
                // 
                this.tsSetOption_SetToMeter.Name = "tsSetOption_SetToMeter";
                this.tsSetOption_SetToMeter.Size = new System.Drawing.Size(422, 22);
                this.tsSetOption_SetToMeter.Text = "Set to Meter";
                this.tsSetOption_SetToMeter.Click += tsSetOption_SetToMeter_Click;
                // 
                // tsSetOption_SaveToBinFile
                // 
                this.tsSetOption_SaveToBinFile.Name = "tsSetOption_SaveToBinFile";
                this.tsSetOption_SaveToBinFile.Size = new System.Drawing.Size(422, 22);
                this.tsSetOption_SaveToBinFile.Text = "Save to Bin File";
                this.tsSetOption_SaveToBinFile.Click += tsSetOption_SaveToBinFile_Click;
            }
        }
        private void tsSetOption_SetToMeter_Click(object sender, EventArgs e)
        {
            Set();
        }
        private void tsSetOption_SaveToBinFile_Click(object sender, EventArgs e)
        {
            // Does nothing when the Set button is hidden; otherwise the button is disabled and the
            // wait cursor shown until ReturnSetPdu finishes, and both are restored in finally.
            if (this.btn_Set.Visible == false) return;
            this.btn_Set.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                ReturnSetPdu();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, SmartSet.en_state.en_error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this.btn_Set.Enabled = true;
            }
        }
        private void ReturnSetPdu()
        {
            Global.Start(this.btn_Set, this);
            try
            {
                // Passing true turns on the PDU-only flag inside the class when
                // IsShowSaveToBinFile is also on, and on success refreshes the Cetus02 P2P bin
                // file.
                if (myClass.Set(dlmsOper, true) == true)
                {
                    ShowStatusText(Const.S_SaveToBinFile + this.gbFirmwareUpgradeImageFileName.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    // On failure the status text adds the operator's ErrorMessage, which the plain
                    // Set path does not show.
                    ShowStatusText(Const.S_SaveToBinFile + this.gbFirmwareUpgradeImageFileName.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception myException)
            {
                ShowStatusText(Const.S_SaveToBinFile + this.gbFirmwareUpgradeImageFileName.Text + " " + Const.S_Fail + ":" + myException.Message, en_state.en_error);
            }
            finally
            {
                Global.End(this.btn_Set, this);
            }
        }
        #endregion
    }
}
