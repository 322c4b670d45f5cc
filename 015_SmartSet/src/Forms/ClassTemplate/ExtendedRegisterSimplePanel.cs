/*
 * A Windows Forms panel that shows one extended register's value, unit and capture time, read over
 * the DLMS operator passed in at construction. The constructor stores the register object and
 * operator, then builds the controls and titles the box from the register's name and OBIS code.
 * Clicking Read disables the button, asks the register object to read itself, shows a pass or fail
 * icon and copies the register's fields into the text boxes. Status messages go to the
 * receive-state delegate, which the property setter also hands to the register object so both
 * report to the same listener.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using BLL;
using SmartSet.Common;

namespace SmartSet.Forms.ClassTemplate
{
    public class ExtendedRegisterSimplePanel : Panel
    {
        private ExtendedRegisterClass extendRegisterClass;
        private DLMSOperator dlmsOper;

        /// <summary>
        /// Assigning this field directly does not pass the delegate on to the register object; only
        /// the property setter below does that.
        /// </summary>
        public Common.Forms.DelegateRecvState onDelegateRecState;
        /// <summary>
        /// Setting this keeps the panel and the register object on one status callback; when the
        /// register object is null only the panel's copy is stored.
        /// </summary>
        public Common.Forms.DelegateRecvState DelegateRecvState
        {
            get { return this.onDelegateRecState; }
            set 
            { 
                onDelegateRecState = value;
                if (extendRegisterClass != null)
                {
                    extendRegisterClass.onDelegateRecState = value;
                }
            }
        }

        #region Init ui
        private GroupBox gb_ExtendedRegister;
        private Label lab_Title;
        private Label lab_Value;
        private TextBox tb_CaptureTime;
        private Label lab_CaptureTime;
        private Label lab_Unit;
        private TextBox tb_Value;
        private Button btn_ReadI;
        private PictureBox pb_Fail;
        private PictureBox pb_Pass;

        /// <summary>
        /// Write-only; the value goes to ChangeShowType, which does nothing in this class, so any
        /// effect comes from a subclass override.
        /// </summary>
        public EN_ShowType showType
        {
            set
            {
                ChangeShowType(value);
            }
        }
        /// <summary>
        /// The register object may be null: the title then stays "Title" and every read only shows
        /// the fail icon.
        /// </summary>
        public ExtendedRegisterSimplePanel(ExtendedRegisterClass exRegClass, DLMSOperator dlmsoper)
        {
            //初始化内部变量
            this.extendRegisterClass = exRegClass;
            this.dlmsOper = dlmsoper;

            /*显示界面*/
            InitInterface();
        }

        /// <summary>
        /// Creates and lays out all controls in a fixed 642 by 70 panel, then fills in the title
        /// from the register data as the last step.
        /// </summary>
        private void InitInterface()
        {
            this.gb_ExtendedRegister = new GroupBox();
            this.lab_Title = new Label();
            this.lab_Value = new Label();
            this.tb_CaptureTime = new TextBox();
            this.lab_CaptureTime = new Label();
            this.lab_Unit = new Label();
            this.tb_Value = new TextBox();
            this.btn_ReadI = new Button();
            this.pb_Fail = new PictureBox();
            this.pb_Pass = new PictureBox();

            // 
            // ExtendedRegisterSimplePanel
            // 
            this.Size = new Size(642, 70);
            // The group box is docked to fill the panel, so every other control sits inside it
            // rather than on the panel.
            this.Controls.Add(this.gb_ExtendedRegister);
            // 
            // gb_ExtendedRegister
            // 
            this.gb_ExtendedRegister.Controls.Add(this.btn_ReadI);
            this.gb_ExtendedRegister.Controls.Add(this.tb_CaptureTime);
            this.gb_ExtendedRegister.Controls.Add(this.lab_CaptureTime);
            this.gb_ExtendedRegister.Controls.Add(this.lab_Unit);
            this.gb_ExtendedRegister.Controls.Add(this.tb_Value);
            this.gb_ExtendedRegister.Controls.Add(this.lab_Value);
            this.gb_ExtendedRegister.Controls.Add(this.lab_Title);
            this.gb_ExtendedRegister.Controls.Add(this.pb_Fail);
            this.gb_ExtendedRegister.Controls.Add(this.pb_Pass);
            this.gb_ExtendedRegister.Dock = DockStyle.Fill;
            this.gb_ExtendedRegister.Location = new System.Drawing.Point(0, 0);
            this.gb_ExtendedRegister.Name = "gb_ExtendedRegister";
            this.gb_ExtendedRegister.Size = new System.Drawing.Size(642, 70);
            this.gb_ExtendedRegister.TabIndex = 0;
            this.gb_ExtendedRegister.TabStop = false;
            // 
            // btn_ReadI
            // 
            this.btn_ReadI.Location = new System.Drawing.Point(500, 34);
            this.btn_ReadI.Name = "btn_ReadI";
            this.btn_ReadI.Size = new System.Drawing.Size(82, 29);
            this.btn_ReadI.TabIndex = 6;
            this.btn_ReadI.Text = "Read";
            this.btn_ReadI.UseVisualStyleBackColor = true;
            this.btn_ReadI.Click += new System.EventHandler(this.btn_Read_Click);
            // 
            // tb_CaptureTime
            // 
            this.tb_CaptureTime.Location = new System.Drawing.Point(333, 41);
            this.tb_CaptureTime.Name = "tb_CaptureTime";
            this.tb_CaptureTime.Size = new System.Drawing.Size(158, 22);
            this.tb_CaptureTime.TabIndex = 5;
            // 
            // lab_CaptureTime
            // 
            this.lab_CaptureTime.AutoSize = true;
            this.lab_CaptureTime.Location = new System.Drawing.Point(240, 44);
            this.lab_CaptureTime.Name = "lab_CaptureTime";
            this.lab_CaptureTime.Size = new System.Drawing.Size(89, 16);
            this.lab_CaptureTime.TabIndex = 4;
            this.lab_CaptureTime.Text = "Capture Time:";
            // 
            // lab_Unit
            // 
            this.lab_Unit.AutoSize = true;
            this.lab_Unit.Location = new System.Drawing.Point(209, 44);
            this.lab_Unit.Name = "lab_Unit";
            this.lab_Unit.Size = new System.Drawing.Size(31, 16);
            this.lab_Unit.TabIndex = 3;
            this.lab_Unit.Text = "";
            // 
            // tb_Value
            // 
            this.tb_Value.Location = new System.Drawing.Point(67, 41);
            this.tb_Value.Name = "tb_Value";
            this.tb_Value.Size = new System.Drawing.Size(138, 22);
            this.tb_Value.TabIndex = 2;
            // 
            // lab_Value
            // 
            this.lab_Value.AutoSize = true;
            this.lab_Value.Location = new System.Drawing.Point(15, 44);
            this.lab_Value.Name = "lab_Value";
            this.lab_Value.Size = new System.Drawing.Size(45, 16);
            this.lab_Value.TabIndex = 1;
            this.lab_Value.Text = "Value:";
            // 
            // lab_Title
            // 
            this.lab_Title.AutoSize = true;
            this.lab_Title.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_Title.Location = new System.Drawing.Point(15, 14);
            this.lab_Title.Name = "lab_Title";
            this.lab_Title.Size = new System.Drawing.Size(36, 16);
            this.lab_Title.TabIndex = 0;
            this.lab_Title.Text = "Title";

            // 
            // pb_Fail
            // 
            this.pb_Fail.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.pb_Fail.BackColor = System.Drawing.Color.Transparent;
            // The icon is loaded from the img folder under the application base directory; if the
            // file is absent the Bitmap constructor throws and the panel cannot be built.
            this.pb_Fail.Image = new Bitmap(AppDomain.CurrentDomain.BaseDirectory + "img/fail.ico");
            this.pb_Fail.Location = new System.Drawing.Point(601, 38);
            this.pb_Fail.Name = "pb_Fail";
            this.pb_Fail.Size = new System.Drawing.Size(16, 17);
            this.pb_Fail.TabIndex = 9;
            this.pb_Fail.TabStop = false;
            this.pb_Fail.Visible = false;
            // 
            // pb_Pass
            // 
            this.pb_Pass.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.pb_Pass.BackColor = System.Drawing.Color.Transparent;
            this.pb_Pass.Image = new Bitmap(AppDomain.CurrentDomain.BaseDirectory + "img/pass.ico");
            // Pass and fail icons share the same spot; SetImageStatus keeps at most one of them
            // visible.
            this.pb_Pass.Location = new System.Drawing.Point(601, 38);
            this.pb_Pass.Name = "pb_Pass";
            this.pb_Pass.Size = new System.Drawing.Size(16, 17);
            this.pb_Pass.TabIndex = 0;
            this.pb_Pass.TabStop = false;
            this.pb_Pass.Visible = false;

            #region  data init

            if (extendRegisterClass != null)
            {
                // For a register named Energy the title reads "Energy  (" followed by the
                // converted OBIS code and ")", with two spaces before the bracket.
                lab_Title.Text = extendRegisterClass.Name + "  (" + SmartSet.Common.Common.Hex2OBISCode(extendRegisterClass.oBis) + ")";
            }

            #endregion
        }
        #endregion

        #region 读取
        /// <summary>
        /// The button is disabled for the whole read and re-enabled in finally, even if the read
        /// throws; any exception becomes an error status message instead of escaping the handler.
        /// </summary>
        private void btn_Read_Click(object sender, EventArgs e)
        {
            (sender as Button).Enabled = false;

            try
            {
                ReadExtendedRegister();
            }
            catch (Exception eb)
            {
                ShowStatusText(eb.Message, en_state.en_error);
            }
            finally
            {
                (sender as Button).Enabled = true;
            }
        }

        /// <summary>
        /// Public so other code can trigger a read without the button, but then exceptions are not
        /// caught here and reach the caller.
        /// </summary>
        public void ReadExtendedRegister()
        {
            if (this.extendRegisterClass != null)
            {
                if (this.extendRegisterClass.Read(this.dlmsOper))
                {
                    this.SetImageStatus(en_state.en_normal);
                    // Only success sends a status message; a failed read just shows the fail icon,
                    // leaving the text to whatever the register object reported itself.
                    this.ShowStatusText(Const.S_Read + " " + Const.S_Succ, en_state.en_none);
                }
                else
                {
                    this.SetImageStatus(en_state.en_error);
                }

                // The fields are copied whether or not the read succeeded, so after a failure the
                // boxes show whatever values the register object still holds.
                tb_Value.Text = this.extendRegisterClass.Value.ToString();
                lab_Unit.Text = this.extendRegisterClass.Unit;
                // Capture time goes through the shared date formatter rather than a plain
                // ToString, so its display matches the rest of the application.
                tb_CaptureTime.Text = Global.CustomDateTimeToDateTimeFormatString(this.extendRegisterClass.CaptureTime);
            }
            else
            {
                // With no register object nothing is read and the text boxes keep their previous
                // contents.
                this.SetImageStatus(en_state.en_error);
            }
        }

        //设置状态
        private void SetImageStatus(en_state en_state)
        {
            // Both flags derive from the same state: en_error shows only fail, en_normal shows
            // only pass, and en_none or any other state hides both.
            this.pb_Fail.Visible = (en_state == en_state.en_error);
            this.pb_Pass.Visible = (en_state == en_state.en_normal);
        }

        #endregion

        /// <summary>
        /// Without a registered delegate the message is silently dropped.
        /// </summary>
        private void ShowStatusText(string message, en_state state)
        {
            if (onDelegateRecState != null)
            {
                onDelegateRecState(message, state);
            }
        }
        /// <summary>
        /// Hook for subclasses to rearrange the panel when showType is set; the base panel keeps
        /// its single layout.
        /// </summary>
        protected virtual void ChangeShowType(EN_ShowType value)
        {
        }
        #region 复位
        /// <summary>
        /// Mirrors the read handler: the button is disabled during the reset and re-enabled in
        /// finally, and exceptions are turned into error status messages.
        /// </summary>
        private void btn_Reset_Click(object sender, EventArgs e)
        {
            (sender as Button).Enabled = false;
            try
            {
                ResetExtendedRegister();
            }
            catch (Exception eb)
            {
                ShowStatusText(eb.Message, en_state.en_error);
            }
            finally
            {
                (sender as Button).Enabled = true;
            }
        }

        private void ResetExtendedRegister()
        {
            // Both the register object and the operator must be present; otherwise the method does
            // nothing and reports no status at all.
            if (this.extendRegisterClass != null && this.dlmsOper != null)
            {
                // A failed reset appends the error message held by the operator's DLMS class after
                // a colon, so the user sees why the meter refused.
                if (this.extendRegisterClass.Reset(this.dlmsOper))
                    this.ShowStatusText(Const.S_Reset + " " + Const.S_Succ, en_state.en_none);
                else
                    this.ShowStatusText(Const.S_Reset + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }
        #endregion

    }
}
