/*
 * Builds a checkbox row, plus an optional collapsible set of range options, for one filter entry,
 * and keeps the OBISFilterStruct held in obisfilter in step with what the user picks. The
 * constructor does not put its controls inside this control. It docks a header panel, and for
 * filter entries a second options panel, straight onto the owner control it is given. Every event
 * handler writes the user's choice back into obisfilter. Callers read the result through
 * OBISFilter and IsChecked. Which options appear depends on Global.metertype: Mt_India shows an
 * entry count, and every other meter type shows a from/to date range.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Melsazo.DLMS;


namespace SmartSet
{
    public class FilterPanel : System.Windows.Forms.Control
    {
        public string title;
        /// <summary>
        /// Shared state that every handler below writes into. Callers read it back through
        /// OBISFilter once the user is done.
        /// </summary>
        public OBISFilterStruct obisfilter;
        /// <summary>
        /// Header row holding the indent spacers, the checkbox and, for filter entries, the "..."
        /// button.
        /// </summary>
        public System.Windows.Forms.Panel obispanel;
        public System.Windows.Forms.CheckBox checkbox;
        /// <summary>
        /// Options panel. It is only created when the filter's IsFilter is true, so it stays null
        /// otherwise.
        /// </summary>
        public System.Windows.Forms.Panel filterpanel;
        private System.Windows.Forms.RadioButton radiobtn_all;
        private System.Windows.Forms.RadioButton radiobtn_time;
        private FarsiLibrary.Win.Controls.FADatePicker fdp_from;
        private FarsiLibrary.Win.Controls.FADatePicker fdp_to;
        private System.Windows.Forms.RadioButton radiobtn_earlyentry;
        private System.Windows.Forms.TextBox tb_earlyentry;

        /// <summary>
        /// Handlers are attached straight to the inner checkbox, so they receive the checkbox as
        /// sender, not this FilterPanel. The constructor attaches checkbox_CheckedChanged first, so
        /// obisfilter.IsChecked is already updated when these outside handlers run.
        /// </summary>
        public event System.EventHandler CheckedChanged
        {
            add
            {
                if (this.checkbox != null)
                {
                    this.checkbox.CheckedChanged += value;
                }
            }
            remove
            {
                if (this.checkbox != null)
                {
                    this.checkbox.CheckedChanged -= value;
                }
            }
        }

        public bool IsChecked
        {
            get
            {
                return this.obisfilter.IsChecked;
            }
            set
            {
                // The filter is written first. Setting checkbox.Checked then raises
                // checkbox_CheckedChanged, which writes the same value back.
                this.obisfilter.IsChecked = value;
                if (this.checkbox != null)
                {
                    this.checkbox.Checked = this.obisfilter.IsChecked;
                }
            }
        }

        public OBISFilterStruct OBISFilter
        {
            get
            {
                return this.obisfilter;
            }
            set
            {
                // Assigning a new filter only re-syncs the radio buttons and date pickers that
                // already exist. It does not create or remove controls, so the layout chosen in
                // the constructor stays.
                this.obisfilter = value;
                this.SetFilterInterface();
            }
        }

        /// <summary>
        /// Re-applies obisfilter to the option controls after OBISFilter is assigned. Entries that
        /// are not filters have no option controls, so it returns early.
        /// </summary>
        private void SetFilterInterface()
        {
            if (this.obisfilter.IsFilter == false)
            {
                return;
            }
            if (Global.metertype == EN_MeterType.Mt_India)
            {
                if (this.radiobtn_all != null)
                {
                    // Entry mode treats FromEntry "0" with ToEntry "0" as "Total". Any other pair
                    // selects the earliest-entries option, with ToEntry shown as the count.
                    this.radiobtn_all.Checked = this.obisfilter.FromEntry == "0" && this.obisfilter.ToEntry == "0";
                    if (this.radiobtn_all.Checked == false && this.radiobtn_earlyentry != null)
                    {
                        if (this.tb_earlyentry != null)
                        {
                            this.tb_earlyentry.Text = this.obisfilter.ToEntry;
                        }
                        this.radiobtn_earlyentry.Checked = true;
                    }
                }
            }
            else if (this.radiobtn_all != null)
            {
                // Date mode treats "FFFF"/"FF"/"FF" in both the from and to dates as "Total".
                // These are the same strings radiobtn_all_CheckedChanged writes.
                this.radiobtn_all.Checked = this.obisfilter.FromDateTime.Year.CompareTo("FFFF") == 0
                    && this.obisfilter.FromDateTime.Month.CompareTo("FF") == 0
                    && this.obisfilter.FromDateTime.Dayofmonth.CompareTo("FF") == 0
                    && this.obisfilter.ToDateTime.Year.CompareTo("FFFF") == 0
                    && this.obisfilter.ToDateTime.Month.CompareTo("FF") == 0
                    && this.obisfilter.ToDateTime.Dayofmonth.CompareTo("FF") == 0;
                if (this.radiobtn_all.Checked == false && this.radiobtn_time != null)
                {
                    this.radiobtn_time.Checked = true;
                    // Year, month and day are stored as strings, so Convert can throw on
                    // non-numeric text, and DateTime can throw on an impossible date. Such
                    // failures are logged and the pickers keep their old values.
                    try
                    {
                        if (this.fdp_from != null)
                        {
                            Global.SetCalendarTime(this.fdp_from, new System.DateTime(System.Convert.ToInt32(this.obisfilter.FromDateTime.Year), (int)System.Convert.ToInt16(this.obisfilter.FromDateTime.Month), (int)System.Convert.ToInt16(this.obisfilter.FromDateTime.Dayofmonth), 0, 0, 0));
                            // The end time is 23:59:59 and the start time is 00:00:00, so the
                            // chosen range covers both end days in full.
                            Global.SetCalendarTime(this.fdp_to, new System.DateTime(System.Convert.ToInt32(this.obisfilter.ToDateTime.Year), (int)System.Convert.ToInt16(this.obisfilter.ToDateTime.Month), (int)System.Convert.ToInt16(this.obisfilter.ToDateTime.Dayofmonth), 23, 59, 59));
                        }
                    }
                    catch (System.Exception ex)
                    {
                        Utils.LoggingService.Error(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Indent depth. Each level above 1 adds one 18 px spacer, so level 3 shifts the checkbox
        /// right by 36 px.
        /// </summary>
        public int level = 1;

        /// <summary>
        /// Creates the header row, and for filter entries the options panel, as children of owner.
        /// Both are docked to the top, so callers must create FilterPanels in the order the rows
        /// should appear.
        /// </summary>
        public FilterPanel(string _title, OBISFilterStruct _obisfilter, System.Windows.Forms.Control owner, int _level)
        {
            this.obisfilter = _obisfilter;
            this.level = _level;

            this.obispanel = new System.Windows.Forms.Panel();
            owner.Controls.Add(this.obispanel);
            this.obispanel.Height = 26;
            this.obispanel.Parent = owner;
            this.obispanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.obispanel.BackColor = System.Drawing.Color.AliceBlue;
            // With DockStyle.Top, WinForms docks controls in reverse z-order. BringToFront
            // therefore makes this panel dock last, below the rows already added to owner.
            this.obispanel.SendToBack();
            this.obispanel.BringToFront();

            // The spacers are docked left before the checkbox. The checkbox is brought to the
            // front afterwards, so it docks last and sits to the right of all spacers.
            for (int i = 1; i < this.level; i++)
            {
                System.Windows.Forms.Panel emptyspace = new System.Windows.Forms.Panel();
                this.obispanel.Controls.Add(emptyspace);
                emptyspace.BackColor = System.Drawing.Color.Transparent;
                emptyspace.Width = 18;
                emptyspace.Dock = System.Windows.Forms.DockStyle.Left;
            }

            this.checkbox = new System.Windows.Forms.CheckBox();
            this.obispanel.Controls.Add(this.checkbox);
            this.checkbox.AutoSize = true;
            this.checkbox.Text = _title;
            this.checkbox.Dock = System.Windows.Forms.DockStyle.Left;
            // Checked is set before the handler is attached, so this initial value raises no
            // event.
            this.checkbox.Checked = this.obisfilter.IsChecked;
            this.checkbox.CheckedChanged += new System.EventHandler(this.checkbox_CheckedChanged);
            this.checkbox.SendToBack();
            this.checkbox.BringToFront();

            this.obisfilter = _obisfilter;
            if (this.obisfilter.IsFilter == true)
            {
                System.Windows.Forms.Button expandbtn = new Button();
                this.obispanel.Controls.Add(expandbtn);
                expandbtn.Size = new System.Drawing.Size(23, 23);
                expandbtn.Parent = this.obispanel;
                // Docked right, so the "..." button stays at the far end of the header row
                // whatever the title's width.
                expandbtn.Dock = System.Windows.Forms.DockStyle.Right;
                expandbtn.Click += new System.EventHandler(this.expandbtn_Click);
                expandbtn.Text = "...";

                // Added to owner right after the header panel and brought to the front, so the
                // options appear directly under their own header row.
                this.filterpanel = new Panel();
                owner.Controls.Add(this.filterpanel);
                this.filterpanel.Dock = System.Windows.Forms.DockStyle.Top;
                this.filterpanel.Height = 50;
                this.filterpanel.Parent = owner;
                this.filterpanel.SendToBack();
                this.filterpanel.BringToFront();

                this.radiobtn_all = new System.Windows.Forms.RadioButton();
                this.filterpanel.Controls.Add(this.radiobtn_all);
                this.radiobtn_all.Text = "Total";
                this.radiobtn_all.Parent = this.filterpanel;
                this.radiobtn_all.Location = new System.Drawing.Point(10, 4);
                this.radiobtn_all.AutoSize = true;
                // The handler is attached before Checked is set below. Setting it to true
                // therefore runs radiobtn_all_CheckedChanged at once, which rewrites obisfilter to
                // the "Total" sentinel values.
                this.radiobtn_all.CheckedChanged += new EventHandler(this.radiobtn_all_CheckedChanged);

                if (Global.metertype == EN_MeterType.Mt_India)
                {               
                    if (this.obisfilter.FromEntry.CompareTo("0") == 0 && this.obisfilter.ToEntry.CompareTo("0") == 0)
                    {
                        this.radiobtn_all.Checked = true;
                    }
                    else
                    {
                        this.radiobtn_all.Checked = false;
                    }

                    this.radiobtn_earlyentry = new System.Windows.Forms.RadioButton();
                    this.filterpanel.Controls.Add(this.radiobtn_earlyentry);
                    this.radiobtn_earlyentry.Text = "The earliest entries";
                    this.radiobtn_earlyentry.Location = new System.Drawing.Point(10, 26);
                    // The handler is attached before Checked is set two lines down. If that raises
                    // the event, tb_earlyentry does not exist yet, so the handler's null check
                    // skips all its work.
                    this.radiobtn_earlyentry.CheckedChanged += new EventHandler(this.radiobtn_earlyentry_CheckedChanged);
                    this.radiobtn_earlyentry.AutoSize = true;
                    this.radiobtn_earlyentry.Checked = !this.radiobtn_all.Checked;

                    this.tb_earlyentry = new System.Windows.Forms.TextBox();
                    this.filterpanel.Controls.Add(this.tb_earlyentry);
                    // Shows ToEntry as the entry count. For a "Total" filter this is "0".
                    this.tb_earlyentry.Text = this.obisfilter.ToEntry;
                    this.tb_earlyentry.Location = new System.Drawing.Point(148, 25);
                    this.tb_earlyentry.Leave += new EventHandler(this.tb_earlyentry_Leave);
                    this.tb_earlyentry.KeyPress += new KeyPressEventHandler(this.tb_earlyentry_KeyPress);
                }
                else
                {                
                    if (this.obisfilter.FromDateTime.Year.CompareTo("FFFF") == 0
                        && this.obisfilter.FromDateTime.Month.CompareTo("FF") == 0
                        && this.obisfilter.FromDateTime.Dayofmonth.CompareTo("FF") == 0
                        && this.obisfilter.ToDateTime.Year.CompareTo("FFFF") == 0
                        && this.obisfilter.ToDateTime.Month.CompareTo("FF") == 0
                        && this.obisfilter.ToDateTime.Dayofmonth.CompareTo("FF") == 0)
                    {
                        this.radiobtn_all.Checked = true;
                    }
                    else
                    {
                        this.radiobtn_all.Checked = false;
                    }

                    this.radiobtn_time = new System.Windows.Forms.RadioButton();
                    this.filterpanel.Controls.Add(this.radiobtn_time);
                    this.radiobtn_time.Text = "From:";
                    // radiobtn_all and radiobtn_time share filterpanel as their container, so
                    // WinForms lets only one of them be checked at a time.
                    this.radiobtn_time.Location = new Point(10, 30);
                    this.radiobtn_time.AutoSize = true;
                    this.radiobtn_time.Checked = !this.radiobtn_all.Checked;

                    this.fdp_from = new FarsiLibrary.Win.Controls.FADatePicker();
                    this.filterpanel.Controls.Add(this.fdp_from);
                    this.fdp_from.Location = new Point(72, 27);
                    this.fdp_from.Theme = FarsiLibrary.Win.Enums.ThemeTypes.cus;
                    this.fdp_from.Width = 99;
                    this.fdp_from.RightToLeft = System.Windows.Forms.RightToLeft.No;
                    // Both pickers are read-only text boxes with a non-null value, so dates change
                    // only through the calendar drop-down.
                    this.fdp_from.IsNull = false;
                    this.fdp_from.Readonly = true;
                    this.fdp_from.SelectedDateTime = DateTime.Now;
                    this.fdp_from.SelectedDateTimeChanged += new EventHandler(this.fdp_from_SelectedDateTimeChanged);
                    // The display format depends on the meter type; see GetFormatInfo.
                    this.fdp_from.FormatInfo = this.GetFormatInfo();

                    System.Windows.Forms.Label tolabel = new Label();
                    this.filterpanel.Controls.Add(tolabel);
                    tolabel.Text = "To:";
                    tolabel.Location = new Point(180, 30);
                    tolabel.AutoSize = true;

                    this.fdp_to = new FarsiLibrary.Win.Controls.FADatePicker();
                    this.filterpanel.Controls.Add(this.fdp_to);
                    this.fdp_to.Location = new Point(208, 27);
                    this.fdp_to.Width = 99;
                    this.fdp_to.Theme = FarsiLibrary.Win.Enums.ThemeTypes.cus;
                    this.fdp_to.RightToLeft = System.Windows.Forms.RightToLeft.No;
                    this.fdp_to.IsNull = false;
                    this.fdp_to.Readonly = true;
                    this.fdp_to.SelectedDateTime = DateTime.Now;
                    this.fdp_to.SelectedDateTimeChanged += new EventHandler(this.fdp_to_SelectedDateTimeChanged);
                    this.fdp_to.FormatInfo = this.GetFormatInfo();

                    // This handler is attached only after Checked is set, so no event fires here.
                    // The next line applies the enabled state directly instead.
                    this.radiobtn_time.CheckedChanged += new EventHandler(this.radiobtn_time_CheckedChanged);
                    this.fdp_from.Enabled = this.fdp_to.Enabled = this.radiobtn_time.Checked;
                }
                // Runs for both meter types, after all option controls exist.
                this.InitDateTime();
                this.Refresh();
            }
        }
        //not set datetime, set to now.
        private void InitDateTime()
        {
            // Fills the pickers from obisfilter only when none of the six date fields holds its
            // sentinel. Otherwise they default to the last seven days, ending now.
            if (this.obisfilter.FromDateTime.Year != "FFFF"
              && this.obisfilter.FromDateTime.Month != "FF"
              && this.obisfilter.FromDateTime.Dayofmonth != "FF"
              && this.obisfilter.ToDateTime.Year != "FFFF"
              && this.obisfilter.ToDateTime.Month != "FF"
              && this.obisfilter.ToDateTime.Dayofmonth != "FF"
              )
            {
                Global.SetCalendarTime(this.fdp_from, new System.DateTime(System.Convert.ToInt32(this.obisfilter.FromDateTime.Year), (int)System.Convert.ToInt16(this.obisfilter.FromDateTime.Month), (int)System.Convert.ToInt16(this.obisfilter.FromDateTime.Dayofmonth), 0, 0, 0));
                Global.SetCalendarTime(this.fdp_to, new System.DateTime(System.Convert.ToInt32(this.obisfilter.ToDateTime.Year), (int)System.Convert.ToInt16(this.obisfilter.ToDateTime.Month), (int)System.Convert.ToInt16(this.obisfilter.ToDateTime.Dayofmonth), 23, 59, 59));
            }
            else
            {
                Global.SetCalendarTime(this.fdp_from, DateTime.Now.AddDays(-7));
                Global.SetCalendarTime(this.fdp_to, DateTime.Now);
            }

            // Only date mode has these controls. In entry mode obisfilter's dates are not
            // rewritten here.
            if (this.radiobtn_time != null && this.fdp_from != null && this.fdp_to != null)
            {
                // Normalises obisfilter to the current radio choice. With "Total" selected, the
                // dates become the sentinels. Otherwise they become the picker days with times
                // 00:00:00 and 23:59:59.
                if (this.radiobtn_time.Checked == false)
                {
                    this.obisfilter.FromDateTime = new Melsazo.DLMS.CustomDateTime("FFFF",
                          "FF",
                          "FF",
                          "FF",
                          "0",
                          "0",
                          "0");
                    this.obisfilter.ToDateTime = new Melsazo.DLMS.CustomDateTime("FFFF",
                        "FF",
                        "FF",
                        "FF",
                        "23",
                        "59",
                        "59");
                }
                else
                {
                    this.obisfilter.FromDateTime = new Melsazo.DLMS.CustomDateTime(this.fdp_from.SelectedDateTime.Year.ToString(),
                          this.fdp_from.SelectedDateTime.Month.ToString(),
                          this.fdp_from.SelectedDateTime.Day.ToString(),
                          "FF",
                          "0",
                          "0",
                          "0");
                    this.obisfilter.ToDateTime = new Melsazo.DLMS.CustomDateTime(this.fdp_to.SelectedDateTime.Year.ToString(),
                        this.fdp_to.SelectedDateTime.Month.ToString(),
                        this.fdp_to.SelectedDateTime.Day.ToString(),

                        "FF",
                        "23",
                        "59",
                        "59");
                }
            }
        }

        /// <summary>
        /// Mt_TuNa meters get the cus format and every other type gets cus3. Both pickers use the
        /// same value.
        /// </summary>
        private FarsiLibrary.Win.Enums.FormatInfoTypes GetFormatInfo()
        {
            EN_MeterType metertype = Global.metertype;
            if (metertype == EN_MeterType.Mt_TuNa)
            {
                return FarsiLibrary.Win.Enums.FormatInfoTypes.cus;
            }
            else
            {
                return FarsiLibrary.Win.Enums.FormatInfoTypes.cus3;
            }
        }
        /// <summary>
        /// Lets only the digits 0–9 and backspace (char 8) through. Any other key is replaced with
        /// '\0', so the text box does not take it.
        /// </summary>
        private void tb_earlyentry_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                if (e.KeyChar != 8)
                {
                    e.KeyChar = '\0';
                }
            }
        }

        /// <summary>
        /// Entry mode always counts from entry 1. Typing 50 and leaving the box stores FromEntry
        /// "1" and ToEntry "50".
        /// </summary>
        private void tb_earlyentry_Leave(object sender, System.EventArgs e)
        {
            this.obisfilter.FromEntry = "1";
            this.obisfilter.ToEntry = this.tb_earlyentry.Text;
        }

        /// <summary>
        /// Enables the count box only while earliest-entries is selected. It copies the box text
        /// into ToEntry on both checking and unchecking, but sets FromEntry to "1" only on
        /// checking.
        /// </summary>
        private void radiobtn_earlyentry_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.tb_earlyentry != null)
            {
                if (this.radiobtn_earlyentry != null)
                {
                    this.tb_earlyentry.Enabled = this.radiobtn_earlyentry.Checked;
                }
                else
                {
                    this.tb_earlyentry.Enabled = false;
                }
                if (this.radiobtn_earlyentry != null && this.radiobtn_earlyentry.Checked)
                {
                    this.obisfilter.FromEntry = "1";
                }
                this.obisfilter.ToEntry = this.tb_earlyentry.Text;
            }
        }

        /// <summary>
        /// Raised both when the date option is checked and when it is unchecked. Enabled always
        /// follows the button, but obisfilter's dates are only replaced on checking. The "Total"
        /// values are written by radiobtn_all_CheckedChanged.
        /// </summary>
        private void radiobtn_time_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.fdp_from != null)
            {
                // A picker date of day 5, month 3 becomes FromDateTime with Dayofmonth "5", Month
                // "3" and time fields "0", "0", "0". The fourth field is always "FF".
                this.fdp_from.Enabled = this.radiobtn_time.Checked;
                if (this.radiobtn_time.Checked == true)
                {
                    this.obisfilter.FromDateTime = new Melsazo.DLMS.CustomDateTime(this.fdp_from.SelectedDateTime.Year.ToString(),
                        this.fdp_from.SelectedDateTime.Month.ToString(),
                        this.fdp_from.SelectedDateTime.Day.ToString(),
                        "FF",
                        "0",
                        "0",
                        "0");
                }
            }
            if (this.fdp_to != null)
            {
                this.fdp_to.Enabled = this.radiobtn_time.Checked;
                if (this.radiobtn_time.Checked == true)
                {
                this.obisfilter.ToDateTime = new Melsazo.DLMS.CustomDateTime(this.fdp_to.SelectedDateTime.Year.ToString(),
                    this.fdp_to.SelectedDateTime.Month.ToString(),
                    this.fdp_to.SelectedDateTime.Day.ToString(),
                    
                    "FF",
                    "23",
                    "59",
                    "59");
                }
            }
        }

        /// <summary>
        /// Keeps ToDateTime equal to the picked day, with the time fixed to 23:59:59 so the last
        /// day counts in full.
        /// </summary>
        private void fdp_to_SelectedDateTimeChanged(object sender, System.EventArgs e)
        {
            this.obisfilter.ToDateTime = new Melsazo.DLMS.CustomDateTime(this.fdp_to.SelectedDateTime.Year.ToString(),
                this.fdp_to.SelectedDateTime.Month.ToString(),
                this.fdp_to.SelectedDateTime.Day.ToString(),
                
                "FF",
                "23",
                "59",
                "59");
        }

        /// <summary>
        /// Keeps FromDateTime equal to the picked day, with the time fixed to 00:00:00.
        /// </summary>
        private void fdp_from_SelectedDateTimeChanged(object sender, System.EventArgs e)
        {
            this.obisfilter.FromDateTime = new Melsazo.DLMS.CustomDateTime(this.fdp_from.SelectedDateTime.Year.ToString(),
                 this.fdp_from.SelectedDateTime.Month.ToString(),
                 this.fdp_from.SelectedDateTime.Day.ToString(),
                 
                 "FF",
                 "0",
                 "0",
                 "0");
        }

        /// <summary>
        /// Acts only when the button becomes checked. It writes both forms of "Total" at once: the
        /// date sentinels and the entry pair "0"/"0". This lets the same handler serve both meter
        /// types.
        /// </summary>
        private void radiobtn_all_CheckedChanged(object sender, System.EventArgs e)
        {
            if (((RadioButton)sender).Checked == true)
            {
                this.obisfilter.FromDateTime = new Melsazo.DLMS.CustomDateTime("FFFF",
                      "FF",
                      "FF",
                      "FF",
                      "0",
                      "0",
                      "0");
                this.obisfilter.ToDateTime = new Melsazo.DLMS.CustomDateTime("FFFF",
                    "FF",
                    "FF",
                    "FF",
                    "23",
                    "59",
                    "59");
                this.obisfilter.FromEntry = "0";
                this.obisfilter.ToEntry = "0";
                // Each option control exists in only one meter mode, so each is disabled only if
                // it was created.
                if (this.fdp_from != null)
                {
                    this.fdp_from.Enabled = false;
                }
                if (this.fdp_to != null)
                {
                    this.fdp_to.Enabled = false;
                }
                if (this.tb_earlyentry != null)
                {
                    this.tb_earlyentry.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Keeps obisfilter.IsChecked equal to the checkbox for user clicks and for changes made
        /// through IsChecked.
        /// </summary>
        private void checkbox_CheckedChanged(object sender, System.EventArgs e)
        {
            this.obisfilter.IsChecked = this.checkbox.Checked;
        }

        private void collapsebtn_Click(object sender, System.EventArgs e)
        {
            if (this.filterpanel != null)
            {
                this.filterpanel.Visible = false;
            }
        }


        /// <summary>
        /// The "..." button shows or hides the options panel. The panel starts visible, as created
        /// in the constructor.
        /// </summary>
        private void expandbtn_Click(object sender, System.EventArgs e)
        {
            if (this.filterpanel != null)
            {
                if (this.filterpanel.Visible == true)
                {
                    this.filterpanel.Visible = false;
                }
                else
                {
                    this.filterpanel.Visible = true;
                }
            }
        }
    }
}
