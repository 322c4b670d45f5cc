// Stands in for OBISCodeControlLib.OBISControl: six boxes for the parts of a logical name, shown in
// decimal ("1.0.1.8.0.255"), or with IsHex in hex ("0100010800FF"); Value reads and writes that form.
using System;
using System.Globalization;
using System.Windows.Forms;

namespace OBISCodeControlLib
{
    public class OBISControl : UserControl
    {
        private readonly TextBox[] fields = new TextBox[6];
        private bool isHex;
        private bool autoHeight;
        private bool allowInternalTab = true;

        public OBISControl()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, Margin = Padding.Empty };
            for (int i = 0; i < fields.Length; i++)
            {
                if (i > 0)
                    panel.Controls.Add(new Label { Text = ".", AutoSize = true, Margin = Padding.Empty });
                fields[i] = new TextBox { Width = 28, MaxLength = 3, BorderStyle = BorderStyle.None, Margin = Padding.Empty, TextAlign = HorizontalAlignment.Center };
                panel.Controls.Add(fields[i]);
            }
            Controls.Add(panel);
        }

        /// <summary>
        /// In decimal the parts joined by '.', an empty box giving an empty part (".....": nothing
        /// entered); in hex each part as two digits.
        /// </summary>
        public string Value
        {
            get
            {
                string[] parts = Array.ConvertAll(fields, f => f.Text.Trim());
                return isHex ? string.Concat(parts) : string.Join(".", parts);
            }
            set
            {
                string text = (value ?? "").Replace(" ", "");
                string[] parts;
                if (text.IndexOfAny(new[] { '.', '-', ':' }) >= 0)
                {
                    parts = text.Replace("-", ".").Replace(":", ".").Split('.');
                    for (int i = 0; i < parts.Length; i++)
                        parts[i] = ToMode(parts[i], false);
                }
                else
                {
                    parts = new string[fields.Length];
                    for (int i = 0; i < parts.Length; i++)
                        parts[i] = 2 * i + 2 <= text.Length ? ToMode(text.Substring(2 * i, 2), true) : "";
                }
                for (int i = 0; i < fields.Length; i++)
                    fields[i].Text = i < parts.Length ? parts[i] : "";
            }
        }

        public bool IsHex
        {
            get { return isHex; }
            set
            {
                if (isHex == value)
                    return;
                foreach (TextBox box in fields)
                {
                    int n;
                    if (int.TryParse(box.Text.Trim(), isHex ? NumberStyles.HexNumber : NumberStyles.None, null, out n))
                        box.Text = value ? n.ToString("X2") : n.ToString();
                    box.MaxLength = value ? 2 : 3;
                }
                isHex = value;
            }
        }

        public bool ReadOnly
        {
            get { return fields[0].ReadOnly; }
            set { Array.ForEach(fields, f => f.ReadOnly = value); }
        }

        /// <summary>
        /// With AutoHeight the control keeps the height of one line of its font.
        /// </summary>
        public bool AutoHeight
        {
            get { return autoHeight; }
            set
            {
                autoHeight = value;
                if (autoHeight)
                    Height = fields[0].PreferredHeight + 4;
            }
        }

        /// <summary>
        /// With AllowInternalTab, Tab moves from box to box; without it the control is one tab stop.
        /// </summary>
        public bool AllowInternalTab
        {
            get { return allowInternalTab; }
            set
            {
                allowInternalTab = value;
                for (int i = 1; i < fields.Length; i++)
                    fields[i].TabStop = value;
            }
        }

        /// <summary>
        /// One part, given in decimal or (fromHex) in hex, in the form the boxes show now; text
        /// that is no number stays as it is.
        /// </summary>
        private string ToMode(string part, bool fromHex)
        {
            int n;
            if (!int.TryParse(part, fromHex ? NumberStyles.HexNumber : NumberStyles.None, null, out n))
                return part;
            return isHex ? n.ToString("X2") : n.ToString();
        }
    }
}
