/*
 * A tab page that reads and writes one meter value (logical name 0.0.96.7.21.255) through the DLMS
 * operator it is given, and keeps a copy of the text box contents in the shared XML config. On
 * load, the text box is filled from the saved config. Read replaces the text with the meter's
 * value, Set sends the text to the meter, and Save to XML writes it back to the config file. Every
 * button handler pairs Global.Start with Global.End in a finally block, so the end call runs even
 * when an exception is caught.
 */
namespace SmartSet.Forms.Mars.Config
{
    using SmartSet.Forms.Mars.ClassLib;
    using SmartSet.Forms.Read;
    using System;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class MarsDemandLockForm : TabPageForm
    {
        private MarsMeterClass meter;
        private BLL.DLMSOperator dlmsOperator;
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox1;
        private Label label2;
        private Button buttonSet;
        private Button buttonRead;
        private TextBox textBoxDemandLock;
        private Button buttonSavetofile;
        /// <summary>
        /// Read and Set both use this single DataItem, so they always address the same object.
        /// </summary>
        private DataItem _demandLock = new DataItem("Demand Lock", "0.0.96.7.21.255", 3, 2, Melsazo.DLMS.RegisterType.Undefined, "--");

        /// <summary>
        /// Leaves meter and dlmsOperator null, so the button handlers work only on an instance
        /// built with the other constructor.
        /// </summary>
        public MarsDemandLockForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// _meter must be a MarsMeterClass; otherwise the as-cast yields null and reading
        /// onDelegateRecState throws.
        /// </summary>
        public MarsDemandLockForm(MeterClass _meter, BLL.DLMSOperator _dlmsOper)
        {
            InitializeComponent();
            meter = _meter as MarsMeterClass;
            dlmsOperator = _dlmsOper;
            onDelegateRecState = meter.onDelegateRecState;
        }

        private void buttonRead_Click(object sender, EventArgs e)
        {
            Button button = sender as Button;
            Global.Start(button, this);
            try
            {
                _demandLock.Read(dlmsOperator, true);
                // ResultNoUnit puts only the value in the box, without a unit.
                textBoxDemandLock.Text = _demandLock.ResultNoUnit;
            }
            catch (System.SystemException SysException)
            {
                ShowStatusText(SysException.Message, en_state.en_error);
            }
            finally
            {
                Global.End(button, this);
            }
        }

        private void buttonSet_Click(object sender, EventArgs e)
        {
            Button button = sender as Button;
            Global.Start(button, this);
            try
            {
                // Only an empty box is rejected here; any other text goes to Set, and a false
                // return is reported with the DLMS layer's error message.
                if (textBoxDemandLock.Text == "")
                {
                    ShowStatusText("Please input a value", en_state.en_error);
                    return;
                }
                if (_demandLock.Set(dlmsOperator, textBoxDemandLock.Text, false))
                {
                    ShowStatusText("set " + _demandLock.Name + " OK");
                }
                else
                {
                    ShowStatusText("set " + _demandLock.Name + " fail , " + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (System.SystemException SysException)
            {
                ShowStatusText(SysException.Message, en_state.en_error);
            }
            finally
            {
                Global.End(button, this);
            }
        }

        private void buttonSavetofile_Click(object sender, EventArgs e)
        {
            var _xml = XML.SmartSetXML.GetInstant().MarsConfig;
            Button button = sender as Button;
            Global.Start(button, this);
            meter.meterbasicstatus.onDelegateProgress = onDelegateProgress;
            meter.onDelegateProgress = onDelegateProgress;
            try
            {
                ShowStatusText("");
                // The raw text, even if empty, goes into the singleton config before Save writes
                // it to the default XML path.
                _xml._DemandLock._LockOutTime = textBoxDemandLock.Text;
                XML.SmartSetXML.Save();
                ShowStatusText("Save Demand Lock Config OK(Path:" + XML.SmartSetXML.GetDefXMLPath() + ")");
            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(button, this);
            }
        }

        private void MarsDemandLockForm_Load(object sender, EventArgs e)
        {
            var _xml = XML.SmartSetXML.GetInstant().MarsConfig;
            // An empty saved value leaves the text box as the designer created it.
            if (!String.IsNullOrEmpty(_xml._DemandLock._LockOutTime))
            {
                textBoxDemandLock.Text = _xml._DemandLock._LockOutTime;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Hides the inherited btn_read and btn_Set, because this page uses its own Read and Set
        /// buttons, and adds the Save to XML button to the inherited panel.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox1 = new GroupBox();
            label2 = new Label();
            buttonSet = new Button();
            buttonRead = new Button();
            textBoxDemandLock = new TextBox();
            buttonSavetofile = new Button();
            panel1.SuspendLayout();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            groupBox1.SuspendLayout();
            SuspendLayout();
            panel1.Controls.Add(buttonSavetofile);
            panel1.Controls.SetChildIndex(btn_Set, 0);
            panel1.Controls.SetChildIndex(btn_read, 0);
            panel1.Controls.SetChildIndex(btn_exit, 0);
            panel1.Controls.SetChildIndex(buttonSavetofile, 0);
            btn_read.Visible = false;
            btn_Set.Visible = false;
            tabPage1.Controls.Add(groupBox1);
            tabPage1.Text = "Demand Lock";
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(buttonSet);
            groupBox1.Controls.Add(buttonRead);
            groupBox1.Controls.Add(textBoxDemandLock);
            groupBox1.Location = new Point(8, 157);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(605, 108);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "Demand lock reset";
            label2.AutoSize = true;
            label2.Location = new Point(28, 40);
            label2.Name = "label2";
            label2.Size = new Size(213, 16);
            label2.TabIndex = 4;
            label2.Text = "Billing reset  lock out time unit(min)";
            buttonSet.Location = new Point(496, 58);
            buttonSet.Name = "buttonSet";
            buttonSet.Size = new Size(53, 23);
            buttonSet.TabIndex = 3;
            buttonSet.Text = "Set";
            buttonSet.UseVisualStyleBackColor = true;
            buttonSet.Click += new EventHandler(buttonSet_Click);
            buttonRead.Location = new Point(421, 58);
            buttonRead.Name = "buttonRead";
            buttonRead.Size = new Size(57, 23);
            buttonRead.TabIndex = 2;
            buttonRead.Text = "Read";
            buttonRead.UseVisualStyleBackColor = true;
            buttonRead.Click += new EventHandler(buttonRead_Click);
            textBoxDemandLock.Location = new Point(31, 59);
            textBoxDemandLock.Name = "textBoxDemandLock";
            textBoxDemandLock.Size = new Size(367, 22);
            textBoxDemandLock.TabIndex = 0;
            buttonSavetofile.Location = new Point(10, 4);
            buttonSavetofile.Name = "buttonSavetofile";
            buttonSavetofile.Size = new Size(111, 38);
            buttonSavetofile.TabIndex = 3;
            buttonSavetofile.Text = "Save to XML";
            buttonSavetofile.UseVisualStyleBackColor = true;
            buttonSavetofile.Click += new EventHandler(buttonSavetofile_Click);
            base.AutoScaleDimensions = new SizeF(7F, 16F);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(650, 565);
            base.Name = "MarsDemandLockForm";
            this.Text = "MarsDemandLockForm";
            base.Load += new EventHandler(MarsDemandLockForm_Load);
            panel1.ResumeLayout(false);
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
