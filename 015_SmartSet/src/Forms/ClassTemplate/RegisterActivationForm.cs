using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Reads and sets one register activation object: the register assignment (one "class
    /// id;OBIS" a line), the mask list (one "mask name;index,index,..." a line) and the active mask.
    /// </summary>
    public class RegisterActivationForm : BasicForm
    {
        private DLMSOperator dlmsOper;
        private RegisterActivationClass registerActivationClass;
        private TextBox tb_RegisterAssignment;
        private TextBox tb_MaskList;
        private TextBox tb_ActiveMask;
        private Button btn_read;
        private Button btn_Set;
        private Button btn_exit;

        public RegisterActivationForm()
        {
            InitializeComponent();
        }

        public RegisterActivationForm(RegisterActivationClass registerActivation, DLMSOperator dlms)
        {
            InitializeComponent();
            this.registerActivationClass = registerActivation;
            this.dlmsOper = dlms;
        }

        private void ShowAll()
        {
            List<string> lines = new List<string>();
            foreach (ObjectDefinition od in registerActivationClass.RegisterAssignment ?? new List<ObjectDefinition>())
                lines.Add(od.ClassId + ";" + Common.Common.Hex2OBISCode(od.LogicalName));
            tb_RegisterAssignment.Lines = lines.ToArray();
            lines = new List<string>();
            foreach (RegisterActMask mask in registerActivationClass.MaskList ?? new List<RegisterActMask>())
                lines.Add(mask.MaskName + ";" + string.Join(",", mask.IndexList ?? new List<byte>()));
            tb_MaskList.Lines = lines.ToArray();
            tb_ActiveMask.Text = registerActivationClass.ActiveMask;
        }

        private void FillAll()
        {
            List<ObjectDefinition> assignment = new List<ObjectDefinition>();
            foreach (string line in tb_RegisterAssignment.Lines)
            {
                if (line.Trim().Length == 0)
                    continue;
                string[] parts = line.Split(';');
                ObjectDefinition od = new ObjectDefinition();
                od.ClassId = Convert.ToUInt16(parts[0].Trim());
                od.LogicalName = Common.Common.OBISCode2Hex(parts[1].Trim());
                assignment.Add(od);
            }
            registerActivationClass.RegisterAssignment = assignment;
            List<RegisterActMask> masks = new List<RegisterActMask>();
            foreach (string line in tb_MaskList.Lines)
            {
                if (line.Trim().Length == 0)
                    continue;
                string[] parts = line.Split(';');
                RegisterActMask mask = new RegisterActMask();
                mask.MaskName = parts[0].Trim();
                mask.IndexList = new List<byte>();
                foreach (string index in (parts.Length > 1 ? parts[1] : "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    mask.IndexList.Add(Convert.ToByte(index.Trim()));
                masks.Add(mask);
            }
            registerActivationClass.MaskList = masks;
            registerActivationClass.ActiveMask = tb_ActiveMask.Text.Trim();
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            if (registerActivationClass == null || dlmsOper == null)
                return;
            Global.Start((Button)sender, this);
            try
            {
                bool ok = registerActivationClass.ReadRegisterAssignment(dlmsOper)
                    & registerActivationClass.ReadMaskList(dlmsOper)
                    & registerActivationClass.ReadActiveMask(dlmsOper);
                ShowAll();
                if (ok)
                    ShowStatusText(Const.S_Read + " " + Const.S_Succ, en_state.en_normal);
                else
                    ShowStatusText(Const.S_Read + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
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

        private void btn_Set_Click(object sender, EventArgs e)
        {
            if (registerActivationClass == null || dlmsOper == null)
                return;
            Global.Start((Button)sender, this);
            try
            {
                FillAll();
                bool ok = registerActivationClass.SetRegisterAssignment(dlmsOper)
                    && registerActivationClass.SetMaskList(dlmsOper)
                    && registerActivationClass.SetActiveMask(dlmsOper);
                if (ok)
                    ShowStatusText(Const.S_Set + " " + Const.S_Succ, en_state.en_normal);
                else
                    ShowStatusText(Const.S_Set + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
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

        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null)
                onDelagateClose();
        }

        private TextBox AddBox(string caption, int y, int height, bool multiline)
        {
            Label label = new Label();
            label.Text = caption;
            label.SetBounds(12, y + 3, 130, 22);
            TextBox box = new TextBox();
            box.Multiline = multiline;
            box.ScrollBars = multiline ? ScrollBars.Vertical : ScrollBars.None;
            box.SetBounds(150, y, 460, height);
            this.Controls.Add(label);
            this.Controls.Add(box);
            return box;
        }

        private Button AddButton(string caption, int x, EventHandler click)
        {
            Button button = new Button();
            button.Text = caption;
            button.SetBounds(x, 330, 100, 28);
            button.Click += click;
            this.Controls.Add(button);
            return button;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            tb_RegisterAssignment = AddBox("Register assignment", 12, 140, true);
            tb_MaskList = AddBox("Mask list", 160, 120, true);
            tb_ActiveMask = AddBox("Active mask", 290, 24, false);
            btn_read = AddButton("Read", 150, new EventHandler(btn_read_Click));
            btn_Set = AddButton("Set to meter", 260, new EventHandler(btn_Set_Click));
            btn_exit = AddButton("Exit", 510, new EventHandler(btn_exit_Click));
            this.ClientSize = new System.Drawing.Size(630, 370);
            this.Name = "RegisterActivationForm";
            this.Text = "Register activation";
            this.ResumeLayout(false);
        }
    }
}
