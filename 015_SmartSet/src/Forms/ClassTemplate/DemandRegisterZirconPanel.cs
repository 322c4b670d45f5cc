/*
 * Builds, in code rather than a designer, a fixed-size panel that shows one demand register read
 * from a meter: the current and last average values with their unit, the capture time and the
 * start time of the current period. The constructor stores the register object and the
 * DLMSOperator, then lays out every control. Clicking Read, or a caller invoking
 * ReadDemandRegister directly, asks the register object to read itself through the operator. The
 * returned flag picks the pass or fail icon, and the register's fields are then copied into the
 * text boxes. Exceptions on the click path go to the status callback, which the DelegateRecvState
 * property keeps here and also hands to the register object.
 */
using System;
using BLL;
using System.Windows.Forms;
using System.Drawing;

namespace SmartSet.Forms.ClassTemplate
{
    public class DemandRegisterZirconPanel : Panel
    {
        /// <summary>
        /// May be null; every method that touches it checks first. A panel built with null keeps
        /// the title "Title", and Read then does nothing.
        /// </summary>
        DemandRegisterClass demandRegisterClass;
        DLMSOperator dlmsOper;
        /// <summary>
        /// Setting this public field directly does not pass the callback on to the register object;
        /// only the property setter below does that.
        /// </summary>
        public Common.Forms.DelegateRecvState onDelegateRecState;

        GroupBox gb_DemandRegister;
        Label lab_Title;
        Label lab_CurrentAverageValue;
        TextBox tb_CurrentAverageValue;
        Label lab_Unit2;
        TextBox tb_LastAverageValue;
        Label lab_LastAverageValue;
        Label lab_Unit1;
        TextBox tb_StartTimeCurrent;
        Label lab_StartTimeCurrent;
        TextBox tb_CaptureTime;
        Label lab_CaptureTime;

        Button btn_ReadI;

        PictureBox pb_Pass;
        PictureBox pb_Fail;

        /// <summary>
        /// The setter stores the callback and, when a register object exists, copies it into that
        /// object's own field, so both hold the same handler.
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

        /// <summary>
        /// Neither argument is checked here. A null register is tolerated by the guards further
        /// down, and the operator is only passed on to Read.
        /// </summary>
        public DemandRegisterZirconPanel(DemandRegisterClass DemandRegisterClass, DLMSOperator DLMSOperator)
        {
            demandRegisterClass = DemandRegisterClass;
            dlmsOper = DLMSOperator;

            InitInterface();
        }

