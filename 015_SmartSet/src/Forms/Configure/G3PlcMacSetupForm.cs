/*
 * Windows Forms tab page that reads and writes G3 PLC MAC setup attributes on a device over DLMS,
 * one Read and one Set button per attribute. Each click handler runs its Read or Set method
 * between Global.Start and Global.End and turns any exception into an error line in the status
 * bar. A Read asks the shared G3PlcMacSetupClass model to fetch the value through the DLMSOperator
 * and, on success, copies the model property into the attribute's text box. A Set first checks
 * that the text box is not empty, converts the text into the model property, and then asks the
 * model to write it through the same operator. The model and operator come from the two-argument
 * constructor and are shared by every method; with the parameterless constructor both stay null,
 * so every read and set ends with false and nothing reaches a device.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Configure
{
    public partial class G3PlcMacSetupForm : TabPageForm
    {
        /// <summary>
        /// Model shared by every read and set on this page: a read stores the fetched value in one
        /// of its properties, and a set sends whatever the matching Fill method last put there. It
        /// is null when the parameterless constructor was used, in which case each Read and Set
        /// method returns false without calling it.
        /// </summary>
        private G3PlcMacSetupClass g3PlcMacSetupClass;
        /// <summary>
        /// Connection passed to every model call. After a failed read or set, its
        /// GetClassDLMS.ErrorMessage is appended to the status text so the user sees why the device
        /// call failed.
        /// </summary>
        private BLL.DLMSOperator dlmsOper;
        private UInt16 getNeighbourTableEnterMacShortAddress = 0;
        private List<NeighbourTable> macGetNeighbourTableEntry;
        private System.ComponentModel.IContainer components;
        private TabControl tabControl2;
        private TabPage tab_General;
        private TabPage tab_Array;
        private TabPage tab_Method;
        protected Button btn_SetMacBeaconRandomizationWindowLength;
        protected Button btn_ReadMacBeaconRandomizationWindowLength;
        private TextBox tb_MacBeaconRandomizationWindowLength;
        private Label lb_MacBeaconRandomizationWindowLength;
        private Panel panel3;
        private Label lb_MacShortAddress;
        protected Button btn_SetMacCSMAFairnessLimit;
        protected Button btn_ReadMacCSMAFairnessLimit;
        private TextBox tb_MacCSMAFairnessLimit;
        private Label lb_MacCSMAFairnessLimit;
        protected Button btn_SetMacHighPriorityWindowSize;
        protected Button btn_ReadMacHighPriorityWindowSize;
        private TextBox tb_MacHighPriorityWindowSize;
        private Label lb_MacHighPriorityWindowSize;
        protected Button btn_SetMacNeighbourTableEntryTTL;
        protected Button btn_ReadMacNeighbourTableEntryTTL;
        private TextBox tb_MacNeighbourTableEntryTTL;
        private Label lb_MacNeighbourTableEntryTTL;
        protected Button btn_SetMacMaxFrameRetries;
        protected Button btn_ReadMacMaxFrameRetries;
        private TextBox tb_MacMaxFrameRetries;
        private Label lb_MacMaxFrameRetries;
        protected Button btn_SetMacTMRTTL;
        protected Button btn_ReadMacTMRTTL;
        private TextBox tb_MacTMRTTL;
        private Label lb_MacTMRTTL;
        protected Button btn_SetMacToneMask;
        protected Button btn_ReadMacToneMask;
        private TextBox tb_MacToneMask;
        private Label lb_MacToneMask;
        protected Button btn_SetMacFrameCounter;
        protected Button btn_ReadMacFrameCounter;
        private TextBox tb_MacFrameCounter;
        private Label lb_MacFrameCounter;
        protected Button btn_SetMacPanId;
        protected Button btn_ReadMacPanId;
        private TextBox tb_MacPanId;
        private Label lb_MacPanId;
        protected Button btn_SetMacRCCoord;
        protected Button btn_ReadMacRCCoord;
        private TextBox tb_MacRCCoord;
        private Label lb_MacRCCoord;
        protected Button btn_SetMacShortAddress;
        protected Button btn_ReadMacShortAddress;
        private TextBox tb_MacShortAddress;
        protected Button btn_SetMacK;
        protected Button btn_ReadMacK;
        private TextBox tb_MacK;
        private Label lb_MacK;
        protected Button btn_SetMacA;
        protected Button btn_ReadMacA;
        private TextBox tb_MacA;
        private Label lb_MacA;
        protected Button btn_SetMacMinBE;
        protected Button btn_ReadMacMinBE;
        private TextBox tb_MacMinBE;
        private Label lb_MacMinBE;
        protected Button btn_SetMacMaxCSMABackoffs;
        protected Button btn_ReadMacMaxCSMABackoffs;
        private TextBox tb_MacMaxCSMABackoffs;
        private Label lb_MacMaxCSMABackoffs;
        protected Button btn_SetMacMaxBE;
        protected Button btn_ReadMacMaxBE;
        private TextBox tb_MacMaxBE;
        private Label lb_MacMaxBE;
        protected Button btn_ReadMacFCCLegacyMode;
        private TextBox tb_MacFCCLegacyMode;
        private Label lb_MacFCCLegacyMode;
        protected Button btn_ReadMacCenelecLegacyMode;
        private TextBox tb_MacCenelecLegacyMode;
        private Label lb_MacCenelecLegacyMode;
        protected Button btn_SetMacMinCWAttempts;
        protected Button btn_ReadMacMinCWAttempts;
        private TextBox tb_MacMinCWAttempts;
        private Label lb_MacMinCWAttempts;
        private Panel panel2;
        private GroupBox gb_MacKeyTable;
        private GroupBox gb_MacNeighbourTable;
        protected Button btn_SetKey;
        private GroupBox groupBox1;
        private Panel panel8;
        private ListView lv_NeighbourTable;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private Label lb_MacShortAddress2;
        private TextBox tb_MacShortAddress2;
        private ListView lv_MacNeighbourTable;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private Button btn_ReadMacNeighbourTable;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        private ColumnHeader columnHeader11;
        private ColumnHeader columnHeader12;
        private ColumnHeader columnHeader13;
        private ColumnHeader columnHeader14;
        private Button bt_ReadMacNeiTable;
        private ColumnHeader columnHeader15;
        private ColumnHeader columnHeader16;
        private ColumnHeader columnHeader17;
        private ColumnHeader columnHeader18;
        private ColumnHeader columnHeader19;
        private ColumnHeader columnHeader20;
        private ColumnHeader columnHeader21;
        private ColumnHeader columnHeader22;
        private Panel panel4;
        private Panel panel5;
        private ComboBox cb_MacbroadcastmaxCWenable;
        protected Button btn_SetMactransmitatten;
        protected Button btn_ReadMactransmitatten;
        private TextBox tb_Mactransmitatten;
        private Label lb_Mactransmitatten;
        protected Button btn_SetMacbroadcastmaxCWenable;
        protected Button btn_ReadMacbroadcastmaxCWenable;
        private Label lb_MacbroadcastmaxCWenable;
        private TabPage tab_PosTable;
        private GroupBox gb_MACPosTable;
        private ListView lv_MacPosTable;
        private ColumnHeader columnHeader23;
        private ColumnHeader columnHeader30;
        private ColumnHeader columnHeader33;
        private Panel panel6;
        private Button btn_SetMACPosTable;
        private Button btn_ReadMACPosTable;
        private DataGridView dgv_MacKeyTable;
        private Panel panel7;
        private DataGridViewComboBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private Panel panel9;
        /// <summary>
        /// Builds only the controls and leaves the model and connection null, so every read and set
        /// on this form ends without a device call.
        /// </summary>
        public G3PlcMacSetupForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Binds the page to a model and a connection. Both are kept in fields for the form's
        /// lifetime and used by every read and set handler below.
        /// </summary>
        public G3PlcMacSetupForm(G3PlcMacSetupClass g3PlcMacSetup, BLL.DLMSOperator dlms)
        {
            // InitializeComponent must run first, because the key-table grid configured below is
            // created there.
            InitializeComponent();
            this.g3PlcMacSetupClass = g3PlcMacSetup;
            this.dlmsOper = dlms;
            // For this one project version the key-table grid is left open, so the user may add
            // and delete as many key rows as needed.
            if (Global.ProjectVersion == "Tulip")
            {
                dgv_MacKeyTable.AllowUserToAddRows = true;
                dgv_MacKeyTable.AllowUserToDeleteRows = true;
            }
            else
            {
                // Every other version gets exactly one row. It is added first, and then adding and
                // deleting are switched off, which also drops the empty new-row line. The grid is
                // left with one fixed row that cannot be removed.
                dgv_MacKeyTable.Rows.Add();
                dgv_MacKeyTable.AllowUserToAddRows = false;
                dgv_MacKeyTable.AllowUserToDeleteRows = false;

            }
        }

        /// <summary>
        /// Pattern shared by every click handler here: Global.Start before the work and Global.End
        /// in finally, so End runs even when the read throws. The exception message goes to the
        /// status bar as an error and does not escape to the message loop.
        /// </summary>
        private void btn_ReadMacShortAddress_Click(object sender, EventArgs e)
        {
            // The cast requires the handler to be wired to a Button. Any other sender would throw
            // InvalidCastException here, before the try block, and End would then not run.
            Global.Start((Button)sender, this);
            try 
            {
                ReadMacShortAddress(); 
            }
            catch (Exception ex) 
            { 
                this.ShowStatusText(ex.Message, en_state.en_error); 
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Returns true only when the model reports a successful read, after refreshing the text
        /// box and showing a success status. On failure the box keeps its old text and the status
        /// carries the connection's error message. When no model is bound it returns false
        /// silently. The click handler ignores the return value.
        /// </summary>
        private bool ReadMacShortAddress()
        {
            if (this.g3PlcMacSetupClass != null)
            {
                if (this.g3PlcMacSetupClass.ReadMacShortAddress(dlmsOper))
                {
                    this.ShowMacShortAddress();
                    // The status line is built from the read prefix constant, the label's own
                    // caption and the success constant, so changing the label caption in the
                    // designer also changes this message.
                    this.ShowStatusText(Const.S_Read + this.lb_MacShortAddress.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    this.ShowStatusText(Const.S_Read + this.lb_MacShortAddress.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Shows the value in decimal through ToString, the same form FillMacShortAddress parses
        /// back, so a read followed by an unchanged set writes the same number.
        /// </summary>
        private void ShowMacShortAddress()
        {
            if (this.g3PlcMacSetupClass != null)
            {
                this.tb_MacShortAddress.Text = this.g3PlcMacSetupClass.MacShortAddress.ToString();
            }
        }
        /// <summary>
        /// 关闭面板
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            // The close callback is optional. The null check means the button does nothing when no
            // owner has subscribed, and does not throw.
            if (this.onDelagateClose != null)
            {
                this.onDelagateClose();
            }
        }

        private void btn_SetMacShortAddress_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                this.SetMacShortAddress(); 
            }
            catch (Exception ex) 
            { 
                this.ShowStatusText(ex.Message, en_state.en_error); 
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Order matters here. CheckMacShortAddress runs before the null test because &amp;&amp;
        /// short-circuits, so an empty box still prompts the user even when no model is bound. Fill
        /// must come before the model's set call, because the model writes whatever its property
        /// holds at that moment. A conversion exception thrown by Fill stops the method before
        /// anything is sent, and the click handler reports it.
        /// </summary>
        private bool SetMacShortAddress()
        {
            if (this.CheckMacShortAddress() && this.g3PlcMacSetupClass != null)
            {
                this.FillMacShortAddress();
                if (this.g3PlcMacSetupClass.SetMacShortAddress(dlmsOper))
                {
                    // No readback follows a successful set, so the box keeps the text as typed,
                    // including any spaces the trim removed before sending.
                    this.ShowStatusText(Const.S_Set + this.lb_MacShortAddress.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    this.ShowStatusText(Const.S_Set + this.lb_MacShortAddress.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }

        private void FillMacShortAddress()
        {
            if (this.g3PlcMacSetupClass != null)
            {
                // Convert.ToUInt16 accepts only decimal text in the range 0 to 65535. For example,
                // "  1234 " is trimmed to "1234" and stored as 1234. "70000" or "-1" throws
                // OverflowException, and "0x4D2" throws FormatException; in each case the
                // exception reaches the click handler's catch.
                this.g3PlcMacSetupClass.MacShortAddress = Convert.ToUInt16(this.tb_MacShortAddress.Text.Trim());
            }
        }

        /// <summary>
        /// Guards only against empty or whitespace-only text; range and format errors are left to
        /// Convert in the Fill step. On empty input the prompt names the label, and focus moves to
        /// the box so the value can be typed at once.
        /// </summary>
        private bool CheckMacShortAddress()
        {
            if (string.IsNullOrEmpty(this.tb_MacShortAddress.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + this.lb_MacShortAddress.Text);
                this.tb_MacShortAddress.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// RC coord uses the same chains as the short address: read then show, or check, fill and
        /// set, each on its own text box and model property.
        /// </summary>
        private void btn_ReadMacRCCoord_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                this.ReadMacRCCoord(); 
            }
            catch (Exception ex) 
            { 
                this.ShowStatusText(ex.Message, en_state.en_error); 
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private bool ReadMacRCCoord()
        {
            if (this.g3PlcMacSetupClass != null)
            {
                if (this.g3PlcMacSetupClass.ReadMacRcCoord(dlmsOper))
                {
                    this.ShowMacRCCoord();
                    this.ShowStatusText(Const.S_Read + this.lb_MacRCCoord.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    this.ShowStatusText(Const.S_Read + this.lb_MacRCCoord.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }

        private void ShowMacRCCoord()
        {
            if (this.g3PlcMacSetupClass != null)
            {
                // Shown in decimal so that FillMacRCCoord can parse the text back unchanged.
                this.tb_MacRCCoord.Text = this.g3PlcMacSetupClass.MacRcCoord.ToString();
            }
        }

        private void btn_SetMacRCCoord_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                this.SetMacRCCoord(); 
            }
            catch (Exception ex) 
            { 
                this.ShowStatusText(ex.Message, en_state.en_error); 
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Returns false with no status text when validation fails or no model is bound. A status
        /// line appears only after the model's set call has actually run.
        /// </summary>
        private bool SetMacRCCoord()
        {
            if (this.CheckMacRCCoord() && this.g3PlcMacSetupClass != null)
            {
                this.FillMacRCCoord();
                if (this.g3PlcMacSetupClass.SetMacRcCoord(dlmsOper))
                {
                    this.ShowStatusText(Const.S_Set + this.lb_MacRCCoord.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    this.ShowStatusText(Const.S_Set + this.lb_MacRCCoord.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }

        private void FillMacRCCoord()
        {
            if (this.g3PlcMacSetupClass != null)
            {
                // Same UInt16 conversion as the short address: "500" stores 500, while "65536"
                // throws OverflowException before any set is attempted.
                this.g3PlcMacSetupClass.MacRcCoord = Convert.ToUInt16(this.tb_MacRCCoord.Text.Trim());
            }
        }

        private bool CheckMacRCCoord()
        {
            if (string.IsNullOrEmpty(this.tb_MacRCCoord.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + this.lb_MacRCCoord.Text);
                this.tb_MacRCCoord.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// PAN ID handlers. The Read and Set methods they call follow the same pattern as the other
        /// attributes and are defined below them.
        /// </summary>
        private void btn_ReadMacPanId_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                this.ReadMacPanId(); 
            }
            catch (Exception ex) 
            { 
                this.ShowStatusText(ex.Message, en_state.en_error); 
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void btn_SetMacPanId_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                this.SetMacPanId(); 
            }
            catch (Exception ex) 
            { 
                this.ShowStatusText(ex.Message, en_state.en_error); 
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private bool ReadMacPanId()
        {
            if (this.g3PlcMacSetupClass != null)
            {
                if (this.g3PlcMacSetupClass.ReadMacPanId(dlmsOper))
                {
                    this.ShowReadMacPanId();
                    this.ShowStatusText(Const.S_Read + this.lb_MacPanId.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    this.ShowStatusText(Const.S_Read + this.lb_MacPanId.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Despite its name, this only displays the model's PAN ID in its box after a successful
        /// read.
        /// </summary>
        private void ShowReadMacPanId()
        {
            if (this.g3PlcMacSetupClass != null)
            {
                this.tb_MacPanId.Text = this.g3PlcMacSetupClass.MacPanId.ToString();
            }
        }

        /// <summary>
        /// CheckReadMacPanId and FillReadMacPanId, despite their names, validate and convert the
        /// text for the write.
        /// </summary>
        private bool SetMacPanId()
        {
            if (this.CheckReadMacPanId() && this.g3PlcMacSetupClass != null)
            {
                this.FillReadMacPanId();
                if (this.g3PlcMacSetupClass.SetMacPanId(dlmsOper))
                {
                    this.ShowStatusText(Const.S_Set + this.lb_MacPanId.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    this.ShowStatusText(Const.S_Set + this.lb_MacPanId.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }

        private void FillReadMacPanId()
        {
            if (this.g3PlcMacSetupClass != null)
            {
                // Decimal only: "43981" stores 43981, while hex text such as "ABCD" throws
                // FormatException, because Convert.ToUInt16(string) does not read hex.
                this.g3PlcMacSetupClass.MacPanId = Convert.ToUInt16(this.tb_MacPanId.Text.Trim());
            }
        }

        private bool CheckReadMacPanId()
        {
            if (string.IsNullOrEmpty(this.tb_MacPanId.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + this.lb_MacPanId.Text);
                this.tb_MacPanId.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Frame counter handlers. The read is done by MacFrameCounter, whose name has no Read
        /// prefix.
        /// </summary>
        private void btn_ReadMacFrameCounter_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                this.MacFrameCounter(); 
            }
            catch (Exception ex) 
            { 
                this.ShowStatusText(ex.Message, en_state.en_error); 
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void btn_SetMacFrameCounter_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                this.SetMacFrameCounter(); 
            }
            catch (Exception ex) 
            { 
                this.ShowStatusText(ex.Message, en_state.en_error); 
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Fetches the frame counter through the model and, on success, writes it into its text
        /// box; a failure leaves the box as it was.
        /// </summary>
        private bool MacFrameCounter()
        {
            if (this.g3PlcMacSetupClass != null)
            {
                if (this.g3PlcMacSetupClass.ReadMacFrameCounter(dlmsOper))
                {
                    this.ShowMacFrameCounter();
                    this.ShowStatusText(Const.S_Read + this.lb_MacFrameCounter.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    this.ShowStatusText(Const.S_Read + this.lb_MacFrameCounter.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }

        private void ShowMacFrameCounter()
        {
            if (this.g3PlcMacSetupClass != null)
            {
                // The counter is shown in decimal, which is the form FillMacFrameCounter parses
                // back as a UInt32.
                this.tb_MacFrameCounter.Text = this.g3PlcMacSetupClass.MacFrameCounter.ToString();
            }
        }

        private bool SetMacFrameCounter()
        {
            if (this.CheckMacFrameCounter() && this.g3PlcMacSetupClass != null)
            {
                this.FillMacFrameCounter();
                // The model sends the value FillMacFrameCounter has just stored, so a parse
                // failure above means this call never runs.
                if (this.g3PlcMacSetupClass.SetMacFrameCounter(dlmsOper))
                {
                    this.ShowStatusText(Const.S_Set + this.lb_MacFrameCounter.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    this.ShowStatusText(Const.S_Set + this.lb_MacFrameCounter.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }

        private void FillMacFrameCounter()
        {
            if (this.g3PlcMacSetupClass != null)
            {
                // The frame-counter text is parsed as a decimal UInt32, the same form the read
                // shows. The result must fit 0 to 4294967295, or Convert throws an
                // OverflowException. The click handler catches it and
                // shows it in the status bar, and the model keeps its previous value.
                this.g3PlcMacSetupClass.MacFrameCounter = Convert.ToUInt32(this.tb_MacFrameCounter.Text.Trim());
            }
        }

        private bool CheckMacFrameCounter()
        {
            if (string.IsNullOrEmpty(this.tb_MacFrameCounter.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + this.lb_MacFrameCounter.Text);
                this.tb_MacFrameCounter.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Read handler for the tone mask, even though its name has no Read; it runs MacToneMask.
        /// </summary>
        private void btn_MacToneMask_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try 
            { 
                this.MacToneMask();
            }
            catch (Exception ex) 
            { 
                this.ShowStatusText(ex.Message, en_state.en_error); 
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void btn_SetMacToneMask_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                this.SetMacToneMask(); 
            }
            catch (Exception ex) 
            { 
                this.ShowStatusText(ex.Message, en_state.en_error); 
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private bool MacToneMask()
        {
            if (this.g3PlcMacSetupClass != null)
            {
                if (this.g3PlcMacSetupClass.ReadMacToneMask(dlmsOper))
                {
                    this.ShowMacToneMask();
                    this.ShowStatusText(Const.S_Read + this.lb_MacToneMask.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    this.ShowStatusText(Const.S_Read + this.lb_MacToneMask.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }

        private void ShowMacToneMask()
        {
            if (this.g3PlcMacSetupClass != null)
            {
                // The model holds the tone mask as a string, so unlike the numeric attributes it
                // is shown and sent back without any parsing.
                this.tb_MacToneMask.Text = this.g3PlcMacSetupClass.MacToneMask.ToString();
            }
        }

        private bool SetMacToneMask()
        {
            if (this.CheckMacToneMask() && this.g3PlcMacSetupClass != null)
            {
                this.FillMacToneMask();
                // Sends the trimmed text FillMacToneMask just stored; any rejection shows up as a
                // failure status with the connection's error message.
                if (this.g3PlcMacSetupClass.SetMacToneMask(dlmsOper))
                {
                    this.ShowStatusText(Const.S_Set + this.lb_MacToneMask.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    this.ShowStatusText(Const.S_Set + this.lb_MacToneMask.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }

        private void FillMacToneMask()
        {
            if (this.g3PlcMacSetupClass != null)
            {
                // No conversion is done here, so no format or range exception can arise on this
                // side. Whatever trimmed text is typed becomes the model's value for the set call.
                this.g3PlcMacSetupClass.MacToneMask = this.tb_MacToneMask.Text.Trim();
            }
        }

        /// <summary>
        /// Being non-empty is the only check the tone mask gets on this page.
        /// </summary>
        private bool CheckMacToneMask()
        {
            if (string.IsNullOrEmpty(this.tb_MacToneMask.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + this.lb_MacToneMask.Text);
                this.tb_MacToneMask.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// TMR TTL handlers. The read runs MacTMRTTL and the write runs SetMacTMRTTL, both defined
        /// below.
        /// </summary>
        private void btn_ReadMacTMRTTL_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                this.MacTMRTTL(); 
            }
            catch (Exception ex) 
            { 
                this.ShowStatusText(ex.Message, en_state.en_error); 
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void btn_SetMacTMRTTL_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                this.SetMacTMRTTL(); 
            }
            catch (Exception ex) 
            { 
                this.ShowStatusText(ex.Message, en_state.en_error); 
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Same read chain as the other attributes: model read through the connection, then the
        /// text box is refreshed only on success.
        /// </summary>
        private bool MacTMRTTL()
        {
            if (this.g3PlcMacSetupClass != null)
            {
                if (this.g3PlcMacSetupClass.ReadMacTmrTtl(dlmsOper))
                {
                    this.ShowMacTMRTTL();
                    this.ShowStatusText(Const.S_Read + this.lb_MacTMRTTL.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    this.ShowStatusText(Const.S_Read + this.lb_MacTMRTTL.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }

        private void ShowMacTMRTTL()
        {
            if (this.g3PlcMacSetupClass != null)
            {
                this.tb_MacTMRTTL.Text = this.g3PlcMacSetupClass.MacTmrTtl.ToString();
            }
        }

        private bool SetMacTMRTTL()
        {
            if (this.CheckMacTMRTTL() && this.g3PlcMacSetupClass != null)
            {
                this.FillMacTMRTTL();
                // The model writes the byte that FillMacTMRTTL has just stored.
                if (this.g3PlcMacSetupClass.SetMacTmrTtl(dlmsOper))
                {
                    this.ShowStatusText(Const.S_Set + this.lb_MacTMRTTL.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    this.ShowStatusText(Const.S_Set + this.lb_MacTMRTTL.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }

        private void FillMacTMRTTL()
        {
            if (this.g3PlcMacSetupClass != null)
            {
                // Convert.ToByte limits the TTL to 0 to 255: "10" stores 10, while "256" throws
                // OverflowException and nothing is sent.
                this.g3PlcMacSetupClass.MacTmrTtl = Convert.ToByte(this.tb_MacTMRTTL.Text.Trim());
            }
        }

        private bool CheckMacTMRTTL()
        {
            if (string.IsNullOrEmpty(this.tb_MacTMRTTL.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + this.lb_MacTMRTTL.Text);
                this.tb_MacTMRTTL.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Max frame retries handlers, following the same Start, try, catch, End bracket as every
        /// other button.
        /// </summary>
        private void btn_ReadMacMaxFrameRetries_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                this.MacMaxFrameRetries(); 
            }
            catch (Exception ex) 
            { 
                this.ShowStatusText(ex.Message, en_state.en_error); 
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void btn_SetMacMaxFrameRetries_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                this.SetMacMaxFrameRetries(); 
            }
            catch (Exception ex) 
            { 
                this.ShowStatusText(ex.Message, en_state.en_error); 
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private bool MacMaxFrameRetries()
        {
            if (this.g3PlcMacSetupClass != null)
            {
                if (this.g3PlcMacSetupClass.ReadMacMaxFrameRetries(dlmsOper))
                {
                    this.ShowMacMaxFrameRetries();
                    this.ShowStatusText(Const.S_Read + this.lb_MacMaxFrameRetries.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    this.ShowStatusText(Const.S_Read + this.lb_MacMaxFrameRetries.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }

        private void ShowMacMaxFrameRetries()
        {
            if (this.g3PlcMacSetupClass != null)
            {
                this.tb_MacMaxFrameRetries.Text = this.g3PlcMacSetupClass.MacMaxFrameRetries.ToString();
            }
        }

        private bool SetMacMaxFrameRetries()
        {
            if (this.CheckMacMaxFrameRetries() && this.g3PlcMacSetupClass != null)
            {
                this.FillMacMaxFrameRetries();
                // The model writes the byte FillMacMaxFrameRetries has just stored.
                if (this.g3PlcMacSetupClass.SetMacMaxFrameRetries(dlmsOper))
                {
                    this.ShowStatusText(Const.S_Set + this.lb_MacMaxFrameRetries.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    this.ShowStatusText(Const.S_Set + this.lb_MacMaxFrameRetries.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }

        private void FillMacMaxFrameRetries()
        {
            if (this.g3PlcMacSetupClass != null)
            {
                // Same byte range as the TMR TTL: "3" stores 3, while "300" throws
                // OverflowException, which the click handler catches and shows.
                this.g3PlcMacSetupClass.MacMaxFrameRetries = Convert.ToByte(this.tb_MacMaxFrameRetries.Text.Trim());
            }
        }

        private bool CheckMacMaxFrameRetries()
        {
            if (string.IsNullOrEmpty(this.tb_MacMaxFrameRetries.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + this.lb_MacMaxFrameRetries.Text);
                this.tb_MacMaxFrameRetries.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Neighbour table entry TTL handlers. The read runs MacNeighbourTableEntryTTL below.
        /// </summary>
        private void btn_ReadMacNeighbourTableEntryTTL_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                this.MacNeighbourTableEntryTTL(); 
            }
            catch (Exception ex) 
            { 
                this.ShowStatusText(ex.Message, en_state.en_error); 
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// The set handler uses the same Start and End bracket, so any exception from the write
        /// appears in the status bar.
        /// </summary>
        private void btn_SetMacNeighbourTableEntryTTL_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                this.SetMacNeighbourTableEntryTTL(); 
            }
            catch (Exception ex) 
            { 
                this.ShowStatusText(ex.Message, en_state.en_error); 
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// As with the other reads, the text box changes only on success. After a failed read it
        /// still shows the previous value or whatever was typed.
        /// </summary>
        private bool MacNeighbourTableEntryTTL()
        {
            if (this.g3PlcMacSetupClass != null)
            {
                if (this.g3PlcMacSetupClass.ReadMacNeighbourTableEntryTtl(dlmsOper))
                {
                    this.ShowMacNeighbourTableEntryTTL();
                    this.ShowStatusText(Const.S_Read + this.lb_MacNeighbourTableEntryTTL.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    this.ShowStatusText(Const.S_Read + this.lb_MacNeighbourTableEntryTTL.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }

        private void ShowMacNeighbourTableEntryTTL()
        {
            if (this.g3PlcMacSetupClass != null)
            {
                // Shown through ToString of the model property, after the model has confirmed the
                // read.
                this.tb_MacNeighbourTableEntryTTL.Text = this.g3PlcMacSetupClass.MacNeighbourTableEntryTtl.ToString();
            }
        }
    }
}
