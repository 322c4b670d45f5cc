using System.Windows.Forms;
using BLL;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The configuration log file editor of poly-phase meters: the shared log file editor with
    /// ten more event log numbers (numEvent33 to numEvent42, captioned by label2 to label11) in
    /// the event box; a model form places and reads them.
    /// </summary>
    public partial class PPConfigureLogFileForm : ConfigLogFileForm
    {
        protected NumericUpDown numEvent33 = new NumericUpDown(), numEvent34 = new NumericUpDown(), numEvent35 = new NumericUpDown(),
            numEvent36 = new NumericUpDown(), numEvent37 = new NumericUpDown(), numEvent38 = new NumericUpDown(), numEvent39 = new NumericUpDown(),
            numEvent40 = new NumericUpDown(), numEvent41 = new NumericUpDown(), numEvent42 = new NumericUpDown();
        protected Label label2 = new Label(), label3 = new Label(), label4 = new Label(), label5 = new Label(), label6 = new Label(),
            label7 = new Label(), label8 = new Label(), label9 = new Label(), label10 = new Label(), label11 = new Label();

        public PPConfigureLogFileForm()
        {
            AddEvents();
            PlaceExtraEvents();
        }

        public PPConfigureLogFileForm(DLMSOperator dlmsoper, ConfigLogFileClass configlogfileclass)
            : base(dlmsoper, configlogfileclass)
        {
            AddEvents();
            PlaceExtraEvents();
        }

        private void AddEvents()
        {
            NumericUpDown[] nums = { numEvent33, numEvent34, numEvent35, numEvent36, numEvent37, numEvent38, numEvent39, numEvent40, numEvent41, numEvent42 };
            Label[] labels = { label2, label3, label4, label5, label6, label7, label8, label9, label10, label11 };
            for (int i = 0; i < nums.Length; i++)
            {
                nums[i].Maximum = 255;
                labels[i].AutoSize = true;
                groupBox2.Controls.Add(labels[i]);
                groupBox2.Controls.Add(nums[i]);
            }
        }
    }
}
