/*
 * Shows one demand register in a fixed-size panel and reads it from the meter on request. The
 * constructor stores the register object and the DLMS operator, then builds every control in code
 * and titles the group with the register's name and OBIS code. Pressing Read calls
 * ReadDemandRegister. That asks the register object to read itself through the operator, shows a
 * pass or fail icon from the boolean result, and copies the register's values, unit and times into
 * the text boxes. Exceptions on the click path go as status text to a caller-supplied callback,
 * which the panel can share with the register object.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Melsazo.DLMS;
using BLL;
using SmartSet.Common;

namespace SmartSet.Forms.ClassTemplate
{
    public class DemandRegisterSimplePanel : Panel
    {
        #region Member
        /// <summary>
        /// Source of every displayed value and the object whose Read call talks to the meter. It
        /// may be null; then the title keeps its placeholder text and reading does nothing.
        /// </summary>
        DemandRegisterClass demandRegisterClass = null;
        /// <summary>
        /// Passed unchanged to the register's Read call; the panel uses it nowhere else.
        /// </summary>
        DLMSOperator dlmsOper = null;
        /// <summary>
        /// Public field behind DelegateRecvState. Assigning it directly updates only the panel's
        /// copy, whereas the property also updates the register object.
        /// </summary>
        public Common.Forms.DelegateRecvState onDelegateRecState = null;
        #endregion

        #region Controls
        private System.Windows.Forms.GroupBox gb_DemandRegister;
        private System.Windows.Forms.Label lab_Title;
        private System.Windows.Forms.Label lab_CurrentAverageValue;
        private System.Windows.Forms.TextBox tb_CurrentAverageValue;
        private System.Windows.Forms.Label lab_Unit2;
        private System.Windows.Forms.TextBox tb_LastAverageValue;
        private System.Windows.Forms.Label lab_LastAverageValue;
        private System.Windows.Forms.Label lab_Unit1;
        private System.Windows.Forms.TextBox tb_StartTimeCurrent;
        private System.Windows.Forms.Label lab_StartTimeCurrent;
        private System.Windows.Forms.TextBox tb_CaptureTime;
        private System.Windows.Forms.Label lab_CaptureTime;
        private System.Windows.Forms.Button btn_ReadI;
        private System.Windows.Forms.PictureBox pb_Pass;
        private System.Windows.Forms.PictureBox pb_Fail;
        #endregion

        #region Property
        /// <summary>
        /// Setting this puts the panel and the register object on the same status callback; if the
        /// register is null, only the panel's copy is stored.
        /// </summary>
        public Common.Forms.DelegateRecvState DelegateRecvState
        {
            get { return onDelegateRecState; }
            set
            {
                onDelegateRecState = value;
                if (demandRegisterClass != null)
                {
                    demandRegisterClass.onDelegateRecState = value;
                }
            }
        }
        #endregion

        #region Constructor and Destructor
        /// <summary>
        /// The fields must be assigned before InitInterface runs, because InitInterface reads the
        /// register to build the title.
        /// </summary>
        public DemandRegisterSimplePanel(DemandRegisterClass DemandRegisterClass, DLMSOperator DLMSOperator)
        {
            demandRegisterClass = DemandRegisterClass;
            dlmsOper = DLMSOperator;
            InitInterface();
        }
        #endregion

        #region Event Handling
        /// <summary>
        /// Runs the read synchronously on the UI thread, so the button stays disabled and the wait
        /// cursor shows until the read returns or throws.
        /// </summary>
        private void btn_ReadI_Click(object sender, EventArgs e)
        {
            (sender as Button).Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                ReadDemandRegister();
            }
            catch (Exception ex)
            {
                // Errors reach the user only through the status callback. With no callback set,
                // the message is dropped and the icons keep whatever state they had before.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                // Restoring the cursor and the button in finally means a failed read does not
                // leave the panel locked.
                Cursor.Current = Cursors.Default;
                (sender as Button).Enabled = true;
            }
        }
        #endregion

        #region Private Method
        /// <summary>
        /// Creates and lays out every control in code. It runs once from the constructor; calling
        /// it again would add a second group box beside the first.
        /// </summary>
        private void InitInterface()
        {
            #region Create Controls
            gb_DemandRegister = new System.Windows.Forms.GroupBox();
            lab_Title = new System.Windows.Forms.Label();
            lab_CurrentAverageValue = new System.Windows.Forms.Label();
            tb_CurrentAverageValue = new System.Windows.Forms.TextBox();
            lab_Unit2 = new System.Windows.Forms.Label();
            tb_LastAverageValue = new System.Windows.Forms.TextBox();
            lab_LastAverageValue = new System.Windows.Forms.Label();
            lab_Unit1 = new System.Windows.Forms.Label();
            tb_StartTimeCurrent = new System.Windows.Forms.TextBox();
            lab_StartTimeCurrent = new System.Windows.Forms.Label();
            tb_CaptureTime = new System.Windows.Forms.TextBox();
            lab_CaptureTime = new System.Windows.Forms.Label();
            pb_Pass = new System.Windows.Forms.PictureBox();
            pb_Fail = new System.Windows.Forms.PictureBox();
            btn_ReadI = new System.Windows.Forms.Button();
            #endregion
            // Matches the group box size below; the box then docks to fill whatever size the panel
            // is given.
            this.Size = new System.Drawing.Size(642, 120);
            // 
            // Panel
            // 
            this.Controls.Add(this.gb_DemandRegister);

            // 
            // gb_DemandRegister
            // 
            this.gb_DemandRegister.Controls.Add(this.btn_ReadI);
            this.gb_DemandRegister.Controls.Add(this.tb_StartTimeCurrent);
            this.gb_DemandRegister.Controls.Add(this.lab_StartTimeCurrent);
            this.gb_DemandRegister.Controls.Add(this.tb_CaptureTime);
            this.gb_DemandRegister.Controls.Add(this.lab_CaptureTime);
            this.gb_DemandRegister.Controls.Add(this.pb_Fail);
            this.gb_DemandRegister.Controls.Add(this.pb_Pass);
            this.gb_DemandRegister.Controls.Add(this.lab_Unit2);
            this.gb_DemandRegister.Controls.Add(this.tb_LastAverageValue);
            this.gb_DemandRegister.Controls.Add(this.lab_LastAverageValue);
            this.gb_DemandRegister.Controls.Add(this.lab_Unit1);
            this.gb_DemandRegister.Controls.Add(this.tb_CurrentAverageValue);
            this.gb_DemandRegister.Controls.Add(this.lab_CurrentAverageValue);
            this.gb_DemandRegister.Controls.Add(this.lab_Title);
            this.gb_DemandRegister.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_DemandRegister.Location = new System.Drawing.Point(0, 0);
            this.gb_DemandRegister.Name = "gb_DemandRegister";
            this.gb_DemandRegister.Size = new System.Drawing.Size(642, 120);
            this.gb_DemandRegister.TabIndex = 0;
            this.gb_DemandRegister.TabStop = false;
            // 
            // pb_Pass
            // 
            this.pb_Pass.Location = new System.Drawing.Point(400, 85);
            this.pb_Pass.Name = "pb_Pass";
            // Loaded from an img folder under the application's base directory. The Bitmap
            // constructor throws if the file cannot be loaded, which makes the panel's constructor
            // fail.
            this.pb_Pass.Image = new Bitmap(AppDomain.CurrentDomain.BaseDirectory + "img/pass.ico"); ;
            this.pb_Pass.Size = new System.Drawing.Size(16, 17);
            this.pb_Pass.TabIndex = 23;
            this.pb_Pass.TabStop = false;
            this.pb_Pass.Visible = false;

            // Placed at the same point as the pass icon, so the two overlap and SetImageStatus
            // shows at most one of them.
            this.pb_Fail.Location = new System.Drawing.Point(400, 85);
            this.pb_Fail.Name = "pb_Fail";
            this.pb_Fail.Image = new Bitmap(AppDomain.CurrentDomain.BaseDirectory + "img/fail.ico");
            this.pb_Fail.Size = new System.Drawing.Size(16, 17);
            this.pb_Fail.TabIndex = 23;
            this.pb_Fail.TabStop = false;
            this.pb_Fail.Visible = false;
            // 
            // btn_ReadI
            // 
            this.btn_ReadI.Location = new System.Drawing.Point(460, 85);
            this.btn_ReadI.Name = "btn_ReadI";
            this.btn_ReadI.Size = new System.Drawing.Size(66, 27);
            this.btn_ReadI.TabIndex = 21;
            this.btn_ReadI.Text = "Read";
            this.btn_ReadI.UseVisualStyleBackColor = true;
            // The Read button is the only control given an event handler. The text boxes are only
            // ever written to, never read back.
            this.btn_ReadI.Click += new System.EventHandler(this.btn_ReadI_Click);
            // 
            // tb_StartTimeCurrent
            // 
            this.tb_StartTimeCurrent.Location = new System.Drawing.Point(430, 57);
            this.tb_StartTimeCurrent.Name = "tb_StartTimeCurrent";
            this.tb_StartTimeCurrent.Size = new System.Drawing.Size(147, 22);
            this.tb_StartTimeCurrent.TabIndex = 12;
            this.tb_StartTimeCurrent.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lab_StartTimeCurrent
            // 
            this.lab_StartTimeCurrent.AutoSize = true;
            this.lab_StartTimeCurrent.Location = new System.Drawing.Point(310, 60);
            this.lab_StartTimeCurrent.Name = "lab_StartTimeCurrent";
            this.lab_StartTimeCurrent.Size = new System.Drawing.Size(118, 16);
            this.lab_StartTimeCurrent.TabIndex = 11;
            this.lab_StartTimeCurrent.Text = "Start Time Current:";
            // 
            // tb_CaptureTime
            // 
            this.tb_CaptureTime.Location = new System.Drawing.Point(430, 32);
            this.tb_CaptureTime.Name = "tb_CaptureTime";
            this.tb_CaptureTime.Size = new System.Drawing.Size(147, 22);
            this.tb_CaptureTime.TabIndex = 10;
            this.tb_CaptureTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lab_CaptureTime
            // 
            this.lab_CaptureTime.AutoSize = true;
            this.lab_CaptureTime.Location = new System.Drawing.Point(310, 35);
            this.lab_CaptureTime.Name = "lab_CaptureTime";
            this.lab_CaptureTime.Size = new System.Drawing.Size(89, 16);
            this.lab_CaptureTime.TabIndex = 9;
            this.lab_CaptureTime.Text = "Capture Time:";            
            // 
            // lab_Unit2
            // 
            this.lab_Unit2.AutoSize = true;
            this.lab_Unit2.Location = new System.Drawing.Point(282, 60);
            this.lab_Unit2.Name = "lab_Unit2";
            // Starts empty and zero-width; with AutoSize on, it grows once ShowDemandRegister sets
            // the unit text.
            this.lab_Unit2.Size = new System.Drawing.Size(0, 16);
            this.lab_Unit2.TabIndex = 6;
            // 
            // tb_LastAverageValue
            // 
            this.tb_LastAverageValue.Location = new System.Drawing.Point(167, 57);
            this.tb_LastAverageValue.Name = "tb_LastAverageValue";
            this.tb_LastAverageValue.Size = new System.Drawing.Size(111, 22);
            this.tb_LastAverageValue.TabIndex = 5;
            // 
            // lab_LastAverageValue
            // 
            this.lab_LastAverageValue.AutoSize = true;
            this.lab_LastAverageValue.Location = new System.Drawing.Point(23, 60);
            this.lab_LastAverageValue.Name = "lab_LastAverageValue";
            this.lab_LastAverageValue.Size = new System.Drawing.Size(124, 16);
            this.lab_LastAverageValue.TabIndex = 4;
            this.lab_LastAverageValue.Text = "Last Average Value:";
            // 
            // lab_Unit1
            // 
            this.lab_Unit1.AutoSize = true;
            this.lab_Unit1.Location = new System.Drawing.Point(282, 35);
            this.lab_Unit1.Name = "lab_Unit1";
            this.lab_Unit1.Size = new System.Drawing.Size(0, 16);
            this.lab_Unit1.TabIndex = 3;
            // 
            // tb_CurrentAverageValue
            // 
            this.tb_CurrentAverageValue.Location = new System.Drawing.Point(167, 32);
            this.tb_CurrentAverageValue.Name = "tb_CurrentAverageValue";
            this.tb_CurrentAverageValue.Size = new System.Drawing.Size(111, 22);
            this.tb_CurrentAverageValue.TabIndex = 2;
            // 
            // lab_CurrentAverageValue
            // 
            this.lab_CurrentAverageValue.AutoSize = true;
            this.lab_CurrentAverageValue.Location = new System.Drawing.Point(23, 35);
            this.lab_CurrentAverageValue.Name = "lab_CurrentAverageValue";
            this.lab_CurrentAverageValue.Size = new System.Drawing.Size(141, 16);
            this.lab_CurrentAverageValue.TabIndex = 1;
            this.lab_CurrentAverageValue.Text = "Current Average Value:";
            // 
            // lab_Title
            // 
            this.lab_Title.AutoSize = true;
            this.lab_Title.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_Title.Location = new System.Drawing.Point(23, 12);
            this.lab_Title.Name = "lab_Title";
            this.lab_Title.Size = new System.Drawing.Size(36, 16);
            this.lab_Title.TabIndex = 0;
            this.lab_Title.Text = "Title";

            // Without a register the title keeps the placeholder text set just above.
            if (demandRegisterClass != null)
            {
                // Produces the register name followed by its OBIS code in parentheses, with the
                // code formatted by Hex2OBISCode from the stored oBis value.
                this.lab_Title.Text = demandRegisterClass.Name + " (" + Common.Common.Hex2OBISCode(demandRegisterClass.oBis) + ")";
            }
        }

        /// <summary>
        /// 读需量寄存器
        /// </summary>
        public void ReadDemandRegister()
        {
            // Public, so callers can trigger a read without the button. Unlike the click handler
            // it catches nothing, so a throwing Read skips both the icon update and the display
            // refresh.
            if (demandRegisterClass != null)
            {
                // The boolean result of Read drives only the icon; no status text is sent on
                // failure.
                if (demandRegisterClass.Read(dlmsOper))
                {
                    SetImageStatus(en_state.en_normal);
                }
                else 
                {
                    SetImageStatus(en_state.en_error);
                }
                // Runs after both success and failure, so after a failed read the boxes show
                // whatever values the register object holds at that point.
                ShowDemandRegister();
            }
            return ;
        }

        /// <summary>
        /// 显示值
        /// </summary>
        private void ShowDemandRegister()
        {
            if (demandRegisterClass != null)
            {
                // Values use their default ToString formatting. Both unit labels receive the same
                // Unit text, so they always match.
                this.tb_CurrentAverageValue.Text = demandRegisterClass.CurrentAverageValue.ToString();
                this.tb_LastAverageValue.Text = demandRegisterClass.LastAverageValue.ToString();

                this.lab_Unit1.Text = demandRegisterClass.Unit;
                this.lab_Unit2.Text = demandRegisterClass.Unit;

                // Both times pass through the same Global formatter, so they appear in one format.
                this.tb_CaptureTime.Text = Global.CustomDateTimeToDateTimeFormatString(demandRegisterClass.CaptureTime);
                this.tb_StartTimeCurrent.Text = Global.CustomDateTimeToDateTimeFormatString(demandRegisterClass.StartTimeCurrent);
            }
        }

        /// <summary>
        /// 设置结果显示图片
        /// </summary>
        /// <param name="en_state"></param>
        private void SetImageStatus(en_state en_state)
        {
            // The parameter shares its name with the enum type, yet C# still resolves
            // en_state.en_error to the enum member. en_error shows only the fail icon, en_normal
            // only the pass icon, and any other value hides both.
            pb_Fail.Visible = en_state == en_state.en_error;
            pb_Pass.Visible = en_state == en_state.en_normal;
        }

        /// <summary>
        /// 显示状态文本
        /// </summary>
        /// <param name="message"></param>
        /// <param name="state"></param>
        private void ShowStatusText(string message, en_state state)
        {
            // Guard against an unset callback; without one, status messages are silently
            // discarded.
            if (onDelegateRecState != null)
            {
                onDelegateRecState(message, state);
            }
        }
        #endregion
    }
}
