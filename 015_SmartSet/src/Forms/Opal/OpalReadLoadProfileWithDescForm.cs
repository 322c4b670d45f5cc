using System;
using System.Windows.Forms;
using BLL;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// The load-profile screen with two more buttons: Reset clears the profile buffer in the meter,
    /// Capture makes the meter take one entry now. Either can be hidden by the caller.
    /// </summary>
    public class OpalReadLoadProfileWithDescForm : ReadLoadProfileExForm
    {
        protected Button btn_Reset;
        protected Button btn_Capture;

        public OpalReadLoadProfileWithDescForm()
        {
            InitializeComponent();
        }

        public OpalReadLoadProfileWithDescForm(LoadProfileExtend _loadprofile, DLMSOperator _dlmsOper)
            : this(_loadprofile, _dlmsOper, true, true)
        {
        }

        public OpalReadLoadProfileWithDescForm(LoadProfileExtend _loadprofile, DLMSOperator _dlmsOper, bool isShowReset, bool isShowCapture)
            : base(_loadprofile, _dlmsOper)
        {
            InitializeComponent();
            btn_Reset.Visible = isShowReset;
            btn_Capture.Visible = isShowCapture;
        }

        private void btn_Reset_Click(object sender, EventArgs e)
        {
            RunOnProfile((Button)sender, Const.S_Reset, () => loadprofile.Reset(dlmsOper));
        }

        private void btn_Capture_Click(object sender, EventArgs e)
        {
            RunOnProfile((Button)sender, "Capture", () => loadprofile.Capture(dlmsOper));
        }

        private void RunOnProfile(Button sender, string name, Func<bool> action)
        {
            Global.Start(sender, this);
            try
            {
                if (action())
                    ShowStatusText(name + " " + Const.S_Succ, en_state.en_normal);
                else
                    ShowStatusText(name + " " + Const.S_Fail, en_state.en_error);
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender, this);
            }
        }

        /// <summary>
        /// The description the profile holds for one capture object, matched on class id, OBIS and
        /// attribute; null when it holds none.
        /// </summary>
        protected CaptureObjDetail GetCaptureObjDetail(string obis, string classId, string attrId)
        {
            if (loadprofile != null && loadprofile.CaptureObjDetails != null)
            {
                foreach (CaptureObjDetail obj in loadprofile.CaptureObjDetails)
                {
                    if (obj.ClassId == classId && obj.Obis == obis && obj.AttributeId == attrId)
                        return obj;
                }
            }
            return null;
        }

        private void InitializeComponent()
        {
            this.btn_Reset = new Button();
            this.btn_Capture = new Button();
            this.btn_Reset.Location = new System.Drawing.Point(60, 5);
            this.btn_Reset.Size = new System.Drawing.Size(111, 38);
            this.btn_Reset.Name = "btn_Reset";
            this.btn_Reset.Text = "Reset";
            this.btn_Reset.UseVisualStyleBackColor = true;
            this.btn_Reset.Click += new EventHandler(this.btn_Reset_Click);
            this.btn_Capture.Location = new System.Drawing.Point(177, 5);
            this.btn_Capture.Size = new System.Drawing.Size(111, 38);
            this.btn_Capture.Name = "btn_Capture";
            this.btn_Capture.Text = "Capture";
            this.btn_Capture.UseVisualStyleBackColor = true;
            this.btn_Capture.Click += new EventHandler(this.btn_Capture_Click);
            this.panel1.Controls.Add(this.btn_Reset);
            this.panel1.Controls.Add(this.btn_Capture);
        }
    }
}
