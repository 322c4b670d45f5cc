/*
 * A top-docked panel that runs one script-table action on a meter. It shows a title with the
 * item's name and OBIS code, an action button, and pass/fail icons. The two-argument constructor
 * stores the data item and the DLMS operator, then builds the child controls. A click asks for
 * confirmation and, in one case, a login before calling Action. Action builds a ScriptTableClass
 * from the hex-converted OBIS code and executes script 1 through the operator. Outcomes reach the
 * owner through onDelegateRecState and the icon state, and exceptions from Action go back to the
 * click handler, which reports them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using SmartSet.Forms.Read;
using SmartSet.Common.Forms;

using SmartSet.Forms;
using SmartSet.Forms.Commands;

using BLL;
using DAL;

namespace SmartSet.Forms.Configure
{
    public class ScriptTableActionPanel : Panel
    {
        protected DataItem dataItemClass;
        protected DLMSOperator dlmsOper;

        /// <summary>
        /// Nothing in this class assigns this delegate, so the owner must set it for any status
        /// text to leave the panel; ShowStatusText is the only place it is invoked.
        /// </summary>
        public DelegateRecvState onDelegateRecState;
        private System.Windows.Forms.Panel pnl_Img = new System.Windows.Forms.Panel();
        private System.Windows.Forms.PictureBox pb_Fail = new System.Windows.Forms.PictureBox();
        private System.Windows.Forms.PictureBox pb_Pass = new System.Windows.Forms.PictureBox();

        protected System.Windows.Forms.Panel pnl_Button = new System.Windows.Forms.Panel();
        protected System.Windows.Forms.Button btn_Action = new System.Windows.Forms.Button();

        private System.Windows.Forms.Panel pnl_Title = new System.Windows.Forms.Panel();
        private System.Windows.Forms.Label lab_Title = new System.Windows.Forms.Label();

        /// <summary>
        /// This constructor builds no child controls and wires no click handler, and with
        /// dataItemClass left null, Action does nothing.
        /// </summary>
        public ScriptTableActionPanel()
        {
        }

        public ScriptTableActionPanel(DataItem dataitem,DLMSOperator dlmsoper)
        {
            dataItemClass = dataitem;
            dlmsOper = dlmsoper;
            // InitInterface must run after both fields are set, because it reads dataItemClass to
            // fill the button and title text.
            InitInterface();
        }

        private void InitInterface()
        {
            this.Controls.Add(pnl_Img);
            this.Controls.Add(this.pnl_Button);
            this.Controls.Add(this.pnl_Title);
            this.Dock = System.Windows.Forms.DockStyle.Top;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "pnl_Item";
            this.TabIndex = 2;  
            // 
            // pnl_Img
            // 
            pnl_Img.Controls.Add(pb_Fail);
            pnl_Img.Controls.Add(pb_Pass);
            pnl_Img.Dock = System.Windows.Forms.DockStyle.Left;
            pnl_Img.Location = new System.Drawing.Point(0, 29);
            pnl_Img.Name = "pnl_Img";
            pnl_Img.Size = new System.Drawing.Size(34, 38);
            pnl_Img.TabIndex = 2;
            // 
            // pb_Fail
            // 
            pb_Fail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            pb_Fail.BackColor = System.Drawing.Color.Transparent;
            // The icons are loaded from an img folder under the application's base directory; the
            // Bitmap constructor throws if a file is missing, which makes construction fail.
            pb_Fail.Image = new Bitmap(System.AppDomain.CurrentDomain.BaseDirectory + "img/fail.ico");
            // Fail and pass icons share the same spot, and SetImageStatus shows at most one of
            // them at a time.
            pb_Fail.Location = new System.Drawing.Point(12, 5);
            pb_Fail.Name = "pb_Fail";
            pb_Fail.Size = new System.Drawing.Size(16, 17);
            pb_Fail.TabIndex = 1;
            pb_Fail.TabStop = false;
            pb_Fail.Visible = false;
            // 
            // pb_Pass
            // 
            pb_Pass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            pb_Pass.BackColor = System.Drawing.Color.Transparent;
            pb_Pass.Image = new Bitmap(System.AppDomain.CurrentDomain.BaseDirectory + "img/pass.ico");
            pb_Pass.Location = new System.Drawing.Point(12, 5);
            pb_Pass.Name = "pb_Pass";
            pb_Pass.Size = new System.Drawing.Size(16, 17);
            pb_Pass.TabIndex = 0;
            pb_Pass.TabStop = false;
            pb_Pass.Visible = false;	
            // 
            // pnl_Button
            // 
            pnl_Button.Controls.Add(this.btn_Action);
            pnl_Button.Dock = System.Windows.Forms.DockStyle.Fill;
            pnl_Button.Location = new System.Drawing.Point(70, 29);
            pnl_Button.Name = "pnl_Button";
            pnl_Button.Size = new System.Drawing.Size(400, 38);
            pnl_Button.TabIndex = 1;
            // 
            // btn_Action
            // 
            btn_Action.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btn_Action.ForeColor = System.Drawing.SystemColors.ControlText;
            btn_Action.Location = new System.Drawing.Point(75, 5);
            btn_Action.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            btn_Action.Name = "btn_Action";
            btn_Action.Size = new System.Drawing.Size(280, 36);
            btn_Action.TabIndex = 69;
            // Unlike the title below, this line reads dataItemClass.Name with no null check.
            btn_Action.Text = dataItemClass.Name;
            btn_Action.UseVisualStyleBackColor = true;
            // This wiring is the only route from the UI to Action.
            btn_Action.Click += new EventHandler(btn_Action_Click);
            // 
            // pnl_Title
            // 
            pnl_Title.Controls.Add(this.lab_Title);
            pnl_Title.Dock = System.Windows.Forms.DockStyle.Top;
            pnl_Title.Location = new System.Drawing.Point(0, 0);
            pnl_Title.Name = "pnl_Title";
            pnl_Title.Size = new System.Drawing.Size(642, 29);
            pnl_Title.TabIndex = 0;
            // 
            // lab_Title
            // 
            lab_Title.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            lab_Title.AutoSize = true;
            lab_Title.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lab_Title.Location = new System.Drawing.Point(32, 9);
            lab_Title.Margin = new System.Windows.Forms.Padding(0);
            lab_Title.Name = "lab_Title";
            lab_Title.Size = new System.Drawing.Size(32, 16);
            lab_Title.TabIndex = 65;
            // The title stays empty when there is no data item, and its text is reused in the
            // confirmation and status messages.
            if (dataItemClass != null)
            {
                lab_Title.Text = dataItemClass.Name + "  (" + dataItemClass.OBIS + ")";
            }
        }

        protected void SetImageStatus(en_state en_state)
        {
            // Any state other than en_error or en_normal hides both icons.
            pb_Fail.Visible = (en_state == en_state.en_error);
            pb_Pass.Visible = (en_state == en_state.en_normal);
        }

        protected void ShowStatusText(string message,en_state state)
        {
            // With no subscriber, the message is dropped silently.
            if (onDelegateRecState != null)
                onDelegateRecState(message, state);
        }

        private void btn_Action_Click(object sender, EventArgs e)
        {
            (sender as Button).Enabled = false;
            Cursor = Cursors.WaitCursor;
            try
            {
                // Declining the confirmation ends the handler with no status message and no icon
                // change.
                if (Global.GetAnswered("Warning","Are you sure to " + lab_Title.Text + " ?",
                   "Yes","No"))
                {
                    // Only when Global.IsBeryl06Version is true and the OBIS text is exactly this
                    // string is a login dialog required; any result other than OK skips Action
                    // without reporting anything.
                    if((Global.IsBeryl06Version)&&(dataItemClass.OBIS=="0.0.10.0.0.255"))
                    {
                        LoginForm loginForm = new LoginForm();
                        if (loginForm.ShowDialog() == DialogResult.OK)
                        {
                            Action();
                        }
                    }
                    else
                    {
                        Action();
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions rethrown by Action arrive here, so the user sees the message as an
                // error status after the icon has already been set to fail.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Cursor = Cursors.Default;
                (sender as Button).Enabled = true;
            }        
        }

        public void Action()
        {
            // With no data item the method returns silently, with no status and no icon change.
            if (dataItemClass != null)
            {
                try
                {
                    // The OBIS text is turned into its hex form to address the script-table object
                    // on the meter; the first constructor argument is passed as null.
                    ScriptTableClass scriptAction = new ScriptTableClass(null,Common.Common.OBISCode2Hex(dataItemClass.OBIS));
                    if (scriptAction != null)
                    {
                        // Script number 1 is executed, passed as a UInt16; the boolean result
                        // selects the success or failure branch.
                        if (scriptAction.Execute(dlmsOper, Convert.ToUInt16(1), false))
                        {
                            ShowStatusText("Execute action " + lab_Title.Text + " " + Const.S_Succ,en_state.en_normal);
                            SetImageStatus(en_state.en_normal);
                        }
                        else
                        {
                            // On failure, the operator's last DLMS error message is appended after
                            // the failure constant, separated by a colon.
                            ShowStatusText("Execute action " + lab_Title.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage,en_state.en_error);
                            SetImageStatus(en_state.en_error);
                        }
                    }  
                }
                catch (Exception ex)
                {
                    // The fail icon is shown before rethrowing, so the panel reflects the error
                    // even though the click handler only reports the text.
                    SetImageStatus(en_state.en_error);
                    throw ex;
                }
            }
        }       
    }
}
