/*
 * Builds a top-docked panel with a group box holding three digit-filtered text boxes (L1, L2, L3),
 * Read and Set buttons, and a pass/fail icon pair for one threshold object held in myClass. Read
 * runs through ReadOBISValue, which has myClass read itself over dlmsOper and then copies L1 to L3
 * into the text boxes. Set runs through SetOBISValue, which parses the text boxes back into
 * myClass and has it write itself. Both paths clear the icons first, then report the outcome
 * through ShowStatusText (the optional onDelegateRecState callback) and SetImageStatus. Only the
 * two-argument constructor creates the controls, so showType and both operations need an instance
 * built that way.
 */
using System;
using System.Windows.Forms;
using BLL;
using System.Drawing;
using SmartSet.Common;

namespace SmartSet.Forms.Configure.Rose
{
    public class RoseThresholdSetPanel : Panel
    {
        /// <summary>
        /// Source and target of L1 to L3. Its name and oBis make up the group box caption, so it
        /// must be non-null when the two-argument constructor runs. After construction, a null
        /// value makes ReadOBISValue return false and SetOBISValue return without doing anything.
        /// </summary>
        public RoseThresholdClass myClass;
        protected DLMSOperator dlmsOper;
        /// <summary>
        /// Optional receiver for every status message. When it is null, ShowStatusText drops the
        /// message and only the icons change.
        /// </summary>
        public Common.Forms.DelegateRecvState onDelegateRecState;

        protected GroupBox gbThreshold;
        protected TextBox tbL3;
        protected Label labL3;
        protected TextBox tbL2;
        protected Label labL2;
        protected TextBox tbL1;
        protected Label labL1;
        protected Button btnRead;
        protected Button btnSet;
        /// <summary>
        /// Write-only property. It forwards to the virtual ChangeShowType so that subclasses can
        /// toggle their own controls as well.
        /// </summary>
        public EN_ShowType showType
        {
            set { ChangeShowType(value); }
        }

        /// <summary>
        /// Only ST_Set shows the Set button. Any other value hides it, and Read stays visible in
        /// every mode.
        /// </summary>
        protected virtual void ChangeShowType(EN_ShowType value)
        {
            btnSet.Visible = value == EN_ShowType.ST_Set;
        }

        /// <summary>
        /// Creates no child controls and sets no size. Setting showType or calling either operation
        /// on such an instance dereferences unset fields.
        /// </summary>
        public RoseThresholdSetPanel() : base()
        {
        }
        /// <summary>
        /// The fields are assigned before InitInterface because CreateControls reads myClass for
        /// the caption.
        /// </summary>
        public RoseThresholdSetPanel(RoseThresholdClass _myClass, DLMSOperator dlmsoper) : this()
        {
            myClass=_myClass;
            dlmsOper=dlmsoper;
            InitInterface();
        }
        /// <summary>
        /// Fixes the height to 70, builds the base controls, and then calls the hook. Subclass code
        /// in InitOtherControls can therefore rely on every base control already existing.
        /// </summary>
        private void InitInterface()
        {
            this.Height = 70;

            CreateControls();
            InitOtherControls();
        }

        /// <summary>
        /// Empty extension point that runs once, after the base controls are built.
        /// </summary>
        protected virtual void InitOtherControls()
        {
        }

