using System;
using System.Text;
using System.Windows.Forms;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// Events 33-42 of the poly-phase log record (fields 51-60, after the 32 counts the base form
    /// reads), placed in the base form's event group one row on from event 32.
    /// </summary>
    public partial class PPConfigureLogFileForm
    {
        private NumericUpDown[] ExtraEvents
        {
            get { return new[] { numEvent33, numEvent34, numEvent35, numEvent36, numEvent37, numEvent38, numEvent39, numEvent40, numEvent41, numEvent42 }; }
        }

        /// <summary>Places events 33-42 one row on from event 32, seven a row as the base form's are.</summary>
        private void PlaceExtraEvents()
        {
            Label[] labels = { label8, label7, label6, label5, label4, label3, label2, label11, label10, label9 };
            for (int i = 0; i < 10; i++)
            {
                int col = (32 + i) % 7, row = (32 + i) / 7;
                ExtraEvents[i].SetBounds(41 + 79 * col, 32 + 32 * row, 36, 22);
                labels[i].Text = (33 + i) + ":"; labels[i].Location = new System.Drawing.Point(14 + 79 * col, 35 + 32 * row);
            }
        }

        protected override void ShowConfigLogFile()
        {
            base.ShowConfigLogFile();
            if (configLogFileClass == null || configLogFileClass.LogFile == null) return;
            string[] data = Global.ReBackSeparatorValues(Convert.ToString(configLogFileClass.LogFile)).Split(';');
            for (int i = 0; i < 10 && data.Length > 51 + i; i++) ExtraEvents[i].Value = Convert.ToByte(data[51 + i], 16);
        }

        protected override void FillConfigLogFile()
        {
            base.FillConfigLogFile();
            if (configLogFileClass == null) return;
            StringBuilder sb = new StringBuilder(Convert.ToString(configLogFileClass.LogFile));
            foreach (NumericUpDown n in ExtraEvents) sb.Append(Convert.ToByte(n.Value).ToString("X2"));
            configLogFileClass.LogFile = sb.ToString();
        }
    }
}
