/*
 * Builds a WinForms panel that shows one extended register's value, unit, status and capture time,
 * and reads or resets that register on the meter through the DLMSOperator it is given. The
 * constructor lays out the controls in InitInterface and then applies the register's access rights
 * to hide fields or the Reset button. A Read click clears the fields and calls the register
 * model's Read. It then formats the status, shows the pass or fail icon, reports progress through
 * the shared status callback and raises ReadSuccess with the displayed texts.
 * ExtendedRegisterListClass only carries the list of register models that a form turns into
 * panels.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BLL;

namespace SmartSet.Forms.ClassTemplate
{
    public class ExtendedRegisterPanel : Panel
    {
        /// <summary>
        /// Register model shown by this panel. Its Name and OBIS build the title and every status
        /// message, and its Read and Reset act on the meter.
        /// </summary>
        public ExtendedRegisterClass extendRegisterClass;
        /// <summary>
        /// Meter connection passed to the model's Read and Reset. Its GetClassDLMS.ErrorMessage
        /// supplies the failure text.
        /// </summary>
        private DLMSOperator dlmsOper;

        #region Delegate

        /// <summary>
        /// Callback used by ShowStatusText; while it is null, status messages are dropped.
        /// Assigning this field directly skips the forwarding to the model that the
        /// DelegateRecvState setter does.
        /// </summary>
        public Common.Forms.DelegateRecvState onDelegateRecState;
        /// <summary>
        /// Raised after a successful read with the register name and the value, unit, status and
        /// capture time texts as displayed, so any status formatting is already applied.
        /// </summary>
        public Action<string, string, string, string, string> ReadSuccess;

        #endregion

        private GroupBox gb_ExtendedRegister;
        private Label lab_Title;
        private Label lab_Value;
        private TextBox tb_CaptureTime;
        private Label lab_CaptureTime;
        private Label lab_Unit;
        private TextBox tb_Value;
        private Button btn_ReadI;
        private TextBox tb_Status;
        private Label lab_Status;
        private PictureBox pb_Fail;
        private PictureBox pb_Pass;
        private Button btn_Reset;

        /// <summary>
        /// The setter stores the callback here and also hands it to the register model, so messages
        /// from the panel and from the model reach the same receiver.
        /// </summary>
        public Common.Forms.DelegateRecvState DelegateRecvState
        {
            set
            {
                onDelegateRecState = value;
                if (extendRegisterClass != null)
                {
                    extendRegisterClass.onDelegateRecState = value;
                }
            }
            get
            {
                return onDelegateRecState;
            }
        }

        /// <summary>
        /// Write-only; each assignment runs ChangeShowType, which decides whether the Reset button
        /// is visible.
        /// </summary>
        public EN_ShowType showType
        {
            set { ChangeShowType(value); }
        }

        #region Init

        /// <summary>
        /// Rights are applied after InitInterface, so a right can show a control that InitInterface
        /// hid, or hide one it showed. When several entries share a Type and Id, the last one wins.
        /// A null or empty lstRight leaves every control as InitInterface set it.
        /// </summary>
        public ExtendedRegisterPanel(ExtendedRegisterClass exRegClass, DLMSOperator dlmsoper)
        {
            this.extendRegisterClass = exRegClass;
            this.dlmsOper = dlmsoper;
            this.InitInterface();
            if (exRegClass.lstRight != null && exRegClass.lstRight.Count > 0)
            {
                foreach (RightInfo right in exRegClass.lstRight)
                {
                    if (right.Type == en_AttrMethod.en_Attribute)
                    {
                        switch (right.Id)
                        {
                            case 2: //Value
                                // Attribute 2 drives the value label and box; any right other than
                                // ST_No keeps them visible.
                                lab_Value.Visible = right.Right != EN_ShowType.ST_No;
                                tb_Value.Visible = right.Right != EN_ShowType.ST_No;
                                break;

                            case 3: //Unit 
                                lab_Unit.Visible = right.Right != EN_ShowType.ST_No;
                                break;

                            case 4: //Status
                                lab_Status.Visible = right.Right != EN_ShowType.ST_No;
                                tb_Status.Visible = right.Right != EN_ShowType.ST_No;
                                break;
                            case 5://Capture Time
                                lab_CaptureTime.Visible = right.Right != EN_ShowType.ST_No;
                                tb_CaptureTime.Visible = right.Right != EN_ShowType.ST_No;
                                break;
                        }
                    }
                    else if (right.Type == en_AttrMethod.en_Method)
                    {
                        switch (right.Id)
                        {
                            // Method 1 drives the Reset button. A later showType assignment runs
                            // ChangeShowType, which sets this visibility again.
                            case 1:
                                this.btn_Reset.Visible = right.Right != EN_ShowType.ST_No;
                                break;
                        }
                    }
                }
            }


        }

        /// <summary>
        /// Creates every control at a fixed position inside a group box that fills the 642 by 100
        /// panel, and wires the Read and Reset clicks.
        /// </summary>
        private void InitInterface()
        {
            gb_ExtendedRegister = new GroupBox();
            lab_Title = new Label();
            lab_Value = new Label();
            tb_CaptureTime = new TextBox();
            lab_CaptureTime = new Label();
            lab_Unit = new Label();
            tb_Value = new TextBox();
            btn_ReadI = new Button();
            btn_Reset = new Button();
            tb_Status = new TextBox();
            lab_Status = new Label();
            pb_Fail = new PictureBox();
            pb_Pass = new PictureBox();

            this.Size = new Size(642, 100);

            this.Controls.Add(this.gb_ExtendedRegister);
            gb_ExtendedRegister.Controls.Add(this.btn_ReadI);
            gb_ExtendedRegister.Controls.Add(this.btn_Reset);
            gb_ExtendedRegister.Controls.Add(this.tb_Status);
            gb_ExtendedRegister.Controls.Add(this.lab_Status);
            gb_ExtendedRegister.Controls.Add(this.tb_CaptureTime);
            gb_ExtendedRegister.Controls.Add(this.lab_CaptureTime);
            gb_ExtendedRegister.Controls.Add(this.lab_Unit);
            gb_ExtendedRegister.Controls.Add(this.tb_Value);
            gb_ExtendedRegister.Controls.Add(this.lab_Value);
            gb_ExtendedRegister.Controls.Add(this.lab_Title);
            gb_ExtendedRegister.Controls.Add(this.pb_Fail);
            gb_ExtendedRegister.Controls.Add(this.pb_Pass);

            // 
            // gb_ExtendedRegister
            // 
            this.gb_ExtendedRegister.Dock = DockStyle.Fill;
            this.gb_ExtendedRegister.Location = new Point(0, 0);
            this.gb_ExtendedRegister.Name = "gb_ExtendedRegister";
            this.gb_ExtendedRegister.Size = new Size(642, 100);
            this.gb_ExtendedRegister.TabIndex = 0;
            this.gb_ExtendedRegister.TabStop = false;

            // 
            // btn_ReadI
            // 
            this.btn_ReadI.Location = new Point(495, 65);
            this.btn_ReadI.Name = "btn_ReadI";
            this.btn_ReadI.Size = new Size(92, 31);
            this.btn_ReadI.TabIndex = 8;
            this.btn_ReadI.Text = "Read";
            this.btn_ReadI.UseVisualStyleBackColor = true;
            this.btn_ReadI.Click += new System.EventHandler(this.btn_Read_Click);

            // 
            // btn_Reset
            // 
            this.btn_Reset.Location = new Point(397, 66);
            this.btn_Reset.Name = "btn_Reset";
            this.btn_Reset.Size = new Size(92, 31);
            this.btn_Reset.TabIndex = 10;
            this.btn_Reset.Text = "Reset";
            this.btn_Reset.UseVisualStyleBackColor = true;
            this.btn_Reset.Click += new EventHandler(btn_Reset_Click);
            // When Global.IsDeerVersion is set, the Reset button and the status pair start hidden.
            // The rights loop in the constructor runs afterwards and can change them.
            if (Global.IsDeerVersion)
            {
                this.btn_Reset.Visible = false;
            }

            // 
            // tb_Status
            // 
            this.tb_Status.Location = new Point(415, 41);
            this.tb_Status.Name = "tb_Status";
            this.tb_Status.Size = new Size(200, 22);
            this.tb_Status.TabIndex = 7;
            if (Global.IsDeerVersion)
            {
                this.tb_Status.Visible = false;
            }

            // 
            // lab_Status
            // 
            this.lab_Status.AutoSize = true;
            this.lab_Status.Location = new Point(345, 44);
            this.lab_Status.Name = "lab_Status";
            this.lab_Status.Size = new Size(50, 16);
            this.lab_Status.TabIndex = 6;
            this.lab_Status.Text = "Status:";
            if (Global.IsDeerVersion)
            {
                this.lab_Status.Visible = false;
            }
            // 
            // tb_CaptureTime
            // 
            this.tb_CaptureTime.Location = new Point(121, 72);
            this.tb_CaptureTime.Name = "tb_CaptureTime";
            this.tb_CaptureTime.Size = new Size(198, 22);
            this.tb_CaptureTime.TabIndex = 5;

            // 
            // lab_CaptureTime
            // 
            this.lab_CaptureTime.AutoSize = true;
            this.lab_CaptureTime.Location = new Point(15, 75);
            this.lab_CaptureTime.Name = "lab_CaptureTime";
            this.lab_CaptureTime.Size = new Size(89, 16);
            this.lab_CaptureTime.TabIndex = 4;
            this.lab_CaptureTime.Text = "Capture Time:";

            // 
            // lab_Unit
            // 
            this.lab_Unit.AutoSize = true;
            this.lab_Unit.Location = new Point(315, 44);
            this.lab_Unit.Name = "lab_Unit";
            this.lab_Unit.Size = new Size(31, 16);
            this.lab_Unit.TabIndex = 3;
            // The unit text starts empty and is filled only by a successful read or by SetResult.
            this.lab_Unit.Text = "";

            // 
            // tb_Value
            // 
            this.tb_Value.Location = new Point(121, 41);
            this.tb_Value.Name = "tb_Value";
            this.tb_Value.Size = new Size(198, 22);
            this.tb_Value.TabIndex = 2;

            // 
            // lab_Value
            // 
            this.lab_Value.AutoSize = true;
            this.lab_Value.Location = new Point(15, 44);
            this.lab_Value.Name = "lab_Value";
            this.lab_Value.Size = new Size(45, 16);
            this.lab_Value.TabIndex = 1;
            this.lab_Value.Text = "Value:";

            // 
            // lab_Title
            // 
            this.lab_Title.AutoSize = true;
            this.lab_Title.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lab_Title.Location = new Point(15, 14);
            // The control name carries the register's oBis, so title labels in different panels
            // get different names.
            this.lab_Title.Name = "lab_Title_" + this.extendRegisterClass.oBis;
            this.lab_Title.Size = new Size(36, 16);
            this.lab_Title.TabIndex = 0;
            this.lab_Title.Text = "Title";
            // 
            // pb_Fail
            // 
            this.pb_Fail.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)));
            this.pb_Fail.BackColor = Color.Transparent;
            // Both icons are loaded from the img folder under the application base directory while
            // the panel is built. A missing file makes the Bitmap constructor throw here.
            this.pb_Fail.Image = new Bitmap(AppDomain.CurrentDomain.BaseDirectory + "img/fail.ico");
            // The pass and fail icons share this spot; SetImageStatus shows at most one of them.
            this.pb_Fail.Location = new Point(601, 75);
            this.pb_Fail.Name = "pb_Fail";
            this.pb_Fail.Size = new Size(16, 17);
            this.pb_Fail.TabIndex = 9;
            this.pb_Fail.TabStop = false;
            this.pb_Fail.Visible = false;
            // 
            // pb_Pass
            // 
            this.pb_Pass.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)));
            this.pb_Pass.BackColor = Color.Transparent;
            this.pb_Pass.Image = new Bitmap(AppDomain.CurrentDomain.BaseDirectory + "img/pass.ico");
            this.pb_Pass.Location = new Point(601, 75);
            this.pb_Pass.Name = "pb_Pass";
            this.pb_Pass.Size = new Size(16, 17);
            this.pb_Pass.TabIndex = 0;
            this.pb_Pass.TabStop = false;
            this.pb_Pass.Visible = false;

            if (this.extendRegisterClass != null)
            {
                // The title is the name followed by the OBIS in parentheses. For example, name N
                // and OBIS O give "N  (O)", with two spaces before the bracket.
                this.lab_Title.Text = extendRegisterClass.Name + "  (" + extendRegisterClass.OBIS + ")";
            }
        }
        #endregion
        #region Action

        /// <summary>
        /// The button stays disabled for the whole synchronous read, so it cannot be clicked again
        /// meanwhile. Any exception becomes an error status message, and the finally block always
        /// re-enables the button.
        /// </summary>
        private void btn_Read_Click(object sender, EventArgs e)
        {
            Button btnRead = sender as Button;
            btnRead.Enabled = false;
            try
            {
                ReadExtendedRegister();
            }
            catch (Exception error)
            {
                ShowStatusText(error.Message, en_state.en_error);
            }
            finally
            {
                btnRead.Enabled = true;
            }
        }

        /// <summary>
        /// Public so a form can drive reads itself. Old values are cleared first, so a failed read
        /// leaves empty fields rather than stale ones. Success fills the fields from the model;
        /// failure shows the fail icon and the DLMS error text. With no model, it only shows the
        /// fail icon.
        /// </summary>
        public void ReadExtendedRegister()
        {
            if (this.extendRegisterClass != null)
            {
                this.tb_Value.Clear();
                this.lab_Unit.Text = "";
                this.tb_Status.Clear();
                this.tb_CaptureTime.Clear();
                ShowStatusText(Const.S_Read + " " + extendRegisterClass.Name + "  (" + extendRegisterClass.OBIS + ") ......", en_state.en_tip);
                // The model performs the meter access through dlmsOper. Only a true result fills
                // the fields.
                if (extendRegisterClass.Read(dlmsOper))
                {
                    this.tb_Value.Text = extendRegisterClass.Value.ToString();
                    this.lab_Unit.Text = Common.Lang.Get(extendRegisterClass.Unit);
                    this.tb_CaptureTime.Text = Global.CustomDateTimeToDateTimeFormatString(extendRegisterClass.CaptureTime);
                    // A null Status leaves the status box empty from the earlier Clear.
                    if (extendRegisterClass.Status != null)
                    {
                        //Camel project
                        if (Global.ProjectVersion == "Camel")
                        {
                            // When the project version matches, registers with one of these listed
                            // OBIS codes show the raw status. All other registers go through the
                            // bit-string parsing below.
                            if (this.extendRegisterClass.OBIS != "1.0.32.6.0.255" &&
                                this.extendRegisterClass.OBIS != "1.0.52.6.0.255" &&
                                this.extendRegisterClass.OBIS != "1.0.72.6.0.255" &&
                                this.extendRegisterClass.OBIS != "1.0.31.6.0.255" &&
                                this.extendRegisterClass.OBIS != "1.0.51.6.0.255" &&
                                this.extendRegisterClass.OBIS != "1.0.71.6.0.255" &&
                                this.extendRegisterClass.OBIS != "0.0.129.2.0.255")
                            {
                                // A status of forty '0' characters, together with a capture time
                                // text made of F digits, is shown raw instead of parsed.
                                if (extendRegisterClass.Status.ToString() == "0000000000000000000000000000000000000000" 
                                    && this.tb_CaptureTime.Text == "FFFF-FF-FF FF FF:FF:FF")
                                {
                                    this.tb_Status.Text = extendRegisterClass.Status.ToString();
                                }
                                else
                                {
                                    // The parsing rules come from LoadProfile_ParseOBIS.ini in the
                                    // application base directory, which is opened again on every
                                    // such read.
                                    IniFile inidata = new IniFile(AppDomain.CurrentDomain.BaseDirectory.ToString() + "LoadProfile_ParseOBIS.ini");
                                    string obis = "0.0.96.5.0.255";
                                    string classVerion = "1";
                                    string Attribute = "2";
                                    // The section name joins the three parts with dashes, giving
                                    // "0.0.96.5.0.255-1-2".
                                    string coderegion = obis + "-" + classVerion + "-" + Attribute;
                                    string dataarryConfigtext = inidata.ReadString(coderegion, "AmberStatusByBitString", "");
                                    // The bit count defaults to 8 when the key is absent, and the
                                    // bit-string text defaults to an empty string.
                                    int i = inidata.ReadInteger(coderegion, "BitStringCount", 8);

                                    // A second key for the parser, joining its parts with
                                    // underscores instead of dashes.
                                    string code = "0000600500FF" + "_" + classVerion + "_" + Attribute + "_PrisaVex";

                                    this.tb_Status.Text = Global.ParseAmberStatusByBitStringFromParseObisIni(extendRegisterClass.Status.ToString()
                                                                                                            , dataarryConfigtext
                                                                                                            , i
                                                                                                            , code);
                                }
                            }
                            else
                            {
                                this.tb_Status.Text = extendRegisterClass.Status.ToString();
                            }
                        }
                        else
                            this.tb_Status.Text = extendRegisterClass.Status.ToString();
                    }
                    // Shows only the pass icon before the success message is sent.
                    SetImageStatus(en_state.en_normal);
                    ShowStatusText(Const.S_Read + " " + extendRegisterClass.Name + "  (" + extendRegisterClass.OBIS + ") " + Const.S_Succ, en_state.en_normal);

                    // Raised only on success, after the status text is final.
                    if (this.ReadSuccess != null)
                        ReadSuccess(extendRegisterClass.Name, tb_Value.Text, this.lab_Unit.Text, this.tb_Status.Text, tb_CaptureTime.Text);
                }
                else
                {
                    SetImageStatus(en_state.en_error);
                    // The failure message appends the operator's last DLMS error message after a
                    // colon.
                    ShowStatusText(Const.S_Read + " " + extendRegisterClass.Name + "  (" + extendRegisterClass.OBIS + ") " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            else
            {
                SetImageStatus(en_state.en_error);
            }
        }

        /// <summary>
        /// Fills the four fields from caller-supplied texts without reading the meter. The icons
        /// are left untouched and ReadSuccess is not raised.
        /// </summary>
        public void SetResult(string value, string unit, string status, string captureTime)
        {
            this.tb_Value.Text = value;
            this.lab_Unit.Text = unit;
            this.tb_Status.Text = status;
            this.tb_CaptureTime.Text = captureTime;
        }

        /// <summary>
        /// en_error shows only the fail icon and en_normal shows only the pass icon. Any other
        /// state, such as en_tip, hides both.
        /// </summary>
        private void SetImageStatus(en_state en_state)
        {
            this.pb_Fail.Visible = en_state == en_state.en_error;
            this.pb_Pass.Visible = en_state == en_state.en_normal;
        }

        private void ShowStatusText(string message, en_state state)
        {
            if (onDelegateRecState != null)
            {
                onDelegateRecState(message, state);
            }
        }

        /// <summary>
        /// Virtual, so a derived panel can change the rule. Reset is visible only for ST_Set, and
        /// never while Global.IsDeerVersion is set. This overrides whatever the rights loop chose
        /// for the button.
        /// </summary>
        protected virtual void ChangeShowType(EN_ShowType value)
        {
            if (Global.IsDeerVersion)
            {
                this.btn_Reset.Visible = false;
            }
            else
            {
                btn_Reset.Visible = value == EN_ShowType.ST_Set;
            }
        }

        /// <summary>
        /// Same guard as the Read click: the button is disabled during the reset, an exception
        /// becomes an error status, and the button is re-enabled in finally.
        /// </summary>
        private void btn_Reset_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            btn.Enabled = false;
            try
            {
                ResetExtendedRegister();
            }
            catch (Exception error)
            {
                ShowStatusText(error.Message, en_state.en_error);
            }
            finally
            {
                btn.Enabled = true;
            }
        }

        private void ResetExtendedRegister()
        {
            // Does nothing when either the model or the operator is null. The outcome is reported
            // only through the status callback, with the DLMS error text on failure; the icons do
            // not change.
            if ((this.extendRegisterClass != null) && dlmsOper != null)
            {
                ShowStatusText(Const.S_Reset + " " + extendRegisterClass.Name + "  (" + extendRegisterClass.OBIS + ") " + Const.S_Succ, en_state.en_normal);
                if (extendRegisterClass.Reset(dlmsOper))
                {
                    ShowStatusText(Const.S_Reset + " " + extendRegisterClass.Name + "  (" + extendRegisterClass.OBIS + ") " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Reset + " " + extendRegisterClass.Name + "  (" + extendRegisterClass.OBIS + "): " + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Carries the register models that ExtendedRegisterSimpleForm turns into one panel each.
    /// </summary>
    public class ExtendedRegisterListClass : BaseClass
    {
        public ExtendedRegisterListClass()
        { }

        /// <summary>
        /// Starts as an empty list, so a form given a fresh instance creates no panels.
        /// </summary>
        public List<ExtendedRegisterClass> extendedRegisterList = new List<ExtendedRegisterClass>();
    }
}