        private void CreateControls()
        {
            gbThreshold = new GroupBox();
            btnSet = new Button();
            btnRead = new Button();
            tbL3 = new TextBox();
            labL3 = new Label();
            tbL2 = new TextBox();
            labL2 = new Label();
            tbL1 = new TextBox();
            labL1 = new Label();
            //
            // pnl_Item
            //
            Controls.Add(gbThreshold);
            Dock = DockStyle.Top;
            Location = new System.Drawing.Point(0, 0);
            Name = "pnl_Item";
            Controls.Add(this.gbThreshold);
            // 
            // gbThreshold
            // 
            this.gbThreshold.Controls.Add(this.pnl_Img);
            this.gbThreshold.Controls.Add(this.btnSet);
            this.gbThreshold.Controls.Add(this.btnRead);
            this.gbThreshold.Controls.Add(this.tbL3);
            this.gbThreshold.Controls.Add(this.labL3);
            this.gbThreshold.Controls.Add(this.tbL2);
            this.gbThreshold.Controls.Add(this.labL2);
            this.gbThreshold.Controls.Add(this.tbL1);
            this.gbThreshold.Controls.Add(this.labL1);
            this.gbThreshold.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbThreshold.Location = new System.Drawing.Point(0, 0);
            this.gbThreshold.Name = "gbThreshold";
            this.gbThreshold.Size = new System.Drawing.Size(645, 61);
            this.gbThreshold.TabIndex = 8;
            this.gbThreshold.TabStop = false;
            // Caption is the object name followed by the OBIS code in parentheses, formatted from
            // oBis by Hex2OBISCode.
            this.gbThreshold.Text = myClass.name + "(" + Common.Common.Hex2OBISCode(myClass.oBis) + ")";
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(496, 26);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(53, 26);
            this.btnSet.TabIndex = 15;
            this.btnSet.Text = "Set";
            this.btnSet.UseVisualStyleBackColor = true;
            // Set parses the text boxes and writes them through SetOBISValue.
            this.btnSet.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(434, 26);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(53, 26);
            this.btnRead.TabIndex = 14;
            this.btnRead.Text = "Read";
            this.btnRead.UseVisualStyleBackColor = true;
            // Read fills the text boxes through ReadOBISValue.
            this.btnRead.Click += new System.EventHandler(this.btn_Read_Click);
            // 
            // tbL3
            // 
            this.tbL3.Location = new System.Drawing.Point(334, 28);
            this.tbL3.Name = "tbL3";
            this.tbL3.Size = new System.Drawing.Size(75, 22);
            this.tbL3.TabIndex = 13;
            // All three text boxes share the same key filter, so L2 and L3 get the same input rule
            // as L1.
            this.tbL3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbL1_KeyPress);
            // 
            // labL3
            // 
            this.labL3.AutoSize = true;
            this.labL3.Location = new System.Drawing.Point(302, 31);
            this.labL3.Name = "labL3";
            this.labL3.Size = new System.Drawing.Size(26, 16);
            this.labL3.TabIndex = 12;
            this.labL3.Text = "L3:";
            // 
            // tbL2
            // 
            this.tbL2.Location = new System.Drawing.Point(203, 28);
            this.tbL2.Name = "tbL2";
            this.tbL2.Size = new System.Drawing.Size(75, 22);
            this.tbL2.TabIndex = 11;
            this.tbL2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbL1_KeyPress);
            // 
            // labL2
            // 
            this.labL2.AutoSize = true;
            this.labL2.Location = new System.Drawing.Point(171, 31);
            this.labL2.Name = "labL2";
            this.labL2.Size = new System.Drawing.Size(26, 16);
            this.labL2.TabIndex = 10;
            this.labL2.Text = "L2:";
            // 
            // tbL1
            // 
            this.tbL1.Location = new System.Drawing.Point(71, 28);
            this.tbL1.Name = "tbL1";
            this.tbL1.Size = new System.Drawing.Size(75, 22);
            this.tbL1.TabIndex = 9;
            this.tbL1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbL1_KeyPress);
            // 
            // labL1
            // 
            this.labL1.AutoSize = true;
            this.labL1.Location = new System.Drawing.Point(39, 31);
            this.labL1.Name = "labL1";
            this.labL1.Size = new System.Drawing.Size(26, 16);
            this.labL1.TabIndex = 8;
            this.labL1.Text = "L1:";
            //
            // pnl_Item
            //
            this.TabIndex = 2;

            //图片状态栏
            pnl_Img.Controls.Add(pb_Fail);
            // Both icons go into the left-docked panel inside the group box at the same location.
            // SetImageStatus shows at most one of them at a time.
            pnl_Img.Controls.Add(pb_Pass);
            pnl_Img.Dock = System.Windows.Forms.DockStyle.Left;
            pnl_Img.Location = new System.Drawing.Point(5, 29);
            pnl_Img.Name = "pnl_Img";
            pnl_Img.Size = new System.Drawing.Size(34, 28);
            pnl_Img.TabIndex = 2;
            // 
            // pb_Fail
            //
            pb_Fail.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            pb_Fail.BackColor = System.Drawing.Color.Transparent;
            // The icon files are loaded from an img folder under the application base directory
            // while the panel is being built.
            pb_Fail.Image = new Bitmap(AppDomain.CurrentDomain.BaseDirectory + "img/fail.ico");
            pb_Fail.Location = new System.Drawing.Point(12, 5);
            pb_Fail.Name = "pb_Fail";
            pb_Fail.Size = new System.Drawing.Size(16, 17);
            pb_Fail.TabIndex = 1;
            pb_Fail.TabStop = false;
            // Both icons start hidden, and a read or set result reveals one of them.
            pb_Fail.Visible = false;
            //
            // pb_Pass
            //
            pb_Pass.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            pb_Pass.BackColor = System.Drawing.Color.Transparent;
            pb_Pass.Image = new Bitmap(AppDomain.CurrentDomain.BaseDirectory + "img/pass.ico");
            pb_Pass.Location = new System.Drawing.Point(12, 5);
            pb_Pass.Name = "pb_Pass";
            pb_Pass.Size = new System.Drawing.Size(16, 17);
            pb_Pass.TabIndex = 0;
            pb_Pass.TabStop = false;
            pb_Pass.Visible = false;
        }
        private void tbL1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key filtering is delegated to Global.CheckNumber. SetOBISValue still converts the
            // text with Convert.ToUInt32, so pasted or empty text can fail there.
            Global.CheckNumber(sender, e);
        }
        /// <summary>
        /// The clicked button is disabled and the wait cursor shown for the whole read. The finally
        /// block restores both even when ReadOBISValue throws, and a thrown exception's message
        /// goes to the status callback as an error.
        /// </summary>
        private void btn_Read_Click(object sender, EventArgs e)
        {
            ((Button)sender).Enabled = false;
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                ReadOBISValue();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message,  en_state.en_error);
               
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                ((Button)sender).Enabled = true;
            }
        }
        /// <summary>
        /// Returns true only when myClass is set and its Read succeeds. On success the three values
        /// are shown as decimal text and the pass icon is set. On failure the text boxes keep their
        /// previous contents and the fail icon is shown. With myClass null, both icons end up
        /// hidden and no message is sent.
        /// </summary>
        public bool ReadOBISValue()
        {
            SetImageStatus(en_state.en_none);
            if (myClass != null)
            {
                if (myClass.Read(dlmsOper))
                {
                    tbL1.Text = myClass.L1.ToString();
                    tbL2.Text = myClass.L2.ToString();
                    tbL3.Text = myClass.L3.ToString();
                    ShowStatusText("Read " + myClass.name + " OK.", en_state.en_normal);
                    SetImageStatus(en_state.en_normal);
                    return true;
                }
                else
                {
                    ShowStatusText( "Read " + myClass.name + " failed." , en_state.en_error);
                    SetImageStatus(en_state.en_error);
                    return false;
                }
                
            }
            return false;
        }
        /// <summary>
        /// en_error shows the fail icon and en_normal shows the pass icon. Any other state, such as
        /// en_none, hides both, which is how each operation clears a stale result before it starts.
        /// </summary>
        protected void SetImageStatus(en_state en_state ) {
            pb_Fail.Visible = en_state == en_state.en_error;
            pb_Pass.Visible = en_state == en_state.en_normal ;
        }
        /// <summary>
        /// Sends the message to onDelegateRecState when it is set. Otherwise the message is
        /// dropped.
        /// </summary>
        protected void ShowStatusText(string message, en_state state)
        {
            if (onDelegateRecState != null)
            {
                onDelegateRecState(message, state);
            }

        }

        /// <summary>
        /// Same guard pattern as the Read handler. Exceptions rethrown by SetOBISValue end up here
        /// as an error status message.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            ((Button)sender).Enabled = false;
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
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
                this.Cursor = System.Windows.Forms.Cursors.Default;
                ((Button)sender).Enabled = true;
            }
        }
        /// <summary>
        /// The values are parsed in L1, L2, L3 order before anything is sent. Empty or non-numeric
        /// text raises FormatException, and a value such as 4294967296 (one above UInt32.MaxValue)
        /// raises OverflowException. Because assignment happens field by field, a bad L2 leaves
        /// myClass.L1 already updated while no write takes place.
        /// </summary>
        public void SetOBISValue()
        {
            SetImageStatus(en_state.en_none);
            if (myClass == null) return;

            try
            {
                myClass.L1 = (System.UInt32)Convert.ToUInt32(tbL1.Text);
                myClass.L2 = (System.UInt32)Convert.ToUInt32(tbL2.Text);
                myClass.L3 = (System.UInt32)Convert.ToUInt32(tbL3.Text);
                if (myClass.Set(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + myClass.name + " " + Const.S_Succ, en_state.en_normal);
                    SetImageStatus(en_state.en_normal);
                    return;
                }
                else
                {
                    // The failure text appends the error message held by the DLMS class behind
                    // dlmsOper.
                    ShowStatusText(Const.S_Set + myClass.name + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    SetImageStatus(en_state.en_error);
                    return;
                }
            }
            catch (Exception ex)
            {
                // Marks the failure with the fail icon and rethrows, so the click handler reports
                // the exception message.
                SetImageStatus(en_state.en_error);
                throw ex;
            }
        }
        /// <summary>
        /// Field initializers run before any constructor body, so these three controls already
        /// exist when CreateControls configures them.
        /// </summary>
        private Panel pnl_Img = new Panel();
        private PictureBox pb_Fail = new PictureBox();
        private PictureBox pb_Pass = new PictureBox();
        
    };
}
