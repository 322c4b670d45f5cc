/*
 * A WinForms panel that shows one demand register's period and number of periods and lets the user
 * read them from, or write them to, a device through a BLL.DLMSOperator. The constructor stores
 * the DemandRegisterClass and operator, then builds the child controls by hand inside a group box
 * that fills the panel. The Read and Set buttons disable themselves and show a wait cursor while
 * ReadDemandRegister or SetDemandRegister runs. Those methods send each step's result to the
 * DelegateRecvState callback and switch a pass or fail icon. Values go from the text boxes into
 * the register object before writing, and from the object back into the text boxes after reading.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SmartSet;
using SmartSet.Forms;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.ClassTemplate
{
    public class DemandRegisterPeriodPanel : Panel
    {
        private GroupBox gb_DemandRegister;
        /// <summary>
        /// ShowStatusText invokes this callback when it is non-null. Assigning the field directly
        /// skips the property setter, so the register object's own callback is left unchanged.
        /// </summary>
        public DelegateRecvState onDelegateRecState = null;
        /// <summary>
        /// The setter also copies the callback into the register object, so both report to the same
        /// receiver. It can only do so when a register was passed to the constructor.
        /// </summary>
        public DelegateRecvState DelegateRecvState
        {
            get
            {
                return onDelegateRecState;
            }
            set
            {
                onDelegateRecState = value;
                if (demandRegisterClass != null)
                {
                    demandRegisterClass.onDelegateRecState = value;
                }
            }
        }
        /// <summary>
        /// Write-only; setting it changes only which buttons are visible, through ChangeShowType.
        /// </summary>
        public EN_ShowType showType
        { 
            set
            {
                ChangeShowType(value);
            }
        }
        /// <summary>
        /// ST_All and any unlisted value show both buttons.
        /// </summary>
        protected virtual void ChangeShowType(EN_ShowType value)
        {
            switch (value)
            {
                // ST_Read leaves only Read visible, ST_View hides both so the panel only displays
                // values, and ST_Set leaves only Set visible.
                case EN_ShowType.ST_Read:
                    btn_ReadI.Visible = true;
                    btn_SetI.Visible = false;
                    break;
                case EN_ShowType.ST_View:
                    btn_ReadI.Visible = false;
                    btn_SetI.Visible = false;
                    break;
                case EN_ShowType.ST_Set:
                    btn_ReadI.Visible = false;
                    btn_SetI.Visible = true;
                    break;
                case EN_ShowType.ST_All:
                default:
                    btn_ReadI.Visible = true;
                    btn_SetI.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Passed to every read and set call on the register object. Its GetClassDLMS.ErrorMessage
        /// supplies the text appended to failure messages.
        /// </summary>
        private BLL.DLMSOperator dlmsOper;

        #region 构造
        /// <summary>
        /// The fields are assigned before InitInterface because it reads demandRegisterClass for
        /// the title's name and text. With a null register the title reads "Title" and both Read
        /// and Set do nothing.
        /// </summary>
        public DemandRegisterPeriodPanel(DemandRegisterClass DemandRegisterClass,BLL.DLMSOperator DLMSOperator)
        {
            demandRegisterClass = DemandRegisterClass;
            dlmsOper = DLMSOperator;   
            InitInterface();
        }
        private void InitInterface()
        {
            gb_DemandRegister = new GroupBox();
            lab_Title = new System.Windows.Forms.Label();
            lb_Period = new System.Windows.Forms.Label();
            tb_Period = new System.Windows.Forms.TextBox();
            lb_NumberOfPeriods = new System.Windows.Forms.Label();
            tb_NumberOfPeriods = new System.Windows.Forms.TextBox();
            btn_SetI = new System.Windows.Forms.Button();
            btn_ReadI = new System.Windows.Forms.Button();
            pb_Pass = new System.Windows.Forms.PictureBox();
            pb_Fail = new System.Windows.Forms.PictureBox();
            // The panel is 642x60 and the group box is docked to fill it, so it spans the whole
            // panel.
            this.Size = new System.Drawing.Size(642, 60);
            this.Controls.Add(gb_DemandRegister);
            
            //
            // gb_DemandRegister
            //
            gb_DemandRegister.Controls.Add(pb_Pass);
            gb_DemandRegister.Controls.Add(pb_Fail);

            gb_DemandRegister.Controls.Add(btn_ReadI);
            gb_DemandRegister.Controls.Add(btn_SetI);
            gb_DemandRegister.Controls.Add(tb_NumberOfPeriods);
            gb_DemandRegister.Controls.Add(lb_NumberOfPeriods);
            gb_DemandRegister.Controls.Add(tb_Period);
            gb_DemandRegister.Controls.Add(lb_Period);
            gb_DemandRegister.Controls.Add(lab_Title);

            gb_DemandRegister.Dock = DockStyle.Fill;
            gb_DemandRegister.Location = new System.Drawing.Point(0, 0);
            gb_DemandRegister.Name = "gb_DemandRegister";
            gb_DemandRegister.Size = new System.Drawing.Size(642, 60);
            gb_DemandRegister.TabIndex = 0;
            gb_DemandRegister.TabStop = false;


            //
            // pb_Pass
            //
            this.pb_Pass.Location = new System.Drawing.Point(5, 10);
            this.pb_Pass.Name = "pb_Pass";
            // Icons are loaded from the img folder under the application base directory when the
            // panel is built. A missing file makes the Bitmap constructor throw inside the panel's
            // constructor.
            this.pb_Pass.Image = new Bitmap(System.AppDomain.CurrentDomain.BaseDirectory + "img/pass.ico");
            this.pb_Pass.Size = new System.Drawing.Size(16, 17);
            this.pb_Pass.TabIndex = 23;
            this.pb_Pass.TabStop = false;
            this.pb_Pass.Visible = false;
            //
            // pb_Fail
            //
            this.pb_Fail.Location = new System.Drawing.Point(5, 10);
            this.pb_Fail.Name = "pb_Fail";
            this.pb_Fail.Image = new Bitmap(System.AppDomain.CurrentDomain.BaseDirectory + "img/fail.ico");
            this.pb_Fail.Size = new System.Drawing.Size(16, 17);
            this.pb_Fail.TabIndex = 23;
            this.pb_Fail.TabStop = false;
            this.pb_Fail.Visible = false;
            //
            // btn_SetI
            //
            this.btn_SetI.Location = new Point(550, 28);
            this.btn_SetI.Name = "btn_SetI";
            this.btn_SetI.Size = new System.Drawing.Size(66, 27);
            this.btn_SetI.TabIndex = 22;
            this.btn_SetI.Text = "Set";
            this.btn_SetI.UseVisualStyleBackColor = true;
            this.btn_SetI.Click += new System.EventHandler(this.btn_SetI_Click);
            //
            // btn_ReadI
            //
            this.btn_ReadI.Location = new System.Drawing.Point(480, 28);
            this.btn_ReadI.Name = "btn_ReadI";
            this.btn_ReadI.Size = new System.Drawing.Size(66, 27);
            this.btn_ReadI.TabIndex = 21;
            this.btn_ReadI.Text = "Read";
            this.btn_ReadI.UseVisualStyleBackColor = true;
            this.btn_ReadI.Click += new System.EventHandler(this.btn_ReadI_Click);
            // 
            // tb_Period
            // 
            this.tb_Period.Location = new System.Drawing.Point(90, 32);
            this.tb_Period.Name ="tb_Period";
            this.tb_Period.Size = new System.Drawing.Size(100, 22);
            this.tb_Period.TabIndex = 8;
            // 
            // lb_Period
            // 
            this.lb_Period.AutoSize = true;
            this.lb_Period.Location = new System.Drawing.Point(10, 35);
            this.lb_Period.Name = "lb_Period";
            this.lb_Period.Size = new System.Drawing.Size(50, 16);
            this.lb_Period.TabIndex = 7;
            this.lb_Period.Text = "Period(sec):";
            // 
            // tb_NumberOfPeriods
            // 
            this.tb_NumberOfPeriods.Location = new System.Drawing.Point(360, 32);
            this.tb_NumberOfPeriods.Name ="tb_NumberOfPeriods";
            this.tb_NumberOfPeriods.Size = new System.Drawing.Size(100, 22);
            this.tb_NumberOfPeriods.TabIndex = 2;
            // 
            // lb_NumberOfPeriods
            // 
            this.lb_NumberOfPeriods.AutoSize = true;
            this.lb_NumberOfPeriods.Location = new System.Drawing.Point(220, 35);
            this.lb_NumberOfPeriods.Name = "lb_NumberOfPeriods";
            this.lb_NumberOfPeriods.Size = new System.Drawing.Size(141, 16);
            this.lb_NumberOfPeriods.TabIndex = 1;
            this.lb_NumberOfPeriods.Text = "Number Of Periods:";
            // 
            // lab_Title
            // 
            this.lab_Title.AutoSize = true;
            this.lab_Title.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.lab_Title.Location = new System.Drawing.Point(23, 12);
            // Appending the OBIS value gives each register's panel a distinct label name; a null
            // register yields "lab_Title_".
            this.lab_Title.Name = "lab_Title_" + (demandRegisterClass != null ? Convert.ToString(demandRegisterClass.oBis) : string.Empty);
            this.lab_Title.Size = new System.Drawing.Size(36, 16);
            this.lab_Title.TabIndex = 0;
            if (demandRegisterClass != null)
            {
                // This title text is also embedded in every status message the panel sends.
                this.lab_Title.Text = demandRegisterClass.Name + " (" + SmartSet.Common.Common.Hex2OBISCode(demandRegisterClass.oBis) + ")";
            }
            else
            {
                this.lab_Title.Text = "Title";   
            }
        }
        /// <summary>
        /// Applies the same key filter as the period box by forwarding to its handler.
        /// </summary>
        private void tb_NumberOfPeriods_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.tb_Period_KeyPress(sender,e);
        }
        private void tb_Period_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }
        #endregion
        #region 接口
        private System.Windows.Forms.Label lab_Title;
        private System.Windows.Forms.Label lb_Period;
        private System.Windows.Forms.TextBox tb_Period;
        private System.Windows.Forms.Label lb_NumberOfPeriods;
        private System.Windows.Forms.TextBox tb_NumberOfPeriods;
        private System.Windows.Forms.Button btn_SetI;
        private System.Windows.Forms.Button btn_ReadI;
        private System.Windows.Forms.PictureBox pb_Pass;
        private System.Windows.Forms.PictureBox pb_Fail;
        private void btn_SetI_Click(object sender, EventArgs e)
        {
            Button btnSet = (sender as Button);
            btnSet.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            // Exceptions from SetDemandRegister are reported as an error status instead of
            // propagating. These include Convert.ToUInt16 failing on empty or non-numeric text, or
            // on a value above 65535. The cursor and button are restored on both paths.
            try
            {
                SetDemandRegister();
            }
            catch (Exception exp)
            {
                ShowStatusText(exp.Message, en_state.en_error);
            }
            Cursor.Current = Cursors.Default;
            btnSet.Enabled = true;
        }
        private bool SetNumberOfPeriods()
        {
            if (demandRegisterClass != null)
            {
                // The text is parsed before anything is written: "15" becomes 15, while "70000"
                // throws OverflowException, so SetNumberOfPeriods on the register is never
                // reached.
                demandRegisterClass.NumberOfPeriods = Convert.ToUInt16(this.tb_NumberOfPeriods.Text);
                return demandRegisterClass.SetNumberOfPeriods(dlmsOper);
            }
            return false;
        }
        private bool SetPeriod()
        {
            if (demandRegisterClass != null)
            {
                // The value is stored on the register object first, so it keeps the new period
                // even if the device write then fails.
                demandRegisterClass.Period = Convert.ToUInt16(this.tb_Period.Text);
                return demandRegisterClass.SetPeriod(dlmsOper);
            }
            return false;
        }

        /// <summary>
        /// Acts as the buffer between the text boxes and the device: Set copies text into its
        /// Period and NumberOfPeriods, and Read copies them back out.
        /// </summary>
        private DemandRegisterClass demandRegisterClass;

        /// <summary>
        /// The period is written first, then the number of periods. The second write runs whatever
        /// the first returned, but an exception while parsing the period stops both. Each step
        /// overwrites the icon, so the icon ends up showing only the number-of-periods result. The
        /// period outcome survives only in the status message.
        /// </summary>
        public void SetDemandRegister()
        {
            if (demandRegisterClass != null)
            {
                // Both icons are cleared before the first write, so a stale pass or fail icon is
                // not left showing while the writes run.
                SetImageStatus(en_state.en_none);
                if (SetPeriod())
                {
                    ShowStatusText(Const.S_Set + this.lab_Title.Text + " Period " + Const.S_Succ, en_state.en_normal);
                    SetImageStatus(en_state.en_normal);
                }
                else
                {
                    // The error text is read from the operator right after the failed call, so it
                    // describes that call.
                    ShowStatusText(Const.S_Set + this.lab_Title.Text + " Period " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    SetImageStatus(en_state.en_error);
                }
                if (SetNumberOfPeriods())
                {
                    ShowStatusText(Const.S_Set + this.lab_Title.Text + " Number of Periods " + Const.S_Succ, en_state.en_normal);
                    SetImageStatus(en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Set + this.lab_Title.Text + " Number of Periods " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    SetImageStatus(en_state.en_error);
                }
            }
        }
        private void btn_ReadI_Click(object sender, EventArgs e)
        {
            // The handler is attached only to btn_ReadI, so the sender is a Button here.
            Button btnRead = sender as Button;
            btnRead.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                ReadDemandRegister();
            }
            catch (Exception exp)
            {
                ShowStatusText(exp.Message, en_state.en_error);
            }
            Cursor.Current = Cursors.Default;
            btnRead.Enabled = true;
        }

        /// <summary>
        /// Both reads always run. The icon shows pass only when both succeed, for example a period
        /// read that succeeds and a count read that fails gives fail. ShowDemandRegister then runs
        /// even after a failure, so the boxes show whatever values the object holds.
        /// </summary>
        public void ReadDemandRegister()
        {
            if (demandRegisterClass != null)
            {
                SetImageStatus(en_state.en_none);
                bool readPeriodSta = demandRegisterClass.ReadPeriod(dlmsOper);
                if (!readPeriodSta)
                {
                    ShowStatusText(Const.S_Read + this.lab_Title.Text + " Period " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
                else
                {
                    ShowStatusText(Const.S_Read + this.lab_Title.Text + " Period " + Const.S_Succ, en_state.en_normal);
                }
                
                bool readPeriodsSta = demandRegisterClass.ReadNumberOfPeriods(dlmsOper);
                if (!readPeriodsSta)
                {
                    ShowStatusText(Const.S_Read + this.lab_Title.Text + " Number of Periods " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
                else
                {
                    ShowStatusText(Const.S_Read + this.lab_Title.Text + " Number of Period " + Const.S_Succ, en_state.en_normal);
                }
                // Both flags are already computed, so the non-short-circuit & gives the same
                // result as && here.
                if (readPeriodSta & readPeriodsSta)
                {
                    SetImageStatus(en_state.en_normal);
                }
                else
                {
                    SetImageStatus(en_state.en_error);
                }
                ShowDemandRegister();
            }
        }

        /// <summary>
        /// Converts both values to decimal text for the boxes; nothing happens without a register.
        /// </summary>
        private void ShowDemandRegister()
        {
            if (demandRegisterClass != null)
            {
                this.tb_Period.Text = this.demandRegisterClass.Period.ToString();
                this.tb_NumberOfPeriods.Text = this.demandRegisterClass.NumberOfPeriods.ToString();
            }
        }

        /// <summary>
        /// en_none hides both icons, en_normal shows only pass, and en_error shows only fail.
        /// </summary>
        private void SetImageStatus(en_state en_state)
        {
            this.pb_Fail.Visible = (en_state == en_state.en_error) ? true : false;
            this.pb_Pass.Visible = (en_state == en_state.en_normal) ? true : false;
        }

        private void ShowStatusText(string message, en_state state)
        {
            // Without a subscribed callback, status messages are discarded.
            if (onDelegateRecState != null) { onDelegateRecState(message, state); }
        }
        #endregion
    }

}
