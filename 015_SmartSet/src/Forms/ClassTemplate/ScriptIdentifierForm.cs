using System;
using System.Windows.Forms;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Asks for a script identifier (0 to 65535) when a script is added to or renumbered in a
    /// script table.
    /// </summary>
    public class ScriptIdentifierForm : SmartSet.Forms.EditForm.EditForm
    {
        public UInt16 iScriptIndentifier;
        private readonly NumericUpDown ud_ScriptId = new NumericUpDown() { Maximum = UInt16.MaxValue };

        public ScriptIdentifierForm()
        {
            tab_Edit.Controls.Add(new Label() { Text = "Script identifier", Location = new System.Drawing.Point(30, 35), AutoSize = true });
            ud_ScriptId.SetBounds(160, 32, 120, 22);
            tab_Edit.Controls.Add(ud_ScriptId);
            Load += delegate { ud_ScriptId.Value = iScriptIndentifier; };
            Text = "Script identifier";
        }

        protected override bool Execute()
        {
            iScriptIndentifier = (UInt16)ud_ScriptId.Value;
            return true;
        }
    }
}