        void InitInterface()
        {
            gb_DemandRegister = new GroupBox();
            lab_Title = new Label();
            lab_CurrentAverageValue = new Label();
            tb_CurrentAverageValue = new TextBox();
            lab_Unit2 = new Label();
            tb_LastAverageValue = new TextBox();
            lab_LastAverageValue = new Label();
            lab_Unit1 = new Label();
            tb_StartTimeCurrent = new TextBox();
            lab_StartTimeCurrent = new Label();
            tb_CaptureTime = new TextBox();
            lab_CaptureTime = new Label();

            pb_Pass = new PictureBox();
            pb_Fail = new PictureBox();
            btn_ReadI = new Button();

            


            // The panel and its group box are both 642 x 120, and the group box docks Fill, so it
            // follows any later resize of the panel.
            this.Size = new System.Drawing.Size(642, 120);
            this.Controls.Add(gb_DemandRegister);


            gb_DemandRegister.Controls.Add(pb_Pass);
            gb_DemandRegister.Controls.Add(pb_Fail);
            gb_DemandRegister.Controls.Add(btn_ReadI);
            gb_DemandRegister.Controls.Add(tb_StartTimeCurrent);
            gb_DemandRegister.Controls.Add(lab_StartTimeCurrent);
            gb_DemandRegister.Controls.Add(tb_CaptureTime);
            gb_DemandRegister.Controls.Add(lab_CaptureTime);
            gb_DemandRegister.Controls.Add(lab_Unit2);
            gb_DemandRegister.Controls.Add(tb_LastAverageValue);
            gb_DemandRegister.Controls.Add(lab_LastAverageValue);
            gb_DemandRegister.Controls.Add(lab_Unit1);
            gb_DemandRegister.Controls.Add(tb_CurrentAverageValue);
            gb_DemandRegister.Controls.Add(lab_CurrentAverageValue);            
            gb_DemandRegister.Controls.Add(lab_Title);
            gb_DemandRegister.Dock = DockStyle.Fill;
            gb_DemandRegister.Location = new System.Drawing.Point(0, 0);
            gb_DemandRegister.Name = "gb_DemandRegister";
            gb_DemandRegister.Size = new System.Drawing.Size(642, 120);
            gb_DemandRegister.TabIndex = 0;
            gb_DemandRegister.TabStop = false;

           
            // The pass and fail icons share the point (400, 85), and SetImageStatus never shows
            // both at once. Both start hidden until the first read. The images load from the img
            // folder under the application's base directory, and the Bitmap constructor throws if
            // a file is absent, so construction fails in that case.
            pb_Pass.Location = new System.Drawing.Point(400, 85);
            pb_Pass.Name = "pb_Pass";
            pb_Pass.Image = new Bitmap(AppDomain.CurrentDomain.BaseDirectory + "img/pass.ico");
            pb_Pass.Size = new System.Drawing.Size(16, 17);
            pb_Pass.TabIndex = 23;
            pb_Pass.TabStop = false;
            pb_Pass.Visible = false;

            pb_Fail.Location = new System.Drawing.Point(400, 85);
            pb_Fail.Name = "pb_Fail";
            pb_Fail.Image = new Bitmap(AppDomain.CurrentDomain.BaseDirectory + "img/fail.ico");
            pb_Fail.Size = new System.Drawing.Size(16, 17);
            pb_Fail.TabIndex = 23;
            pb_Fail.TabStop = false;
            pb_Fail.Visible = false;

            btn_ReadI.Location = new System.Drawing.Point(460, 85);
            btn_ReadI.Name = "btn_ReadI";
            btn_ReadI.Size = new System.Drawing.Size(66, 27);
            btn_ReadI.TabIndex = 21;
            btn_ReadI.Text = "Read";
            btn_ReadI.UseVisualStyleBackColor = true;
            // The handler is wired only here, once per panel instance.
            btn_ReadI.Click += new EventHandler(btn_ReadI_Click);
            
            
            tb_StartTimeCurrent.Location = new System.Drawing.Point(430, 57);
            tb_StartTimeCurrent.Name = "tb_StartTimeCurrent";
            tb_StartTimeCurrent.Size = new System.Drawing.Size(147, 22);
            tb_StartTimeCurrent.TabIndex = 12;            
            tb_StartTimeCurrent.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            lab_StartTimeCurrent.AutoSize = true;
            lab_StartTimeCurrent.Location = new System.Drawing.Point(310, 60);
            lab_StartTimeCurrent.Name = "lab_StartTimeCurrent";
            lab_StartTimeCurrent.Size = new System.Drawing.Size(118, 16);
            lab_StartTimeCurrent.TabIndex = 11;
            lab_StartTimeCurrent.Text = "Start Time Current:";

            tb_CaptureTime.Location = new System.Drawing.Point(430, 32);
            tb_CaptureTime.Name = "tb_CaptureTime";
            tb_CaptureTime.Size = new System.Drawing.Size(147, 22);
            tb_CaptureTime.TabIndex = 10;
            tb_CaptureTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            lab_CaptureTime.AutoSize = true;
            lab_CaptureTime.Location = new System.Drawing.Point(310, 35);
            lab_CaptureTime.Name = "lab_CaptureTime";
            lab_CaptureTime.Size = new System.Drawing.Size(89, 16);
            lab_CaptureTime.TabIndex = 9;
            lab_CaptureTime.Text = "Capture Time:";


            // Both unit labels start empty with width 0; AutoSize widens them once
            // ShowDemandRegister fills in the unit text.
            lab_Unit2.AutoSize = true;
            lab_Unit2.Location = new System.Drawing.Point(282, 60);
            lab_Unit2.Name = "lab_Unit2";
            lab_Unit2.Size = new System.Drawing.Size(0, 16);
            lab_Unit2.TabIndex = 6;
            tb_LastAverageValue.Location = new System.Drawing.Point(167, 57);
            tb_LastAverageValue.Name = "tb_LastAverageValue";
            tb_LastAverageValue.Size = new System.Drawing.Size(111, 22);
            tb_LastAverageValue.TabIndex = 5;
            lab_LastAverageValue.AutoSize = true;
            lab_LastAverageValue.Location = new System.Drawing.Point(23, 60);
            lab_LastAverageValue.Name = "lab_LastAverageValue";
            lab_LastAverageValue.Size = new System.Drawing.Size(124, 16);
            lab_LastAverageValue.TabIndex = 4;
            lab_LastAverageValue.Text = "Last Average Value:";
            lab_Unit1.AutoSize = true;
            lab_Unit1.Location = new System.Drawing.Point(282, 35);
            lab_Unit1.Name = "lab_Unit1";
            lab_Unit1.Size = new System.Drawing.Size(0, 16);
            lab_Unit1.TabIndex = 3;
            tb_CurrentAverageValue.Location = new System.Drawing.Point(167, 32);
            tb_CurrentAverageValue.Name = "tb_CurrentAverageValue";
            tb_CurrentAverageValue.Size = new System.Drawing.Size(111, 22);
            tb_CurrentAverageValue.TabIndex = 2;
            lab_CurrentAverageValue.AutoSize = true;
            lab_CurrentAverageValue.Location = new System.Drawing.Point(23, 35);
            lab_CurrentAverageValue.Name = "lab_CurrentAverageValue";
            lab_CurrentAverageValue.Size = new System.Drawing.Size(141, 16);
            lab_CurrentAverageValue.TabIndex = 1;
            lab_CurrentAverageValue.Text = "Current Average Value:";
            lab_Title.AutoSize = true;
            lab_Title.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lab_Title.Location = new System.Drawing.Point(23, 12);
            lab_Title.Name = "lab_Title";
            lab_Title.Size = new System.Drawing.Size(36, 16);
            lab_Title.TabIndex = 0;
            lab_Title.Text = "Title";


            // Replaces the placeholder title with the register's name, followed by its oBis value
            // converted by Hex2OBISCode and shown in parentheses.
            if (demandRegisterClass != null)
            {
                lab_Title.Text = demandRegisterClass.Name + " (" + Common.Common.Hex2OBISCode(demandRegisterClass.oBis) + ")";
            }
        }

