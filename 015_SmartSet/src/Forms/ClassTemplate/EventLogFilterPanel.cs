/*
 * Hosts a panel that reads and writes an event log filter made of two strings, using a DataClass
 * and a DLMSOperator. The Read and Set buttons disable themselves while they call
 * ReadEventLogFilter or SetEventLogFilter, and they send any exception to the status callback.
 * Reading calls dataClass.Get and copies the first two entries of dataClass.Value into the two
 * text boxes. Setting first checks that each box holds 256 characters once spaces are removed,
 * then sends both strings as a list. Each result is reported as status text through
 * onDelegateRecState and as a pass or fail icon.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using BLL;
using SmartSet;
using SmartSet.Common;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Both constructor arguments are kept for every later read and write. With a null DataClass
    /// the group keeps its default title, and both operations return false without contacting the
    /// device.
    /// </summary>
    public class EventLogFilterPanel : Panel
    {
        DLMSOperator dlmsOper = null;
        DataClass dataClass = null;

        /// <summary>
        /// Status callback; ShowStatusText does nothing while it is null. Assigning this field
        /// directly does not pass the callback on to dataClass the way the property below does.
        /// </summary>
        public SmartSet.Common.Forms.DelegateRecvState onDelegateRecState;
        public SmartSet.Common.Forms.DelegateRecvState DelegateRecvState
        {
            set
            {
                // Forwarding the callback to dataClass lets it report through the same status
                // channel; when dataClass is null only this panel uses it.
                onDelegateRecState = value;
                if (dataClass != null)
                    dataClass.onDelegateRecState = value;
            }
            get { return onDelegateRecState; }
        }
        #region 界面设置


        private GroupBox gb_EventLogFilter;
        private SplitContainer splitContainer1;
        private RichTextBox rtb_Array0;
        private RichTextBox rtb_Array1;
        private Panel pnl_Right;
        private Button btn_ReadI;
        private Button btn_SetI;
        private Label lab_Arrary0;
        private Label lab_Array1;
        private PictureBox pb_Fail;
        private PictureBox pb_Pass;


        /// <summary>
        /// InitInterface reads dataClass to build the group title, so both fields must be assigned
        /// before it runs.
        /// </summary>
        public EventLogFilterPanel(DLMSOperator dlms, DataClass data)
        {
            dlmsOper = dlms;
            dataClass = data;

            ///初始化界面控件
            InitInterface();
        }



        private void InitInterface()
        {
            this.gb_EventLogFilter = new System.Windows.Forms.GroupBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.rtb_Array0 = new System.Windows.Forms.RichTextBox();
            this.pnl_Right = new System.Windows.Forms.Panel();
            this.btn_ReadI = new System.Windows.Forms.Button();
            this.btn_SetI = new System.Windows.Forms.Button();
            this.lab_Arrary0 = new System.Windows.Forms.Label();
            this.lab_Array1 = new System.Windows.Forms.Label();
            this.rtb_Array1 = new System.Windows.Forms.RichTextBox();
            this.pb_Fail = new System.Windows.Forms.PictureBox();
            this.pb_Pass = new System.Windows.Forms.PictureBox();

            // Layout is suspended on these containers while children are added and positioned, and
            // resumed at the end so it runs once.
            this.gb_EventLogFilter.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnl_Right.SuspendLayout();

            // 
            // this
            // 
            this.Size = new System.Drawing.Size(638, 243);
            // 
            // gb_EventLogFilter
            // 
            this.Controls.Add(this.gb_EventLogFilter);

            this.gb_EventLogFilter.Controls.Add(this.splitContainer1);
            this.gb_EventLogFilter.Controls.Add(this.pnl_Right);
            this.gb_EventLogFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_EventLogFilter.Location = new System.Drawing.Point(0, 0);
            this.gb_EventLogFilter.Name = "gb_EventLogFilter";
            this.gb_EventLogFilter.Size = new System.Drawing.Size(638, 243);
            this.gb_EventLogFilter.TabIndex = 0;
            this.gb_EventLogFilter.TabStop = false;
            this.gb_EventLogFilter.Text = "Event Log Filter";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 18);
            this.splitContainer1.Name = "splitContainer1";
            // Horizontal orientation stacks Panel1 above Panel2, putting the Event Occur box over
            // the Event Sent box; SplitterDistance 105 gives the top part 105 pixels.
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lab_Arrary0);
            this.splitContainer1.Panel1.Controls.Add(this.rtb_Array0);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.lab_Array1);
            this.splitContainer1.Panel2.Controls.Add(this.rtb_Array1);
            this.splitContainer1.Size = new System.Drawing.Size(535, 222);
            this.splitContainer1.SplitterDistance = 105;
            this.splitContainer1.TabIndex = 0;
            // 
            // lab_Arrary0
            // 
            this.lab_Arrary0.AutoSize = true;
            this.lab_Arrary0.Location = new System.Drawing.Point(7, 7);
            this.lab_Arrary0.Name = "lab_Arrary0";
            this.lab_Arrary0.Size = new System.Drawing.Size(79, 16);
            this.lab_Arrary0.TabIndex = 1;
            this.lab_Arrary0.Text = "Event Occur";
            // 
            // lab_Array1
            // 
            this.lab_Array1.AutoSize = true;
            this.lab_Array1.Location = new System.Drawing.Point(6, 8);
            this.lab_Array1.Name = "lab_Array1";
            this.lab_Array1.Size = new System.Drawing.Size(71, 16);
            this.lab_Array1.TabIndex = 3;
            this.lab_Array1.Text = "Event Sent";
            // 
            // rtb_Array0
            // 
            this.rtb_Array0.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // Anchored on all four sides, the box grows and shrinks with its split panel.
            this.rtb_Array0.Location = new System.Drawing.Point(7, 28);
            this.rtb_Array0.Name = "rtb_Array0";
            this.rtb_Array0.Size = new System.Drawing.Size(522, 74);
            this.rtb_Array0.TabIndex = 0;
            this.rtb_Array0.Text = "";
            // Setting both Font and SelectionFont makes text assigned or typed later use Arial 10
            // as well.
            this.rtb_Array0.Font = new Font("Arial", 10f);
            this.rtb_Array0.SelectionFont = new Font("Arial", 10f);
            this.rtb_Array0.LanguageOption = RichTextBoxLanguageOptions.UIFonts;
            // 
            // rtb_Array1
            // 
            this.rtb_Array1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtb_Array1.Location = new System.Drawing.Point(6, 29);
            this.rtb_Array1.Name = "rtb_Array1";
            this.rtb_Array1.Size = new System.Drawing.Size(522, 76);
            this.rtb_Array1.TabIndex = 2;
            this.rtb_Array1.Text = "";

            this.rtb_Array1.Font = new Font("Arial", 10f);
            this.rtb_Array1.SelectionFont = new Font("Arial", 10f);
            this.rtb_Array1.LanguageOption = RichTextBoxLanguageOptions.UIFonts;
            // 
            // pnl_Right
            // 
            this.pnl_Right.Controls.Add(this.pb_Fail);
            this.pnl_Right.Controls.Add(this.pb_Pass);
            this.pnl_Right.Controls.Add(this.btn_ReadI);
            this.pnl_Right.Controls.Add(this.btn_SetI);
            // Docked right at width 97, the button column takes the right edge and the fill-docked
            // split container takes the rest of the group box.
            this.pnl_Right.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnl_Right.Location = new System.Drawing.Point(538, 18);
            this.pnl_Right.Name = "pnl_Right";
            this.pnl_Right.Size = new System.Drawing.Size(97, 222);
            this.pnl_Right.TabIndex = 1;
            // 
            // btn_ReadI
            // 
            this.btn_ReadI.Location = new System.Drawing.Point(15, 30);
            this.btn_ReadI.Name = "btn_ReadI";
            this.btn_ReadI.Size = new System.Drawing.Size(66, 27);
            this.btn_ReadI.TabIndex = 23;
            this.btn_ReadI.Text = "Read";
            this.btn_ReadI.UseVisualStyleBackColor = true;
            this.btn_ReadI.Click += new System.EventHandler(this.btn_ReadI_Click);
            // 
            // btn_SetI
            // 
            this.btn_SetI.Location = new System.Drawing.Point(15, 72);
            this.btn_SetI.Name = "btn_SetI";
            this.btn_SetI.Size = new System.Drawing.Size(66, 27);
            this.btn_SetI.TabIndex = 24;
            this.btn_SetI.Text = "Set";
            this.btn_SetI.UseVisualStyleBackColor = true;
            this.btn_SetI.Click += new System.EventHandler(this.btn_SetI_Click);
            // 
            // pb_Fail
            // 
            this.pb_Fail.Location = new System.Drawing.Point(40, 120);
            this.pb_Fail.Name = "pb_Fail";
            this.pb_Fail.Size = new System.Drawing.Size(16, 17);
            this.pb_Fail.TabIndex = 27;
            this.pb_Fail.TabStop = false;
            // The icon is loaded from an img folder under the application base directory during
            // construction, so a missing file makes new Bitmap throw out of the constructor.
            this.pb_Fail.Image = new Bitmap(AppDomain.CurrentDomain.BaseDirectory + "img/fail.ico");
            this.pb_Fail.Visible = false;
            // 
            // pb_Pass
            // 
            this.pb_Pass.Location = new System.Drawing.Point(40, 120);
            this.pb_Pass.Name = "pb_Pass";
            this.pb_Pass.Size = new System.Drawing.Size(16, 17);
            this.pb_Pass.TabIndex = 26;
            this.pb_Pass.TabStop = false;
            this.pb_Pass.Image = new Bitmap(AppDomain.CurrentDomain.BaseDirectory + "img/pass.ico");
            this.pb_Pass.Visible = false;
            this.gb_EventLogFilter.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.pnl_Right.ResumeLayout(false);

            // With a DataClass, the title becomes its Name plus its oBis passed through
            // Common.Common.Hex2OBISCode. This title is repeated in every status message.
            if(dataClass != null)
            this.gb_EventLogFilter.Text = dataClass.Name + "("+Common.Common.Hex2OBISCode(dataClass.oBis)+")";
        }
        #endregion



        #region 响应函数
        /// <summary>
        /// 设置事件日志过滤器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_SetI_Click(object sender, EventArgs e)
        {
            (sender as Button).Enabled = false;
            // The button is disabled during the call and re-enabled in finally, so it comes back
            // even when SetEventLogFilter throws. The exception message goes out as error status
            // instead of leaving the event handler.
            try
            {
                SetEventLogFilter();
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


        /// <summary>
        /// Returns true only when both boxes pass CheckValid, dataClass exists and
        /// dataClass.SetEventLogFilter succeeds. CheckValid runs first, so a bad box shows its
        /// dialog even when dataClass is null. A failed check or a null dataClass returns false
        /// with no status text and no icon change.
        /// </summary>
        public bool SetEventLogFilter()
        {
            if (CheckValid() && dataClass != null)
            {
                List<string> filterList = FillFilterList();
                if (dataClass.SetEventLogFilter(dlmsOper,filterList))
                {
                    ShowStatusText(Const.S_Set + gb_EventLogFilter.Text + " " + Const.S_Succ, en_state.en_normal);
                    SetImageStatus(en_state.en_normal);
                    return true;
                }
                else
                {
                    // The failure text appends the ErrorMessage that the DLMS layer holds after
                    // the request, read through dlmsOper.GetClassDLMS.
                    ShowStatusText(Const.S_Set + gb_EventLogFilter.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    SetImageStatus(en_state.en_error);
                }
            }
            return false;
        }

        /// <summary>
        /// Each box must hold exactly 256 characters after only space characters are removed, so
        /// line breaks or tabs still count. For example, 256 characters with any number of spaces
        /// between them pass, while 255 or 257 fail. The first box is checked first, and the first
        /// invalid box gets a dialog and focus.
        /// </summary>
        private bool CheckValid()
        {
            if (rtb_Array0.Text.Replace(" ","").Length != 256)
            {
                DialogForm.Msg(lab_Arrary0.Text + " is invalid.");
                rtb_Array0.Focus();
                return false;
            }
            if (rtb_Array1.Text.Replace(" ", "").Length != 256)
            {
                DialogForm.Msg(lab_Array1.Text + " is invalid.");
                rtb_Array1.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// The order is fixed: index 0 comes from the Event Occur box and index 1 from Event Sent,
        /// matching the indexes ShowEventLogFilter reads back. Spaces are removed exactly as
        /// CheckValid did when it measured length.
        /// </summary>
        private List<string> FillFilterList()
        {
            return new List<string>() { rtb_Array0.Text.Replace(" ", ""), rtb_Array1.Text.Replace(" ", "") };
        }
        /// <summary>
        /// 读取事件日志过滤器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ReadI_Click(object sender, EventArgs e)
        {
            (sender as Button).Enabled = false;
            // Uses the same disable, catch and re-enable pattern as the Set button, around
            // ReadEventLogFilter.
            try
            {
                ReadEventLogFilter();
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


        /// <summary>
        /// Returns true only after dataClass.Get succeeds, and the boxes are filled before the
        /// success status is sent. A null dataClass returns false silently, and a failed Get leaves
        /// the boxes as they were.
        /// </summary>
        public bool ReadEventLogFilter()
        {
            if (dataClass != null)
            {
                if (dataClass.Get(dlmsOper))
                {
                    ShowEventLogFilter();
                    ShowStatusText(Const.S_Read + gb_EventLogFilter.Text + " " + Const.S_Succ, en_state.en_normal);
                    SetImageStatus(en_state.en_normal);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + gb_EventLogFilter.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    SetImageStatus(en_state.en_error);
                }
            }
            return false;
        }
       
        private void ShowEventLogFilter()
        {
            // dataClass.Value is cast directly to List<string>, so any other type throws
            // InvalidCastException to the caller. A list with fewer than two entries leaves the
            // boxes unchanged, and entries after the second are ignored.
            if (dataClass != null && dataClass.Value != null)
            {
                List<string> filterList = (List<string>)dataClass.Value;
                if(filterList.Count > 1)
                {
                    // Global.SplitBySpace reformats each string before display. Because CheckValid
                    // and FillFilterList strip spaces, any spaces it adds affect neither the
                    // length check nor the value sent back.
                    rtb_Array0.Text = Global.SplitBySpace(filterList[0]);
                    rtb_Array1.Text = Global.SplitBySpace(filterList[1]);
                }
            }
        }

        /// <summary>
        /// Shows the fail icon for en_error and the pass icon for en_normal; any other state hides
        /// both.
        /// </summary>
        private void SetImageStatus(en_state en_state)
        {
            pb_Fail.Visible = (en_state == en_state.en_error ? true : false);
            pb_Pass.Visible = (en_state == en_state.en_normal ? true : false);
        }

        // <summary>
        // 显示状态栏提示信息
        // </summary>
        // <param name="message"></param>
        // <param name="state"></param>
        void ShowStatusText(string message, en_state state)
        {
            // Without a registered callback, status messages are dropped, including exceptions
            // caught by the button handlers.
            if (onDelegateRecState != null)
            {
                onDelegateRecState(message, state);
            }
        }
        #endregion
    }
}
