/*
 * A Windows Forms page that reads and writes four values of a change-of-supplier object on a
 * meter: passive supplier ID, passive supplier reference, passive date-time of start and
 * activation time. Each write runs the same way: a click handler brackets the work with
 * Global.Start and Global.End, a Write method copies the control's value into the shared coTSClass
 * through a Fill method, then calls the matching Set method with the inherited dlmsOper. Reads are
 * the mirror image: the Read call fills coTSClass and a Show method copies the value back into the
 * control. Every outcome, including caught exceptions, is reported through ShowStatusText.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Melsazo;
using SmartSet.Forms.ClassTemplate.Jade;
using SmartSet.Common.Forms;
using SmartSet.Forms.Configure;
using SmartSet.Forms;
using BLL;
using CustomDateTimeCtrl;

namespace SmartSet.Forms.CGI
{
    public class ChangeOfSupplierForm : GGIForm
    {
        /// <summary>
        /// The single object both directions go through; Fill methods write into it and Show
        /// methods read from it. It stays null unless the two-argument constructor runs, and each
        /// method checks for null first.
        /// </summary>
        protected CoTSClass coTSClass = null;
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.Button btn_WritePassiveSupplierReference;
        protected System.Windows.Forms.TextBox tb_PassiveSupplierReference;
        protected System.Windows.Forms.Label lab_PassiveSupplierReference;
        protected System.Windows.Forms.Button btn_WritePassiveSupplierID;
        protected System.Windows.Forms.TextBox tb_PassiveSupplierID;
        protected System.Windows.Forms.Label lab_PassiveSupplierID;
        protected System.Windows.Forms.Button btn_WritePassiveDateTimeofStart;
        protected System.Windows.Forms.Label lab_PassiveDateTimeofStart;
        protected System.Windows.Forms.Button btn_WriteActivationTime;
        protected CustomDateTimeCtrl.CustomDateTimeControl cdt_PassiveDateTimeOfStart;
        protected System.Windows.Forms.Label lab_ActivationTime;
        protected CustomDateTimeCtrl.CustomDateTimeControl cdt_ActivationTime;
        protected System.Windows.Forms.Button btn_ReadActivationTime;
        protected System.Windows.Forms.Button btn_ReadPassiveDateTimeofStart;
        protected System.Windows.Forms.Button btn_ReadPassiveSupplierReference;
        protected System.Windows.Forms.Button btn_ReadPassiveSupplierID;

        /// <summary>
        /// Builds the controls only, so coTSClass stays null and every Read or Write button returns
        /// false without any status message.
        /// </summary>
        public ChangeOfSupplierForm()
        {
            InitializeComponent();
        }
        public ChangeOfSupplierForm(DLMSOperator dlms, DeviceClass device)
            : base(dlms, device)
        {
            InitializeComponent();
            // Only this constructor creates coTSClass, bound to the same device given to the base
            // form; the string is passed to CoTSClass as written.
            coTSClass = new CoTSClass(device, "0000410101FF");
        }
        private void tb_PassiveSupplierID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typed keys are screened by Global.CheckNumber, but pasted text does not raise
            // KeyPress, so the conversion in FillPassiveSupplierId can still meet non-numeric
            // text.
            Global.CheckNumber(sender, e);
        }

        private void btn_WritePassiveSupplierID_Click(object sender, EventArgs e)
        {
            // Global.Start here and Global.End in the finally block always run as a pair, even
            // when the write throws.
            Global.Start((Button)sender, this);
            try
            {
                // Only this write checks for empty input; the other three writes send whatever
                // their controls hold.
                if (CheckPassiveSupplierIdValid())
                {
                    this.WritePassiveSupplierId();
                }
            }
            catch (Exception ex)
            {
                // Exceptions such as a failed number conversion end up here as an error status
                // instead of escaping the event handler.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Returns true only when the device accepts the value. It returns false with no message if
        /// coTSClass or dlmsOper is null, or with the DLMS error text if the Set call fails. The
        /// click handler ignores the result.
        /// </summary>
        private bool WritePassiveSupplierId()
        {
            if (coTSClass != null && dlmsOper != null)
            {
                // Must come before the Set call, because the Set call sends whatever is currently
                // stored in coTSClass.
                this.FillPassiveSupplierId();
                if (coTSClass.SetPassiveSupplierId(dlmsOper))
                {
                    ShowStatusText(Const.S_Write+lab_PassiveSupplierID.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Write + lab_PassiveSupplierID.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        private void FillPassiveSupplierId()
        {
            if (coTSClass != null)
            {
                // Accepts 0 through 65535; for example "42" becomes 42, "70000" throws
                // OverflowException and "4a" throws FormatException, and the click handler's catch
                // reports either one.
                coTSClass.PassiveSupplierId = Convert.ToUInt16(tb_PassiveSupplierID.Text);
            }
        }

        /// <summary>
        /// Blocks only null or empty text: it shows a message and moves focus to the box, so the
        /// write is skipped. Range is left to Convert.ToUInt16.
        /// </summary>
        private bool CheckPassiveSupplierIdValid()
        {
            bool result = true;
            if (String.IsNullOrEmpty(tb_PassiveSupplierID.Text))
            {
                DialogForm.Msg("Please enter " + this.lab_PassiveSupplierID.Text);
                tb_PassiveSupplierID.Focus();
                result = false;
            }
            return result;
        }

        private void btn_WritePassiveSupplierReference_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                WritePassiveSupplierReference();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Follows the same steps as WritePassiveSupplierId, but runs no input check before
        /// filling.
        /// </summary>
        private bool WritePassiveSupplierReference()
        {
            if (coTSClass != null && dlmsOper != null)
            {
                this.FillPassiveSupplierReference();
                if (coTSClass.SetPassiveSupplierReference(dlmsOper))
                {
                    ShowStatusText(Const.S_Write + lab_PassiveSupplierReference.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Write + lab_PassiveSupplierReference.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        private void FillPassiveSupplierReference()
        {
            if (coTSClass != null)
            {
                // Text becomes an octet string through Global.StringToOctetString;
                // ShowPassiveSupplierReference converts back with Global.OctetStringToString.
                coTSClass.PassiveSupplierReference = Global.StringToOctetString(tb_PassiveSupplierReference.Text);
            }
        }
        
        private void btn_WritePassiveDateTimeofStart_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                WritePassiveDateTimeOfStart();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private bool WritePassiveDateTimeOfStart()
        {
            if (coTSClass != null && dlmsOper != null)
            {
                this.FillPassiveDateTimeOfStart();
                if (coTSClass.SetPassiveDateTimeOfStart(dlmsOper))
                {
                    ShowStatusText(Const.S_Write + lab_PassiveDateTimeofStart.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Write + lab_PassiveDateTimeofStart.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        private void FillPassiveDateTimeOfStart()
        {
            if (coTSClass != null)
            {

                // The control's date type and the DLMS date type are different classes, so the
                // seven fields (year, month, day of month, day of week, hour, minute, seconds) are
                // copied one by one.
                CustomDateTime cdt = this.cdt_PassiveDateTimeOfStart.CustomDateTime;
                coTSClass.PassiveDateTime = new Melsazo.DLMS.CustomDateTime(cdt.Year, cdt.Month, cdt.Dayofmonth, cdt.Dayofweek, cdt.Hour, cdt.Minute, cdt.Seconds);
            }
        }

        private void btn_WriteActivationTime_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                WriteActivationTime();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Same steps as the other writes, except the status text starts with Const.S_Set instead
        /// of Const.S_Write.
        /// </summary>
        private bool WriteActivationTime()
        {
            if (coTSClass != null && dlmsOper != null)
            {
                this.FillActivationTime();
                if (coTSClass.SetActivationTime(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_ActivationTime.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_ActivationTime.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        private void FillActivationTime()
        {
            if (coTSClass != null)
            {
                CustomDateTime cdt = this.cdt_ActivationTime.CustomDateTime;
                // Same seven-field copy as FillPassiveDateTimeOfStart, from the activation-time
                // control.
                Melsazo.DLMS.CustomDateTime c = new Melsazo.DLMS.CustomDateTime(cdt.Year, cdt.Month, cdt.Dayofmonth, cdt.Dayofweek, cdt.Hour, cdt.Minute, cdt.Seconds);
                coTSClass.ActivationTime = c;
            }
        }

        private void ChangeOfSupplierForm_Load(object sender, EventArgs e)
        {
            // Picks the first logical device and the fourth client entry of the inherited combo
            // boxes. Setting index 3 throws ArgumentOutOfRangeException if the client list has
            // fewer than four items.
            this.cb_LogicalDevice.SelectedIndex = 0;
            this.cb_Client.SelectedIndex = 3;
        }

        private void btn_ReadPassiveSupplierID_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadPassiveSupplierId();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// On success the value is shown and then reported. On failure the text box is left
        /// untouched, so it keeps its earlier contents beside the error status.
        /// </summary>
        private bool ReadPassiveSupplierId()
        {
            if (coTSClass != null && dlmsOper != null)
            {
                if (coTSClass.ReadPassiveSupplierId(dlmsOper))
                {
                    this.ShowPassiveSupplierId();
                    ShowStatusText(Const.S_Read + lab_PassiveSupplierID.Text + " " + Const.S_Succ);
                    return true;
                }
                ShowStatusText(Const.S_Read + lab_PassiveSupplierID.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        private void ShowPassiveSupplierId()
        {
            if (coTSClass != null)
            {
                // The number is shown in decimal form, so a stored 42 appears as "42", ready to be
                // written back unchanged.
                tb_PassiveSupplierID.Text = coTSClass.PassiveSupplierId.ToString();
            }
        }

        private void btn_ReadPassiveSupplierReference_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadPassiveSupplierReference();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Same read pattern as ReadPassiveSupplierId, for the octet-string reference.
        /// </summary>
        private bool ReadPassiveSupplierReference()
        {
            if (coTSClass != null && dlmsOper != null)
            {
                if (coTSClass.ReadPassiveSupplierReference(dlmsOper))
                {
                    this.ShowPassiveSupplierReference();
                    ShowStatusText(Const.S_Read + lab_PassiveSupplierReference.Text + " " + Const.S_Succ);
                    return true;
                }
                ShowStatusText(Const.S_Read + lab_PassiveSupplierReference.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        private void ShowPassiveSupplierReference()
        {
            if (coTSClass != null)
            {
                tb_PassiveSupplierReference.Text = Global.OctetStringToString(coTSClass.PassiveSupplierReference);
            }
        }

        private void btn_ReadPassiveDateTimeofStart_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadPassiveDateTimeOfStart();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Same read pattern; the date control is only updated when the read succeeds.
        /// </summary>
        private bool ReadPassiveDateTimeOfStart()
        {
            if (coTSClass != null && dlmsOper != null)
            {
                if (coTSClass.ReadPassiveDateTimeOfStart(dlmsOper))
                {
                    this.ShowPassiveDateTimeOfStart();
                    ShowStatusText(Const.S_Read + lab_PassiveDateTimeofStart.Text + " " + Const.S_Succ);
                    return true;
                }
                ShowStatusText(Const.S_Read + lab_PassiveDateTimeofStart.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        private void ShowPassiveDateTimeOfStart()
        {
            if (coTSClass != null)
            {
                Melsazo.DLMS.CustomDateTime cdt = coTSClass.PassiveDateTime;
                // The reverse of the Fill copy: DLMS date fields go into a new control date, which
                // replaces the one shown.
                CustomDateTimeCtrl.CustomDateTime ctcdt = new CustomDateTimeCtrl.CustomDateTime(cdt.Year, cdt.Month, cdt.Dayofmonth, cdt.Dayofweek, cdt.Hour, cdt.Minute, cdt.Seconds);
                cdt_PassiveDateTimeOfStart.CustomDateTime = ctcdt;
            }
        }

        private void btn_ReadActivationTime_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadActivationTime();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Same read pattern as the other three, for the activation time.
        /// </summary>
        private bool ReadActivationTime()
        {
            if (coTSClass != null && dlmsOper != null)
            {
                if (coTSClass.ReadActivationTime(dlmsOper))
                {
                    this.ShowActivationTime();
                    ShowStatusText(Const.S_Read + lab_ActivationTime.Text + " " + Const.S_Succ);
                    return true;
                }
                ShowStatusText(Const.S_Read + lab_ActivationTime.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        private void ShowActivationTime()
        {
            if (coTSClass != null)
            {
                Melsazo.DLMS.CustomDateTime cdt = coTSClass.ActivationTime;
                // Builds the control's date from the seven DLMS fields, as
                // ShowPassiveDateTimeOfStart does.
                CustomDateTimeCtrl.CustomDateTime ctcdt = new CustomDateTimeCtrl.CustomDateTime(cdt.Year, cdt.Month, cdt.Dayofmonth, cdt.Dayofweek, cdt.Hour, cdt.Minute, cdt.Seconds);
                cdt_ActivationTime.CustomDateTime = ctcdt;
            }
        }

        /// <summary>
        /// Frees the components container only when disposing is true, then always hands over to
        /// the base form for the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the sixteen controls on the inherited tabPage1 and arranges them in four rows of
        /// label, input, Read button (x=414) and Write button (x=495), running from y=155 to y=428.
        /// Each SetChildIndex(…, 0) moves a control to the front, so the last one listed ends up
        /// frontmost. The method also resizes the inherited combo boxes, wires every Click,
        /// KeyPress and Load handler, and suspends layout on the inherited containers until all
        /// settings are in place.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_WritePassiveDateTimeofStart = new System.Windows.Forms.Button();
            this.lab_PassiveDateTimeofStart = new System.Windows.Forms.Label();
            this.btn_WritePassiveSupplierReference = new System.Windows.Forms.Button();
            this.tb_PassiveSupplierReference = new System.Windows.Forms.TextBox();
            this.lab_PassiveSupplierReference = new System.Windows.Forms.Label();
            this.btn_WritePassiveSupplierID = new System.Windows.Forms.Button();
            this.tb_PassiveSupplierID = new System.Windows.Forms.TextBox();
            this.lab_PassiveSupplierID = new System.Windows.Forms.Label();
            this.cdt_PassiveDateTimeOfStart = new CustomDateTimeCtrl.CustomDateTimeControl();
            this.btn_WriteActivationTime = new System.Windows.Forms.Button();
            this.cdt_ActivationTime = new CustomDateTimeCtrl.CustomDateTimeControl();
            this.lab_ActivationTime = new System.Windows.Forms.Label();
            this.btn_ReadActivationTime = new System.Windows.Forms.Button();
            this.btn_ReadPassiveDateTimeofStart = new System.Windows.Forms.Button();
            this.btn_ReadPassiveSupplierReference = new System.Windows.Forms.Button();
            this.btn_ReadPassiveSupplierID = new System.Windows.Forms.Button();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cb_LogicalDevice
            // 
            this.cb_LogicalDevice.Size = new System.Drawing.Size(137, 24);
            // 
            // cb_Client
            // 
            this.cb_Client.Size = new System.Drawing.Size(165, 24);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btn_ReadActivationTime);
            this.tabPage1.Controls.Add(this.btn_ReadPassiveDateTimeofStart);
            this.tabPage1.Controls.Add(this.btn_ReadPassiveSupplierReference);
            this.tabPage1.Controls.Add(this.btn_ReadPassiveSupplierID);
            this.tabPage1.Controls.Add(this.lab_ActivationTime);
            this.tabPage1.Controls.Add(this.cdt_ActivationTime);
            this.tabPage1.Controls.Add(this.btn_WriteActivationTime);
            this.tabPage1.Controls.Add(this.cdt_PassiveDateTimeOfStart);
            this.tabPage1.Controls.Add(this.btn_WritePassiveDateTimeofStart);
            this.tabPage1.Controls.Add(this.lab_PassiveDateTimeofStart);
            this.tabPage1.Controls.Add(this.btn_WritePassiveSupplierReference);
            this.tabPage1.Controls.Add(this.tb_PassiveSupplierReference);
            this.tabPage1.Controls.Add(this.lab_PassiveSupplierReference);
            this.tabPage1.Controls.Add(this.btn_WritePassiveSupplierID);
            this.tabPage1.Controls.Add(this.tb_PassiveSupplierID);
            this.tabPage1.Controls.Add(this.lab_PassiveSupplierID);
            this.tabPage1.Text = "Change Of Supplier";
            this.tabPage1.Controls.SetChildIndex(this.label3, 0);
            this.tabPage1.Controls.SetChildIndex(this.lab_PassiveSupplierID, 0);
            this.tabPage1.Controls.SetChildIndex(this.tb_PassiveSupplierID, 0);
            this.tabPage1.Controls.SetChildIndex(this.btn_WritePassiveSupplierID, 0);
            this.tabPage1.Controls.SetChildIndex(this.lab_PassiveSupplierReference, 0);
            this.tabPage1.Controls.SetChildIndex(this.tb_PassiveSupplierReference, 0);
            this.tabPage1.Controls.SetChildIndex(this.btn_WritePassiveSupplierReference, 0);
            this.tabPage1.Controls.SetChildIndex(this.lab_PassiveDateTimeofStart, 0);
            this.tabPage1.Controls.SetChildIndex(this.btn_WritePassiveDateTimeofStart, 0);
            this.tabPage1.Controls.SetChildIndex(this.cdt_PassiveDateTimeOfStart, 0);
            this.tabPage1.Controls.SetChildIndex(this.btn_WriteActivationTime, 0);
            this.tabPage1.Controls.SetChildIndex(this.cdt_ActivationTime, 0);
            this.tabPage1.Controls.SetChildIndex(this.lab_ActivationTime, 0);
            this.tabPage1.Controls.SetChildIndex(this.btn_ReadPassiveSupplierID, 0);
            this.tabPage1.Controls.SetChildIndex(this.btn_ReadPassiveSupplierReference, 0);
            this.tabPage1.Controls.SetChildIndex(this.btn_ReadPassiveDateTimeofStart, 0);
            this.tabPage1.Controls.SetChildIndex(this.btn_ReadActivationTime, 0);
            // 
            // btn_WritePassiveDateTimeofStart
            // 
            this.btn_WritePassiveDateTimeofStart.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_WritePassiveDateTimeofStart.Location = new System.Drawing.Point(495, 317);
            this.btn_WritePassiveDateTimeofStart.Name = "btn_WritePassiveDateTimeofStart";
            this.btn_WritePassiveDateTimeofStart.Size = new System.Drawing.Size(75, 29);
            this.btn_WritePassiveDateTimeofStart.TabIndex = 21;
            this.btn_WritePassiveDateTimeofStart.Text = "Write";
            this.btn_WritePassiveDateTimeofStart.UseVisualStyleBackColor = true;
            this.btn_WritePassiveDateTimeofStart.Click += new System.EventHandler(this.btn_WritePassiveDateTimeofStart_Click);
            // 
            // lab_PassiveDateTimeofStart
            // 
            this.lab_PassiveDateTimeofStart.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lab_PassiveDateTimeofStart.AutoSize = true;
            this.lab_PassiveDateTimeofStart.Location = new System.Drawing.Point(88, 288);
            this.lab_PassiveDateTimeofStart.Name = "lab_PassiveDateTimeofStart";
            this.lab_PassiveDateTimeofStart.Size = new System.Drawing.Size(162, 16);
            this.lab_PassiveDateTimeofStart.TabIndex = 19;
            this.lab_PassiveDateTimeofStart.Text = "Passive Date Time of Start";
            // 
            // btn_WritePassiveSupplierReference
            // 
            this.btn_WritePassiveSupplierReference.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_WritePassiveSupplierReference.Location = new System.Drawing.Point(495, 243);
            this.btn_WritePassiveSupplierReference.Name = "btn_WritePassiveSupplierReference";
            this.btn_WritePassiveSupplierReference.Size = new System.Drawing.Size(75, 29);
            this.btn_WritePassiveSupplierReference.TabIndex = 18;
            this.btn_WritePassiveSupplierReference.Text = "Write";
            this.btn_WritePassiveSupplierReference.UseVisualStyleBackColor = true;
            this.btn_WritePassiveSupplierReference.Click += new System.EventHandler(this.btn_WritePassiveSupplierReference_Click);
            // 
            // tb_PassiveSupplierReference
            // 
            this.tb_PassiveSupplierReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_PassiveSupplierReference.Location = new System.Drawing.Point(88, 246);
            this.tb_PassiveSupplierReference.Name = "tb_PassiveSupplierReference";
            this.tb_PassiveSupplierReference.Size = new System.Drawing.Size(309, 22);
            this.tb_PassiveSupplierReference.TabIndex = 17;
            // 
            // lab_PassiveSupplierReference
            // 
            this.lab_PassiveSupplierReference.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lab_PassiveSupplierReference.AutoSize = true;
            this.lab_PassiveSupplierReference.Location = new System.Drawing.Point(88, 223);
            this.lab_PassiveSupplierReference.Name = "lab_PassiveSupplierReference";
            this.lab_PassiveSupplierReference.Size = new System.Drawing.Size(166, 16);
            this.lab_PassiveSupplierReference.TabIndex = 16;
            this.lab_PassiveSupplierReference.Text = "Passive Supplier Reference";
            // 
            // btn_WritePassiveSupplierID
            // 
            this.btn_WritePassiveSupplierID.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_WritePassiveSupplierID.Location = new System.Drawing.Point(495, 177);
            this.btn_WritePassiveSupplierID.Name = "btn_WritePassiveSupplierID";
            this.btn_WritePassiveSupplierID.Size = new System.Drawing.Size(75, 29);
            this.btn_WritePassiveSupplierID.TabIndex = 15;
            this.btn_WritePassiveSupplierID.Text = "Write";
            this.btn_WritePassiveSupplierID.UseVisualStyleBackColor = true;
            this.btn_WritePassiveSupplierID.Click += new System.EventHandler(this.btn_WritePassiveSupplierID_Click);
            // 
            // tb_PassiveSupplierID
            // 
            this.tb_PassiveSupplierID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_PassiveSupplierID.Location = new System.Drawing.Point(88, 180);
            this.tb_PassiveSupplierID.Name = "tb_PassiveSupplierID";
            this.tb_PassiveSupplierID.Size = new System.Drawing.Size(309, 22);
            this.tb_PassiveSupplierID.TabIndex = 14;
            this.tb_PassiveSupplierID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_PassiveSupplierID_KeyPress);
            // 
            // lab_PassiveSupplierID
            // 
            this.lab_PassiveSupplierID.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lab_PassiveSupplierID.AutoSize = true;
            this.lab_PassiveSupplierID.Location = new System.Drawing.Point(88, 155);
            this.lab_PassiveSupplierID.Name = "lab_PassiveSupplierID";
            this.lab_PassiveSupplierID.Size = new System.Drawing.Size(120, 16);
            this.lab_PassiveSupplierID.TabIndex = 13;
            this.lab_PassiveSupplierID.Text = "Passive Supplier ID";
            // 
            // cdt_PassiveDateTimeOfStart
            // 
            this.cdt_PassiveDateTimeOfStart.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cdt_PassiveDateTimeOfStart.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cdt_PassiveDateTimeOfStart.IsPersian = false;
            this.cdt_PassiveDateTimeOfStart.Location = new System.Drawing.Point(72, 308);
            this.cdt_PassiveDateTimeOfStart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cdt_PassiveDateTimeOfStart.MaxDay = 31;
            this.cdt_PassiveDateTimeOfStart.Name = "cdt_PassiveDateTimeOfStart";
            this.cdt_PassiveDateTimeOfStart.ShowDay = true;
            this.cdt_PassiveDateTimeOfStart.ShowMonth = true;
            this.cdt_PassiveDateTimeOfStart.ShowWeek = true;
            this.cdt_PassiveDateTimeOfStart.ShowYear = true;
            this.cdt_PassiveDateTimeOfStart.Size = new System.Drawing.Size(325, 38);
            this.cdt_PassiveDateTimeOfStart.TabIndex = 22;
            // 
            // btn_WriteActivationTime
            // 
            this.btn_WriteActivationTime.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_WriteActivationTime.Location = new System.Drawing.Point(495, 399);
            this.btn_WriteActivationTime.Name = "btn_WriteActivationTime";
            this.btn_WriteActivationTime.Size = new System.Drawing.Size(75, 29);
            this.btn_WriteActivationTime.TabIndex = 23;
            this.btn_WriteActivationTime.Text = "Write";
            this.btn_WriteActivationTime.UseVisualStyleBackColor = true;
            this.btn_WriteActivationTime.Click += new System.EventHandler(this.btn_WriteActivationTime_Click);
            // 
            // cdt_ActivationTime
            // 
            this.cdt_ActivationTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cdt_ActivationTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cdt_ActivationTime.IsPersian = false;
            this.cdt_ActivationTime.Location = new System.Drawing.Point(72, 388);
            this.cdt_ActivationTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cdt_ActivationTime.MaxDay = 31;
            this.cdt_ActivationTime.Name = "cdt_ActivationTime";
            this.cdt_ActivationTime.ShowDay = true;
            this.cdt_ActivationTime.ShowMonth = true;
            this.cdt_ActivationTime.ShowWeek = true;
            this.cdt_ActivationTime.ShowYear = true;
            this.cdt_ActivationTime.Size = new System.Drawing.Size(326, 38);
            this.cdt_ActivationTime.TabIndex = 24;
            // 
            // lab_ActivationTime
            // 
            this.lab_ActivationTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lab_ActivationTime.AutoSize = true;
            this.lab_ActivationTime.Location = new System.Drawing.Point(88, 368);
            this.lab_ActivationTime.Name = "lab_ActivationTime";
            this.lab_ActivationTime.Size = new System.Drawing.Size(96, 16);
            this.lab_ActivationTime.TabIndex = 25;
            this.lab_ActivationTime.Text = "Activation Time";
            // 
            // btn_ReadActivationTime
            // 
            this.btn_ReadActivationTime.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_ReadActivationTime.Location = new System.Drawing.Point(414, 399);
            this.btn_ReadActivationTime.Name = "btn_ReadActivationTime";
            this.btn_ReadActivationTime.Size = new System.Drawing.Size(75, 29);
            this.btn_ReadActivationTime.TabIndex = 29;
            this.btn_ReadActivationTime.Text = "Read";
            this.btn_ReadActivationTime.UseVisualStyleBackColor = true;
            this.btn_ReadActivationTime.Click += new System.EventHandler(this.btn_ReadActivationTime_Click);
            // 
            // btn_ReadPassiveDateTimeofStart
            // 
            this.btn_ReadPassiveDateTimeofStart.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_ReadPassiveDateTimeofStart.Location = new System.Drawing.Point(414, 317);
            this.btn_ReadPassiveDateTimeofStart.Name = "btn_ReadPassiveDateTimeofStart";
            this.btn_ReadPassiveDateTimeofStart.Size = new System.Drawing.Size(75, 29);
            this.btn_ReadPassiveDateTimeofStart.TabIndex = 28;
            this.btn_ReadPassiveDateTimeofStart.Text = "Read";
            this.btn_ReadPassiveDateTimeofStart.UseVisualStyleBackColor = true;
            this.btn_ReadPassiveDateTimeofStart.Click += new System.EventHandler(this.btn_ReadPassiveDateTimeofStart_Click);
            // 
            // btn_ReadPassiveSupplierReference
            // 
            this.btn_ReadPassiveSupplierReference.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_ReadPassiveSupplierReference.Location = new System.Drawing.Point(414, 243);
            this.btn_ReadPassiveSupplierReference.Name = "btn_ReadPassiveSupplierReference";
            this.btn_ReadPassiveSupplierReference.Size = new System.Drawing.Size(75, 29);
            this.btn_ReadPassiveSupplierReference.TabIndex = 27;
            this.btn_ReadPassiveSupplierReference.Text = "Read";
            this.btn_ReadPassiveSupplierReference.UseVisualStyleBackColor = true;
            this.btn_ReadPassiveSupplierReference.Click += new System.EventHandler(this.btn_ReadPassiveSupplierReference_Click);
            // 
            // btn_ReadPassiveSupplierID
            // 
            this.btn_ReadPassiveSupplierID.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_ReadPassiveSupplierID.Location = new System.Drawing.Point(414, 177);
            this.btn_ReadPassiveSupplierID.Name = "btn_ReadPassiveSupplierID";
            this.btn_ReadPassiveSupplierID.Size = new System.Drawing.Size(75, 29);
            this.btn_ReadPassiveSupplierID.TabIndex = 26;
            this.btn_ReadPassiveSupplierID.Text = "Read";
            this.btn_ReadPassiveSupplierID.UseVisualStyleBackColor = true;
            this.btn_ReadPassiveSupplierID.Click += new System.EventHandler(this.btn_ReadPassiveSupplierID_Click);
            // 
            // ChangeOfSupplierForm
            // 
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "ChangeOfSupplierForm";
            this.Load += new System.EventHandler(this.ChangeOfSupplierForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
