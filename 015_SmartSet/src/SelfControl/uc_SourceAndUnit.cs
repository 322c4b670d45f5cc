/*
 * Shows one DLMS data item in a group box titled with its name and OBIS, with a raw value box and
 * a read-only value-with-unit box, and lets the user read it from a meter or write it through a
 * shared DLMSOperator. The two-argument constructor stores the item and operator and works out
 * obisHex; the parameterless one only builds the UI and loads the icons. The Read and Set buttons
 * call ReadOBISValue and SetOBISValue, which call DataItem.Read or Set, send a message through
 * onDelegateRecState and toggle the pass/fail icons. ReturnSetPdu sends the same kind of Set,
 * reported as a save to a bin file. The Read and Set buttons' visibility, set through
 * ChangeShowType, gates each of these paths.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Common.Forms;
using SmartSet.Forms.Read;

namespace SmartSet.SelfControl
{
    public class uc_SourceAndUnit : UserControl
    {
        /// <summary>
        /// Set only by the two-argument constructor; with the parameterless constructor it stays
        /// null, and the read and set paths then do nothing.
        /// </summary>
        public DataItem dataItemClass;

        protected RichTextBox rtb_Value = new RichTextBox();

        protected DLMSOperator dlmsOper;

        /// <summary>
        /// Each button's Tag must hold a KeyValuePair&lt;int, String&gt; whose Key is the enum
        /// value; any other Tag makes the casts in Get_lstEnumInfo_Value and Fill_lstEnumInfo_Value
        /// throw, which they catch and report as status text.
        /// </summary>
        protected List<RadioButton> lstRadioBtn = new List<RadioButton>();

        /// <summary>
        /// Receives every status message and its state; while it is null, ShowStatusText drops
        /// messages silently.
        /// </summary>
        public DelegateRecvState onDelegateRecState;

        /// <summary>
        /// When true, ReturnSetPdu takes the value from the checked radio button instead of
        /// tb_value.
        /// </summary>
        private bool bShowEnumInfo;

        /// <summary>
        /// Hex form of the OBIS code, worked out in the two-argument constructor; it stays empty
        /// with the parameterless constructor.
        /// </summary>
        public String obisHex = "";

        private System.ComponentModel.IContainer components;
        public GroupBox gb_SourceAndUnit;
        private Button btn_Set;
        protected Button btn_Read;
        public TextBox tb_ValueWithUnit;
        private Label label2;
        public TextBox tb_value;
        private Label label1;
        private PictureBox pb_Pass;
        private PictureBox pb_Fail;

        /// <summary>
        /// Write-only; assigning it only forwards the value to ChangeShowType.
        /// </summary>
        public EN_ShowType showType
        {
            set
            {
                ChangeShowType(value);
            }
        }

        /// <summary>
        /// Switches on the item's own showType, not on the argument, so dataItemClass must be set
        /// first. The argument matters only in the default case, where Set is shown for ST_Set or
        /// ST_All and Read is left as it was. Example: an item with ST_View hides both buttons
        /// whatever value is assigned.
        /// </summary>
        protected virtual void ChangeShowType(EN_ShowType value)
        {
            switch (dataItemClass.showType)
            {
                case EN_ShowType.ST_Read:
                    btn_Read.Visible = true;
                    btn_Set.Visible = false;
                    break;
                case EN_ShowType.ST_View:
                    btn_Read.Visible = false;
                    btn_Set.Visible = false;
                    break;
                case EN_ShowType.ST_Set:
                    btn_Read.Visible = false;
                    btn_Set.Visible = true;
                    break;
                default:
                    btn_Set.Visible = (value == EN_ShowType.ST_Set) || (value == EN_ShowType.ST_All);
                    break;
            }
        }

        /// <summary>
        /// Replaces the designer images with icons loaded from the img folder under the application
        /// base directory; new Bitmap throws if a file is missing, so the control cannot be built
        /// without them.
        /// </summary>
        public uc_SourceAndUnit()
        {
            InitializeComponent();
            pb_Fail.BackColor = Color.Transparent;
            pb_Fail.Image = new Bitmap(AppDomain.CurrentDomain.BaseDirectory + "img/" + "fail.ico");
            pb_Pass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            pb_Pass.BackColor = Color.Transparent;
            pb_Pass.Image = new Bitmap(AppDomain.CurrentDomain.BaseDirectory + "img/" + "pass.ico");
        }

        public uc_SourceAndUnit(DataItem dataitem, DLMSOperator dlmsoper)
        {
            InitializeComponent();
            gb_SourceAndUnit.Text = dataitem.Name + " (" + dataitem.OBIS + ")";
            dataItemClass = dataitem;
            // The check ignores case, but Replace does not. Example: "VZ-1.0.1.8.0.255" becomes
            // "1.0.1.8.0.255". If converting that throws, the code retries after removing only
            // "VZ".
            if (dataItemClass.OBIS.ToUpper().Contains("VZ"))
            {
                try
                {
                    obisHex = Common.Common.OBISCode2Hex(dataItemClass.OBIS.Replace("VZ-", ""));
                }
                catch
                {
                    obisHex = Common.Common.OBISCode2Hex(dataItemClass.OBIS.Replace("VZ", ""));
                }
            }
            else
            {
                obisHex = Common.Common.OBISCode2Hex(dataItemClass.OBIS);
            }
            // The same operator serves Read, Set and the ErrorMessage used in failure text.
            dlmsOper = dlmsoper;
        }

        /// <summary>
        /// Read attribued value
        /// </summary>
        private void bt_Read_Click(object sender, EventArgs e)
        {
            // Clicks on a hidden button are ignored. The button is disabled during the read and
            // re-enabled in finally; exceptions are swallowed here, so any status comes only from
            // ReadOBISValue itself.
            if (!btn_Read.Visible) return;

            ((Button)sender).Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                ReadOBISValue();
            }
            catch (Exception)
            {
            }
            finally
            {
                this.Cursor = Cursors.Default;
                ((Button)sender).Enabled = true;
            }
        }

        /// <summary>
        /// Set
        /// </summary>
        private void bt_Set_Click(object sender, EventArgs e)
        {
            // Same guard and enable/disable pattern as reading, but an exception rethrown by
            // SetOBISValue is shown as error status text.
            if (!btn_Set.Visible) return;

            ((Button)sender).Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                SetOBISValue();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                ((Button)sender).Enabled = true;
            }
        }

        /// <summary>
        /// Writes the tb_value text as typed, never the radio selection, with the last Set argument
        /// false. When Global.CamelNextFormNow is set, a failure or exception also shows a message
        /// box and sets CamelNextFormNowWithError, and the exception is not rethrown; otherwise the
        /// exception goes up to the caller.
        /// </summary>
        public void SetOBISValue()
        {
            SetImageStatus(en_state.en_none);
            if (dataItemClass != null)
            {
                try
                {
                    string sValue = "";
                    sValue = tb_value.Text;
                    if (dataItemClass.Set(dlmsOper, sValue, false))
                    {
                        ShowStatusText(Const.S_Set + dataItemClass.Name + " " + Const.S_Succ, en_state.en_normal);
                        SetImageStatus(en_state.en_normal);
                    }
                    else
                    {
                        ShowStatusText(Const.S_Set + dataItemClass.Name + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        SetImageStatus(en_state.en_error);
                        if (Global.CamelNextFormNow)
                        {
                            MessageBox.Show(Const.S_Set + dataItemClass.Name + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage,
                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Global.CamelNextFormNowWithError = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    SetImageStatus(en_state.en_error);
                    if (Global.CamelNextFormNow)
                    {
                        MessageBox.Show(Const.S_Set + dataItemClass.Name + " " + Const.S_Fail,
                            "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Global.CamelNextFormNowWithError = true;
                    }
                    else
                        throw ex;
                }
            }
        }

        /// <summary>
        /// Returns the Key of the first checked radio button as a string. It returns "0" when there
        /// is no enum list, when no button is checked, or when an exception occurs.
        /// </summary>
        private String Get_lstEnumInfo_Value()
        {
            string sValue = "0";
            try
            {
                if (dataItemClass.lstEnumInfo != null && dataItemClass.lstEnumInfo.Count > 0)
                {
                    foreach (RadioButton rb in lstRadioBtn)
                    {
                        KeyValuePair<int, String> obj = (KeyValuePair<int, String>)rb.Tag;
                        if (rb.Checked)
                        {
                            sValue = obj.Key.ToString();
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowStatusText("Get_lstEnumInfo_Value Exception:" + ex.Message, en_state.en_error);
            }
            return sValue;
        }

        /// <summary>
        /// en_none hides both icons. Both icons sit at the same location, and at most one is shown.
        /// </summary>
        protected void SetImageStatus(en_state en_state)
        {
            pb_Fail.Visible = (en_state == SmartSet.en_state.en_error);
            pb_Pass.Visible = (en_state == SmartSet.en_state.en_normal);
        }

        /// <summary>
        /// Returns true without reading when Read is hidden, so callers treat such items as
        /// successful. It returns false when no item is set or when the read fails.
        /// </summary>
        public virtual bool ReadOBISValue()
        {
            if (!btn_Read.Visible) return true;

            SetImageStatus(en_state.en_none);
            if (dataItemClass != null)
            {
                if (dataItemClass.Read(dlmsOper, true))
                {
                    // tb_value gets the raw register value (an extended register's from its own
                    // class). tb_ValueWithUnit gets the formatted Result.
                    tb_value.Text = ((BLL.ClassData)(dataItemClass.ClassID == 4 ? dlmsOper.GetClassDLMS.classExtendRegister : dlmsOper.GetClassDLMS.classRegister)).Value.ToString();
                    tb_ValueWithUnit.Text = dataItemClass.Result;
                    ShowStatusText("Read " + dataItemClass.Name + " OK.", en_state.en_normal);
                    SetImageStatus(en_state.en_normal);
                    return true;
                }
                ShowStatusText("Read " + dataItemClass.Name + " failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                SetImageStatus(en_state.en_error);
                return false;
            }
            return false;
        }

        /// <summary>
        /// Bool registers map "true" (any case) or "1" to 1 and anything else to 0. Other types go
        /// through Convert.ToInt32, so non-numeric text throws and is reported. If no button's Key
        /// matches, the current selection stays as it is.
        /// </summary>
        private void Fill_lstEnumInfo_Value(string rlt)
        {
            try
            {
                if (dataItemClass.lstEnumInfo != null && dataItemClass.lstEnumInfo.Count > 0)
                {
                    int iType = 0;
                    if (dataItemClass.RegisterType == RegisterType.Bool)
                    {
                        iType = (rlt.Equals("true", StringComparison.OrdinalIgnoreCase) || rlt.Equals("1")) ? 1 : 0;
                    }
                    else
                    {
                        iType = Convert.ToInt32(rlt);
                    }
                    foreach (RadioButton rb in lstRadioBtn)
                    {
                        if (((KeyValuePair<int, String>)rb.Tag).Key == iType)
                        {
                            rb.Checked = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowStatusText("Fill_lstEnumInfo_Value Exception:" + ex.Message, en_state.en_error);
            }
        }

        protected void ShowStatusText(String message, en_state state)
        {
            if (onDelegateRecState != null)
            {
                onDelegateRecState(message, state);
            }
        }

        /// <summary>
        /// 将可设置属性值写入PDU bin file
        /// </summary>
        public void ReturnSetPdu()
        {
            // Returns silently unless the Set button is shown and the item is marked to be saved
            // to a bin file. An exception marks the error icon and is always rethrown, with no
            // message box path.
            if (!btn_Set.Visible) return;
            if (!dataItemClass.IsShowSaveToBinFile) return;

            SetImageStatus(en_state.en_none);
            if (dataItemClass != null)
            {
                try
                {
                    string sValue = "";
                    // In enum mode the value comes from the checked radio button, otherwise from
                    // tb_value.
                    if (bShowEnumInfo)
                    {
                        sValue = Get_lstEnumInfo_Value();
                    }
                    else
                    {
                        sValue = tb_value.Text;
                    }
                    if (dataItemClass.Set(dlmsOper, sValue, true))
                    {
                        ShowStatusText(Const.S_SaveToBinFile + dataItemClass.Name + " " + Const.S_Succ, en_state.en_normal);
                        SetImageStatus(en_state.en_normal);
                    }
                    else
                    {
                        ShowStatusText(Const.S_SaveToBinFile + dataItemClass.Name + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        SetImageStatus(en_state.en_error);
                    }
                }
                catch (Exception ex)
                {
                    SetImageStatus(en_state.en_error);
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Disposes the designer container before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. pb_Pass and pb_Fail share location (25,18) and start hidden.
        /// tb_ValueWithUnit is read-only, and the button Click handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.gb_SourceAndUnit = new System.Windows.Forms.GroupBox();
            this.btn_Set = new System.Windows.Forms.Button();
            this.btn_Read = new System.Windows.Forms.Button();
            this.tb_ValueWithUnit = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_value = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pb_Pass = new System.Windows.Forms.PictureBox();
            this.pb_Fail = new System.Windows.Forms.PictureBox();
            this.gb_SourceAndUnit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Pass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Fail)).BeginInit();
            this.SuspendLayout();
            // 
            // gb_SourceAndUnit
            // 
            this.gb_SourceAndUnit.Controls.Add(this.pb_Pass);
            this.gb_SourceAndUnit.Controls.Add(this.pb_Fail);
            this.gb_SourceAndUnit.Controls.Add(this.btn_Set);
            this.gb_SourceAndUnit.Controls.Add(this.btn_Read);
            this.gb_SourceAndUnit.Controls.Add(this.tb_ValueWithUnit);
            this.gb_SourceAndUnit.Controls.Add(this.label2);
            this.gb_SourceAndUnit.Controls.Add(this.tb_value);
            this.gb_SourceAndUnit.Controls.Add(this.label1);
            this.gb_SourceAndUnit.Location = new System.Drawing.Point(3, 3);
            this.gb_SourceAndUnit.Name = "gb_SourceAndUnit";
            this.gb_SourceAndUnit.Size = new System.Drawing.Size(533, 76);
            this.gb_SourceAndUnit.TabIndex = 0;
            this.gb_SourceAndUnit.TabStop = false;
            this.gb_SourceAndUnit.Text = "Title";
            // 
            // btn_Set
            // 
            this.btn_Set.Location = new System.Drawing.Point(436, 18);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(75, 23);
            this.btn_Set.TabIndex = 5;
            this.btn_Set.Text = "Set";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.bt_Set_Click);
            // 
            // btn_Read
            // 
            this.btn_Read.Location = new System.Drawing.Point(355, 18);
            this.btn_Read.Name = "btn_Read";
            this.btn_Read.Size = new System.Drawing.Size(75, 23);
            this.btn_Read.TabIndex = 4;
            this.btn_Read.Text = "Read";
            this.btn_Read.UseVisualStyleBackColor = true;
            this.btn_Read.Click += new System.EventHandler(this.bt_Read_Click);
            // 
            // tb_ValueWithUnit
            // 
            this.tb_ValueWithUnit.Location = new System.Drawing.Point(130, 47);
            this.tb_ValueWithUnit.Name = "tb_ValueWithUnit";
            this.tb_ValueWithUnit.ReadOnly = true;
            this.tb_ValueWithUnit.Size = new System.Drawing.Size(194, 21);
            this.tb_ValueWithUnit.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(23, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "Value with Unit:";
            // 
            // tb_value
            // 
            this.tb_value.Location = new System.Drawing.Point(130, 20);
            this.tb_value.Name = "tb_value";
            this.tb_value.Size = new System.Drawing.Size(194, 21);
            this.tb_value.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(74, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Value:";
            // 
            // pb_Pass
            // 
            this.pb_Pass.Image = Properties.Resources.pass;
            this.pb_Pass.Location = new System.Drawing.Point(25, 18);
            this.pb_Pass.Name = "pb_Pass";
            this.pb_Pass.Size = new System.Drawing.Size(28, 21);
            this.pb_Pass.TabIndex = 7;
            this.pb_Pass.TabStop = false;
            this.pb_Pass.Visible = false;
            // 
            // pb_Fail
            // 
            this.pb_Fail.Image = Properties.Resources.fail;
            this.pb_Fail.Location = new System.Drawing.Point(25, 18);
            this.pb_Fail.Name = "pb_Fail";
            this.pb_Fail.Size = new System.Drawing.Size(25, 23);
            this.pb_Fail.TabIndex = 6;
            this.pb_Fail.TabStop = false;
            this.pb_Fail.Visible = false;
            // 
            // uc_SourceAndUnit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gb_SourceAndUnit);
            this.Name = "uc_SourceAndUnit";
            this.Size = new System.Drawing.Size(542, 82);
            this.gb_SourceAndUnit.ResumeLayout(false);
            this.gb_SourceAndUnit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Pass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Fail)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
