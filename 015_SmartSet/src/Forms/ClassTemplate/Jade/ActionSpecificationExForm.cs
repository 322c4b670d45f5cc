using System;
using System.Windows.Forms;
using Melsazo.DLMS;

namespace SmartSet.Forms.ClassTemplate.Jade
{
    /// <summary>
    /// The action specification editor with the action's parameter too: its value and its type.
    /// </summary>
    public class ActionSpecificationExForm : ActionSpecificationForm
    {
        protected TextBox tb_Parameter = new TextBox();
        protected ComboBox cb_ParameterType = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };

        public ActionSpecificationExForm()
        {
            tab_Edit.Controls.Add(new Label() { Text = "Parameter", Location = new System.Drawing.Point(76, 183), AutoSize = true });
            tb_Parameter.SetBounds(196, 180, 138, 21);
            tab_Edit.Controls.Add(tb_Parameter);
            tab_Edit.Controls.Add(new Label() { Text = "Parameter type", Location = new System.Drawing.Point(76, 214), AutoSize = true });
            foreach (RegisterType type in Enum.GetValues(typeof(RegisterType)))
                cb_ParameterType.Items.Add(type);
            cb_ParameterType.SetBounds(196, 211, 138, 21);
            tab_Edit.Controls.Add(cb_ParameterType);
        }

        protected override void ShowActionSpecification()
        {
            base.ShowActionSpecification();
            tb_Parameter.Text = actionSpecification.Parameter;
            cb_ParameterType.SelectedItem = actionSpecification.ParameterType;
        }

        protected override void FillActionSpecification()
        {
            base.FillActionSpecification();
            actionSpecification.Parameter = tb_Parameter.Text.Trim();
            if (cb_ParameterType.SelectedItem != null)
                actionSpecification.ParameterType = (RegisterType)cb_ParameterType.SelectedItem;
        }
    }
}