        /// <summary>
        /// The button stays disabled and the wait cursor stays up while the read runs on the UI
        /// thread. The finally block restores both even when the read throws. If Read throws,
        /// SetImageStatus is never reached, so the icons keep their previous state, and only the
        /// status callback reports the error.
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
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                (sender as Button).Enabled = true;
            }
        }

        /// <summary>
        /// Public so a host can trigger a read without the button. Unlike the click handler, it
        /// does not catch exceptions. The fields are copied even when Read returns false, so the
        /// boxes show whatever the register object holds after a failed read.
        /// </summary>
        public void ReadDemandRegister()
        {
            if (demandRegisterClass != null)
            {
                if (demandRegisterClass.Read(dlmsOper))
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
        /// Both unit labels get the same unit string. The two times are formatted by
        /// Global.CustomDateTimeToDateTimeFormatString, and the two values are formatted with their
        /// own ToString.
        /// </summary>
        void ShowDemandRegister()
        {
            if (demandRegisterClass != null)
            {
                tb_CurrentAverageValue.Text = demandRegisterClass.CurrentAverageValue.ToString();
                tb_LastAverageValue.Text = demandRegisterClass.LastAverageValue.ToString();
                lab_Unit1.Text = demandRegisterClass.Unit;
                lab_Unit2.Text = demandRegisterClass.Unit;
                tb_CaptureTime.Text = Global.CustomDateTimeToDateTimeFormatString(demandRegisterClass.CaptureTime);
                tb_StartTimeCurrent.Text = Global.CustomDateTimeToDateTimeFormatString(demandRegisterClass.StartTimeCurrent);
            }
        }

        /// <summary>
        /// Both visibilities come from the one state. en_normal shows only pass, en_error shows
        /// only fail, and any other value hides both.
        /// </summary>
        void SetImageStatus(en_state en_state)
        {
            pb_Fail.Visible = en_state == en_state.en_error;
            pb_Pass.Visible = en_state == en_state.en_normal;
        }

        /// <summary>
        /// Does nothing when no callback has been set, so errors from the click path then go
        /// unreported.
        /// </summary>
        void ShowStatusText(string message, en_state state)
        {
            if (onDelegateRecState != null)
            {
                onDelegateRecState(message, state);
            }
        }
    }
}
