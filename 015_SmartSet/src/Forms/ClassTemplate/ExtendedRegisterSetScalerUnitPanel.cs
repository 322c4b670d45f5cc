/*
 * Builds a fixed-size WinForms panel that shows one extended register (value, scaler, unit, status
 * and capture time) and lets the user read it, write its scaler and unit, or reset it. The
 * constructor stores the register object, the operator passed to every exchange and the unit list,
 * then builds the grid and hides the buttons the register turns off. Each button handler disables
 * its button, calls the register's Read, SetScalerUnit or Reset with the operator, and reports
 * through ShowStatusText to a shared callback, while SetImageStatus puts a pass or fail icon in
 * the top-left cell. Unit IDs pass through the combo box as formatted text, so InitUnitCombox,
 * FillUnitCombox and GetUnitIdFromCombox must agree on one string layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using BLL;
using DAL;
using SmartSet;
using SmartSet.Common;
using SmartSet.Common.Forms;
using System.Windows.Forms.Design;

namespace SmartSet.Forms.ClassTemplate
{

    #region ExtendedRegisterSetScalerUnitPanel

    /// <summary>
    /// Each instance is bound to one register object for its whole life; the controls are built in
    /// code by InitInterface rather than by a designer file.
    /// </summary>
    public class ExtendedRegisterSetScalerUnitPanel : Panel
    {
        #region variable

        /// <summary>
        /// The register this panel displays; its Read, SetScalerUnit and Reset calls do the actual
        /// work, and its IsShow flags decide which buttons and actions are allowed.
        /// </summary>
        private ExtendedRegisterClass extendRegisterClass;
        /// <summary>
        /// Passed unchanged into every register call; after a failed call its
        /// GetClassDLMS.ErrorMessage supplies the failure text shown to the user.
        /// </summary>
        private DLMSOperator dlmsOper;
        /// <summary>
        /// Public field behind the DelegateRecvState property; assigning it directly skips the
        /// property setter, so the register object would not receive the same callback.
        /// </summary>
        public DelegateRecvState onDelegateRecState;
        /// <summary>
        /// Source list for the unit combo box; it is read once while the interface is built, so
        /// later changes to the list are not shown.
        /// </summary>
        private List<Struct_Unit> lstUnit;

        private GroupBox gb_CommonInfo;
        private TableLayoutPanel tabPnl_CommonInfo;
        private Button btn_SetScalerUnit;
        private ComboBox cb_Unit;
        private Label lab_Unit;
        /// <summary>
        /// Public so outside code can read or fill the scaler text; the Set action parses whatever
        /// text it holds.
        /// </summary>
        public TextBox tb_Scaler;
        private Label lab_Scaler;
        private TextBox tb_Value;
        private Label lab_Value;
        private Button btn_ReadI;
        private Label lab_Title;
        /// <summary>
        /// Blank placeholder with no image, put into the icon cell when the state is neither pass
        /// nor fail.
        /// </summary>
        private PictureBox pictureBox1;
        private PictureBox pb_Pass; private PictureBox pb_Fail;
        private TextBox tb_Status;
        private Label lab_Status;
        private Button btn_Reset;
        private TextBox tb_CaptureTime;
        private Label lab_CaptureTime; 

        #endregion


   
      
        
     
        #region Public DelegateRecvState 事件

        /// <summary>
        /// Public DelegateRecvState 事件
        /// </summary>
        public DelegateRecvState DelegateRecvState
        {
            get
            {
                return onDelegateRecState;
            }
            set
            {
                // The value is also copied onto the register object so that messages raised inside
                // the register and by this panel reach the same receiver.
                this.onDelegateRecState = value;
                // The guard covers a null register; with none, only the panel keeps the callback.
                if (extendRegisterClass != null)
                {
                    extendRegisterClass.onDelegateRecState = value;
                }
            }
        }



        #endregion


        #region Construct update (data input)

        /// <summary>
        /// Construct of Panel
        /// </summary>
        public ExtendedRegisterSetScalerUnitPanel(ExtendedRegisterClass _extendRegisterClass, DLMSOperator DLMSOperator, List<Struct_Unit> _lstUnit)
        {
            // The three fields must be set before InitInterface, because InitUnitCombox loops over
            // lstUnit and the title reads extendRegisterClass; a null unit list makes the
            // constructor throw.
            extendRegisterClass = _extendRegisterClass;
            dlmsOper = DLMSOperator;
            lstUnit = _lstUnit;

            InitInterface();
            // Runs after InitInterface because it sets the visibility of buttons created there; it
            // reads extendRegisterClass without a null check, so the panel needs a register at
            // construction.
            ChangeShowType();
        }

        #endregion


        #region Method

        #region ChangeShowType

        protected virtual void ChangeShowType()
        {
            // Hiding a button only removes the UI path; ReadExtendedRegister, SetScalerUnit and
            // ResetExtendedRegister check the same flags again, so calls from code are blocked
            // too.
            this.btn_ReadI.Visible =  extendRegisterClass.IsShowRead;
            this.btn_SetScalerUnit.Visible = extendRegisterClass.IsShowSet;
            this.btn_Reset.Visible = extendRegisterClass.IsShowReset;
        }

        #endregion

        #region InitInterface

        private void InitInterface()
        {
            #region 重新初始化变量 判断另存时,避免重新添加同名的控件

            this.gb_CommonInfo = new GroupBox();
            this.tabPnl_CommonInfo = new TableLayoutPanel();
            this.pictureBox1 = new PictureBox();
            this.lab_Title = new System.Windows.Forms.Label();
            this.btn_ReadI = new System.Windows.Forms.Button();
            this.lab_Value = new System.Windows.Forms.Label();
            this.tb_Value = new System.Windows.Forms.TextBox();
            this.lab_Scaler = new System.Windows.Forms.Label();
            this.tb_Scaler = new System.Windows.Forms.TextBox();
            this.lab_Unit = new System.Windows.Forms.Label();
            this.cb_Unit = new System.Windows.Forms.ComboBox();
            this.btn_SetScalerUnit = new System.Windows.Forms.Button();
            this.pb_Pass = new PictureBox();
            this.pb_Fail = new PictureBox();
            this.btn_Reset = new System.Windows.Forms.Button();
            this.tb_CaptureTime = new System.Windows.Forms.TextBox();
            this.lab_CaptureTime = new System.Windows.Forms.Label();
            this.tb_Status = new System.Windows.Forms.TextBox();
            this.lab_Status = new System.Windows.Forms.Label();

            #endregion

            #region Construct

            // The group box fills this size at the top, and the grid fills the group box.
            this.Size = new System.Drawing.Size(639, 110);

            #region gb_CommonInfo
            /// gb_CommonInfo
            ///

            this.Controls.Add(this.gb_CommonInfo);
            this.gb_CommonInfo.Controls.Add(this.tabPnl_CommonInfo);
            this.gb_CommonInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb_CommonInfo.Location = new System.Drawing.Point(0, 0);
            this.gb_CommonInfo.Name = "gb_CommonInfo";
            this.gb_CommonInfo.Size = new System.Drawing.Size(638, 109);
            this.gb_CommonInfo.TabIndex = 0;
            this.gb_CommonInfo.TabStop = true;
            this.gb_CommonInfo.Visible = true;

            #endregion

            #region tabPnl_CommonInfo
            /// tabPnl_CommonInfo
            ///

            this.tabPnl_CommonInfo.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            // Column widths: 0 holds the 30px status icon, 1 the labels, 2 the value and status
            // boxes, 3 to 5 the scaler and capture-time cells, 6 takes all leftover width for the
            // unit combo, and 7 is the 80px button column.
            this.tabPnl_CommonInfo.ColumnCount = 8;
            this.tabPnl_CommonInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tabPnl_CommonInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tabPnl_CommonInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tabPnl_CommonInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tabPnl_CommonInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tabPnl_CommonInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tabPnl_CommonInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabPnl_CommonInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            // Grid positions are given as (column, row): row 0 is title plus Read, row 1 is value,
            // scaler, unit plus Set, and row 2 is status, capture time plus Reset; column 0 is
            // left empty for the status icon.
            this.tabPnl_CommonInfo.Controls.Add(this.btn_Reset, 7, 2);
            this.tabPnl_CommonInfo.Controls.Add(this.tb_CaptureTime, 5, 2);
            this.tabPnl_CommonInfo.Controls.Add(this.lab_CaptureTime, 3, 2);
            this.tabPnl_CommonInfo.Controls.Add(this.tb_Status, 2, 2);
            this.tabPnl_CommonInfo.Controls.Add(this.lab_Status, 1, 2);
            this.tabPnl_CommonInfo.Controls.Add(this.btn_SetScalerUnit, 7, 1);
            this.tabPnl_CommonInfo.Controls.Add(this.cb_Unit, 6, 1);
            this.tabPnl_CommonInfo.Controls.Add(this.lab_Unit, 5, 1);
            this.tabPnl_CommonInfo.Controls.Add(this.tb_Scaler, 4, 1);
            this.tabPnl_CommonInfo.Controls.Add(this.lab_Scaler, 3, 1);
            this.tabPnl_CommonInfo.Controls.Add(this.tb_Value, 2, 1);
            this.tabPnl_CommonInfo.Controls.Add(this.lab_Value, 1, 1);
            this.tabPnl_CommonInfo.Controls.Add(this.btn_ReadI, 7, 0);
            this.tabPnl_CommonInfo.Controls.Add(this.lab_Title, 1, 0);
            this.tabPnl_CommonInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPnl_CommonInfo.Location = new System.Drawing.Point(3, 18);
            this.tabPnl_CommonInfo.Name = "tabPnl_CommonInfo";
            // Three equal percent rows split the grid height into thirds, one per line of
            // controls.
            this.tabPnl_CommonInfo.RowCount = 3;
            this.tabPnl_CommonInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tabPnl_CommonInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tabPnl_CommonInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tabPnl_CommonInfo.Size = new System.Drawing.Size(632, 89);
            this.tabPnl_CommonInfo.TabIndex = 24;

            #endregion

            #region btn_Reset
            /// btn_Reset
            ///
            this.btn_Reset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Reset.Location = new System.Drawing.Point(542, 60);
            this.btn_Reset.Margin = new System.Windows.Forms.Padding(1);
            this.btn_Reset.Name = "btn_Reset";
            this.btn_Reset.Size = new System.Drawing.Size(88, 27);
            this.btn_Reset.TabIndex = 38;
            this.btn_Reset.Text = "Reset";
            this.btn_Reset.UseVisualStyleBackColor = true;
            this.btn_Reset.Click += new System.EventHandler(this.btn_Reset_Click);

            #endregion

            #region tb_CaptureTime
            /// tb_CaptureTime
            ///
            this.tabPnl_CommonInfo.SetColumnSpan(this.tb_CaptureTime, 2);
            this.tb_CaptureTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_CaptureTime.Location = new System.Drawing.Point(359, 62);
            this.tb_CaptureTime.Name = "tb_CaptureTime";
            this.tb_CaptureTime.ReadOnly = true;
            this.tb_CaptureTime.Size = new System.Drawing.Size(178, 22);
            this.tb_CaptureTime.TabIndex = 37;

            #endregion

            #region lab_CaptureTime
            /// lab_CaptureTime
            ///
            this.lab_CaptureTime.AutoSize = true;
            // Spans columns 3 and 4 so the label lines up under the scaler label and scaler box.
            this.tabPnl_CommonInfo.SetColumnSpan(this.lab_CaptureTime, 2);
            this.lab_CaptureTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab_CaptureTime.Location = new System.Drawing.Point(197, 59);
            this.lab_CaptureTime.Name = "lab_CaptureTime";
            this.lab_CaptureTime.Size = new System.Drawing.Size(155, 29);
            this.lab_CaptureTime.TabIndex = 36;
            this.lab_CaptureTime.Text = "Capture Time:";
            this.lab_CaptureTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            #endregion

            #region tb_Status
            /// tb_Status
            ///
            this.tb_Status.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_Status.Location = new System.Drawing.Point(96, 62);
            this.tb_Status.Name = "tb_Status";
            this.tb_Status.ReadOnly = true;
            this.tb_Status.Size = new System.Drawing.Size(94, 22);
            this.tb_Status.TabIndex = 35;

            #endregion

            #region lab_Status
            /// lab_Status
            ///
            this.lab_Status.AutoSize = true;
            this.lab_Status.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab_Status.Location = new System.Drawing.Point(35, 59);
            this.lab_Status.Name = "lab_Status";
            this.lab_Status.Size = new System.Drawing.Size(54, 29);
            this.lab_Status.TabIndex = 34;
            this.lab_Status.Text = "Status:";
            this.lab_Status.TextAlign = System.Drawing.ContentAlignment.MiddleRight; 

            #endregion

            #region pictureBox1
            /// pictureBox1
            /// 
            this.pictureBox1.Location = new System.Drawing.Point(4, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 17);
            this.pictureBox1.TabIndex = 24;
            this.pictureBox1.TabStop = false;

            #endregion

            #region pb_Pass
            /// pb_Pass
            /// 
            this.pb_Pass.Location = new System.Drawing.Point(4, 4);
            this.pb_Pass.Name = "pb_Pass";
            // The icon path is built from the application base directory; the Bitmap constructor
            // throws if the file is missing, which makes constructing the panel fail.
            this.pb_Pass.Image = new Bitmap(AppDomain.CurrentDomain.BaseDirectory + "img/pass.ico"); ;
            this.pb_Pass.Size = new System.Drawing.Size(16, 17);
            this.pb_Pass.TabIndex = 23;
            this.pb_Pass.TabStop = false;
            // Hidden until a read or set outcome is shown, so the icon cell starts blank.
            this.pb_Pass.Visible = false;

            #endregion

            #region pb_Fail
            /// pb_Fail
            /// 
            this.pb_Fail.Location = new System.Drawing.Point(4, 4);
            this.pb_Fail.Name = "pb_Fail";
            this.pb_Fail.Image = new Bitmap(AppDomain.CurrentDomain.BaseDirectory + "img/fail.ico");
            this.pb_Fail.Size = new System.Drawing.Size(16, 17);
            this.pb_Fail.TabIndex = 23;
            this.pb_Fail.TabStop = false;
            this.pb_Fail.Visible = false;

            #endregion

            #region btn_ReadI
            /// btn_ReadI
            ///
            this.btn_ReadI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_ReadI.Location = new System.Drawing.Point(542, 2);
            this.btn_ReadI.Margin = new System.Windows.Forms.Padding(1);
            this.btn_ReadI.Name = "btn_ReadI";
            this.btn_ReadI.Size = new System.Drawing.Size(88, 25);
            this.btn_ReadI.TabIndex = 26;
            this.btn_ReadI.Text = "Read";
            this.btn_ReadI.UseVisualStyleBackColor = true;
            this.btn_ReadI.Click += new System.EventHandler(this.btn_ReadI_Click);

            #endregion

            #region lab_Value
            /// lab_Value
            ///
            this.lab_Value.AutoSize = true;
            this.lab_Value.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab_Value.Location = new System.Drawing.Point(35, 29);
            this.lab_Value.Name = "lab_Value";
            this.lab_Value.Size = new System.Drawing.Size(54, 28);
            this.lab_Value.TabIndex = 27;
            this.lab_Value.Text = "Value:";
            this.lab_Value.TextAlign = ContentAlignment.MiddleRight;

            #endregion

            #region tb_Value
            /// tb_Value
            ///
            this.tb_Value.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_Value.Location = new System.Drawing.Point(96, 32);
            this.tb_Value.Name = "tb_Value";
            // Read-only because the value only comes from the meter read; only scaler and unit can
            // be written.
            this.tb_Value.ReadOnly = true;
            this.tb_Value.Size = new System.Drawing.Size(94, 22);
            this.tb_Value.TabIndex = 28;

            #endregion

            #region lab_Scaler
            /// lab_Scaler
            ///
            this.lab_Scaler.AutoSize = true;
            this.lab_Scaler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab_Scaler.Location = new System.Drawing.Point(197, 29);
            this.lab_Scaler.Name = "lab_Scaler";
            this.lab_Scaler.Size = new System.Drawing.Size(54, 28);
            this.lab_Scaler.TabIndex = 29;
            this.lab_Scaler.Text = "Scaler:";
            this.lab_Scaler.TextAlign = ContentAlignment.MiddleRight;

            #endregion

            #region tb_Scaler
            /// tb_Scaler
            this.tb_Scaler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_Scaler.Location = new System.Drawing.Point(258, 32);
            this.tb_Scaler.Name = "tb_Scaler";
            this.tb_Scaler.Size = new System.Drawing.Size(94, 22);
            this.tb_Scaler.TabIndex = 30;
            // The handler is named for a period field but is attached to the scaler box; it
            // filters keys so only signed-number input gets in, which keeps Convert.ToInt32 in
            // SetScalerUnit from failing on typed text.
            this.tb_Scaler.KeyPress += new KeyPressEventHandler(this.tb_Period_KeyPress);
            #endregion

            #region lab_Unit
            /// lab_Unit
            ///
            this.lab_Unit.AutoSize = true;
            this.lab_Unit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab_Unit.Location = new System.Drawing.Point(359, 29);
            this.lab_Unit.Name = "lab_Unit";
            this.lab_Unit.Size = new System.Drawing.Size(48, 28);
            this.lab_Unit.TabIndex = 31;
            this.lab_Unit.Text = "Unit:";
            this.lab_Unit.TextAlign = ContentAlignment.MiddleRight;

            #endregion

            #region cb_Unit
            this.cb_Unit.FormattingEnabled = true;
            this.cb_Unit.Location = new System.Drawing.Point(420, 32);
            this.cb_Unit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_Unit.Name = "cb_Unit";
            this.cb_Unit.Size = new System.Drawing.Size(117, 24);
            this.cb_Unit.TabIndex = 32;
            // DropDownList stops free typing, so cb_Unit.Text is always empty or one of the
            // formatted entries that GetUnitIdFromCombox can parse.
            this.cb_Unit.DropDownStyle = ComboBoxStyle.DropDownList;
            // Wider than the cell so the full name and ID text is readable when the list opens.
            this.cb_Unit.DropDownWidth = 200;

            // Filled here, after the combo is configured and while lstUnit is already set by the
            // constructor.
            InitUnitCombox();

            #endregion

            #region btn_SetScalerUnit
            /// btn_SetScalerUnit
            ///
            this.btn_SetScalerUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_SetScalerUnit.Location = new System.Drawing.Point(542, 30);
            this.btn_SetScalerUnit.Margin = new System.Windows.Forms.Padding(1);
            this.btn_SetScalerUnit.Name = "btn_SetScalerUnit";
            this.btn_SetScalerUnit.Size = new System.Drawing.Size(88, 26);
            this.btn_SetScalerUnit.TabIndex = 33;
            this.btn_SetScalerUnit.Text = "Set";
            this.btn_SetScalerUnit.UseVisualStyleBackColor = true;
            this.btn_SetScalerUnit.Click += new System.EventHandler(this.btn_SetScalerUnit_Click);

            #endregion

            #region lab_Title
            /// lab_Title
            ///
            this.lab_Title.AutoSize = true;
            // Spans columns 1 to 6 so the title takes the whole row between the icon cell and the
            // Read button.
            this.tabPnl_CommonInfo.SetColumnSpan(this.lab_Title, 6);
            this.lab_Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab_Title.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.lab_Title.Location = new System.Drawing.Point(35, 1);
            this.lab_Title.Name = "lab_Title";
            this.lab_Title.Size = new System.Drawing.Size(502, 27);
            this.lab_Title.TabIndex = 25;
            this.lab_Title.Text = "Title";
            this.lab_Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            if (extendRegisterClass != null)
            {
                // Replaces the "Title" placeholder with the register name and its oBis value
                // formatted by Hex2OBISCode, for example "Name (code)".
                this.lab_Title.Text = extendRegisterClass.Name+" ("+SmartSet.Common.Common.Hex2OBISCode( extendRegisterClass.oBis)+")"; 
            }
            #endregion

            #endregion
        }

        #endregion

        #region FillUnitCombox

        private void InitUnitCombox()
        {
            // Clearing first lets the list be rebuilt without duplicate entries.
            cb_Unit.Items.Clear();
            // Entry 0 has a blank name padded to 8 spaces and unit ID 0; it is always the first
            // item, so ID 0 can be selected even when lstUnit has no such entry.
            string unit = string.Format("{2}  UnitID:{0}(0x{1})", 0.ToString().PadRight(3), 0.ToString("X2"), "".PadRight(8));
            cb_Unit.Items.Add(unit);

            foreach (Struct_Unit item in lstUnit)
            {
                // Layout is name padded to 8, two spaces, "UnitID:", the decimal ID padded to 3,
                // then the hex ID; for UnitId 5 named "Ab" this gives "Ab          UnitID:5
                // (0x05)", and the three characters after "UnitID:" are "5  ".
                unit = string.Format("{2}  UnitID:{0}(0x{1})", item.UnitId.ToString().PadRight(3), item.UnitId.ToString("X2"), item.UnitName.PadRight(8));
                cb_Unit.Items.Add(unit);
            }
        }

        /// <summary>
        /// Selects the combo entry whose decimal ID equals unit by parsing each entry's text; if no
        /// entry matches, the current selection is left unchanged.
        /// </summary>
        private void FillUnitCombox(Int32 unit)
        {
            Int32 index = 0;

            foreach (string item in cb_Unit.Items)
            {
                // Reads the 3 characters after "UnitID:" (7 characters long) and trims the
                // padding: "5  " becomes 5, which matches the PadRight(3) used when the entries
                // were built.
                if (Convert.ToInt32(item.Substring(item.IndexOf("UnitID:")+7,3).Trim()) == unit)
                {
                    cb_Unit.SelectedIndex = index;
                    return;
                }
                index++;
            }
        }

        /// <summary>
        /// Used by SetScalerUnit to get the ID to write; with nothing selected the Text is empty
        /// and Substring throws, which the Set click handler catches and reports.
        /// </summary>
        public Int32 GetUnitIdFromCombox()
        {
            return Convert.ToInt32(cb_Unit.Text.Substring(cb_Unit.Text.IndexOf("UnitID:") + 7, 3).Trim());
        }

        #endregion

        #region tb_Period_KeyPress

        private void tb_Period_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Global.CheckSignedNumber decides which key presses are allowed through.
            Global.CheckSignedNumber(sender, e);
        }


        #endregion
    
        #region btn_ReadI_Click

        private void btn_ReadI_Click(object sender, EventArgs e)
        {
            (sender as Button).Enabled = false;
            try
            {
                this.ReadExtendedRegister();
            }
            catch (Exception ex)
            {
                // Exceptions from the read go to the status callback rather than to the caller;
                // the icon is not changed in this path.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                (sender as Button).Enabled = true;
            }
        }

        #endregion

        #region ReadExtendedRegister

        /// <summary>
        /// Public so other code can start a read without a click; it returns nothing, and the
        /// outcome is shown only through the icon and the status callback.
        /// </summary>
        public void ReadExtendedRegister()
        {
            if (extendRegisterClass != null)
            {
                if (!this.extendRegisterClass.IsShowRead)
                {
                    // A register configured without reading is skipped silently, with no status
                    // message.
                    return;
                }

                // Every field is cleared before the read so that a failed read leaves blanks
                // instead of values from an earlier read.
                tb_Value.Clear();
                // Index -1 removes the selection; if ShowResult then finds no entry for the
                // returned unit ID, the combo stays blank.
                cb_Unit.SelectedIndex = -1;
                tb_Scaler.Clear();
                tb_Status.Clear();
                tb_CaptureTime.Clear();

                if (extendRegisterClass.Read(dlmsOper))
                {
                    ShowResult();
                    SetImageStatus(en_state.en_normal);
                    // A successful read reports with en_none, unlike a successful Set, which
                    // reports with en_normal.
                    ShowStatusText(Const.S_Read + extendRegisterClass.Name + " " + Const.S_Succ, en_state.en_none);
                }
                else
                {
                    SetImageStatus(en_state.en_error);
                    ShowStatusText(Const.S_Read + extendRegisterClass.Name + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            else
            {
                // With no register there is nothing to read; only the fail icon is shown, with no
                // message.
                SetImageStatus(en_state.en_error);
            }
        }

        #endregion

        #region ShowResult

        /// <summary>
        /// Copies the values held by the register object after Read into the text boxes and combo;
        /// it reads the register's properties and does no device call of its own.
        /// </summary>
        private void ShowResult()
        {
            if (extendRegisterClass != null)
            {
                tb_Value.Text = this.extendRegisterClass.Value.ToString();

                // Status may be null, in which case the status box stays empty from the clear in
                // ReadExtendedRegister.
                if (extendRegisterClass.Status != null)
                {
                    tb_Status.Text = extendRegisterClass.Status.ToString();
                }

                // Capture time is turned into display text by the shared Global formatter.
                tb_CaptureTime.Text = Global.CustomDateTimeToDateTimeFormatString(extendRegisterClass.CaptureTime);
                tb_Scaler.Text = extendRegisterClass.Scaler.ToString();

                // Runs last, after the boxes are filled, and selects the combo entry by unit ID.
                FillUnitCombox(extendRegisterClass.UnitId);
            }
        }

        #endregion

        #region btn_SetScalerUnit_Click

        private void btn_SetScalerUnit_Click(object sender, EventArgs e)
        {
            (sender as Button).Enabled = false;
            // The wait cursor shows the synchronous write is running; finally restores it even
            // when the write throws.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                SetScalerUnit();
            }
            catch (Exception ex)
            {
                // Parse errors from an empty or bad scaler, or an empty unit selection, also end
                // up here as status messages.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                (sender as Button).Enabled = true;
            }
        }

        #endregion

        #region SetScalerUnit

        /// <summary>
        /// Returns true only when the register accepted the write; false covers no register,
        /// writing turned off, or a failed device call, and only the failed call shows an icon and
        /// message.
        /// </summary>
        public bool SetScalerUnit()
        {
            if (this.extendRegisterClass != null)
            {
                if (!this.extendRegisterClass.IsShowSet)
                {
                    return false;
                }

                // Both values come from the UI: the scaler text is parsed as Int32 and the unit ID
                // from the selected combo text, so either can throw before any device call is
                // made.
                if (extendRegisterClass.SetScalerUnit(dlmsOper, Convert.ToInt32(tb_Scaler.Text),GetUnitIdFromCombox()))
                {
                    SetImageStatus(en_state.en_normal);
                    ShowStatusText("Set " + extendRegisterClass.Name + " ScalerUnit OK.", en_state.en_normal);
                    return true;
                }
                else
                {
                    SetImageStatus(en_state.en_error);
                    ShowStatusText("Set " + extendRegisterClass.Name + " ScalerUnit failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                } 
            }
            else
            {
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Programmatic path: it loads the given scaler and unit into the controls, then runs the
        /// normal Set so that validation, icon and status reporting match a button click.
        /// </summary>
        public bool SetScalerUnit(string Scaler, int UnitID)
        {
            // Checked here too so that a disabled Set leaves the controls unchanged.
            if (!this.extendRegisterClass.IsShowSet)
            {
                return false;
            }

            this.tb_Scaler.Text = Scaler;
            // If UnitID matches no entry, the combo keeps its earlier selection and that unit is
            // the one written.
            FillUnitCombox(UnitID);

            return SetScalerUnit();
        }

        #region btn_Reset_Click

        private void btn_Reset_Click(object sender, EventArgs e)
        {
            (sender as Button).Enabled = false;
            try
            {
                this.ResetExtendedRegister();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                (sender as Button).Enabled = true;
            }
        }

        #endregion

        #region ResetExtendedRegister

        /// <summary>
        /// Both the register and the operator must be present; reset reports success or failure
        /// through the status callback only and does not change the icon.
        /// </summary>
        private void ResetExtendedRegister()
        {
            if (this.extendRegisterClass != null && this.dlmsOper!=null)
            {
                if (!this.extendRegisterClass.IsShowReset)
                {
                    return;
                }

                if (this.extendRegisterClass.Reset(this.dlmsOper))
                {
                    ShowStatusText(Const.S_Reset + extendRegisterClass.Name + " " + Const.S_Succ, en_state.en_none);
                }
                else
                {
                    ShowStatusText(Const.S_Reset + extendRegisterClass.Name + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        #endregion 

        #region SetImageStatus

        private void SetImageStatus(en_state en_state)
        {
            // The two flags are set from one state, so at most one of pass and fail is visible and
            // en_none hides both.
            pb_Fail.Visible = en_state == en_state.en_error;
            pb_Pass.Visible = en_state == en_state.en_normal;

            // The visible icon, or the blank placeholder for any other state, is placed in column
            // 0 row 0, the cell the layout leaves free for it.
            if (pb_Pass.Visible)
            {
                this.tabPnl_CommonInfo.Controls.Add(pb_Pass, 0, 0);
            }
            else
                if (pb_Fail.Visible)
                {
                    this.tabPnl_CommonInfo.Controls.Add(pb_Fail, 0, 0);
                }
                else
                {
                    this.tabPnl_CommonInfo.Controls.Add(this.pictureBox1, 0, 0);
                }
        }

        #endregion

        #region ShowStatusText

        /// <summary>
        /// ShowStatusText
        /// </summary>
        /// <param name="message"></param>
        /// <param name="state"></param>
        private void ShowStatusText(string message, en_state state)
        {
            // With no callback set, messages are dropped without error.
            if (onDelegateRecState != null)
            {
                onDelegateRecState(message, state);
            }
        }

        #endregion

        #endregion
    }

    #endregion
 
}
