/*
 * Wraps two date pickers in one user control, a standard DateTimePicker showing dd/MM/yyyy and a
 * FADatePicker, both docked to fill the same area. Setting ispersian decides which one is visible,
 * and SelectedDateTime reads from or writes to the picker that flag selects, so set the flag
 * before reading or assigning the date.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FarsiLibrary.Win.Controls;
using FarsiLibrary.Win.Enums;

namespace DateFormt
{
    public partial class DateFmtPicker : UserControl
    {
        // <summary>
        // ** این دو متغیر برای ذخیره سازی حالت محل نمایش و نوع تقویم است ** 
        // </summary>
        private int _calendar;
        /// <summary>
        /// Backing field for ispersian; it starts false, so SelectedDateTime uses the standard
        /// picker until the flag is set.
        /// </summary>
        private bool _ispersian;
        private IContainer components;
        private DateTimePicker dateTimePicker;

        public DateFmtPicker()
        {
            InitializeComponent();
        }

        private void DateFmtPicker_Load(object sender, EventArgs e)
        {
            faDatePicker.Width = this.Width;
            dateTimePicker.Width = this.Width;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dateTimePicker = new DateTimePicker();
            this.faDatePicker = new FADatePicker();
            this.SuspendLayout();
            // 
            // dateTimePicker
            // 
            this.dateTimePicker.CalendarFont = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePicker.CustomFormat = "dd/MM/yyyy";
            this.dateTimePicker.Dock = DockStyle.Fill;
            this.dateTimePicker.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePicker.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker.Location = new Point(0, 0);
            this.dateTimePicker.Name = "dateTimePicker";
            this.dateTimePicker.Size = new Size(127, 21);
            this.dateTimePicker.TabIndex = 3;
            this.dateTimePicker.Value = new DateTime(2000, 1, 1, 10, 48, 0, 0);
            // 
            // faDatePicker
            // 
            this.faDatePicker.Dock = DockStyle.Fill;
            this.faDatePicker.FormatInfo = FormatInfoTypes.FullDateTime;
            this.faDatePicker.IsNull = false;
            this.faDatePicker.Location = new Point(0, 0);
            this.faDatePicker.Name = "faDatePicker";
            this.faDatePicker.Readonly = true;
            this.faDatePicker.RightToLeft = RightToLeft.No;
            this.faDatePicker.SelectedDateTime = new DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.faDatePicker.Size = new Size(127, 27);
            this.faDatePicker.TabIndex = 2;
            this.faDatePicker.Theme = ThemeTypes.WindowsXP;
            // 
            // DateFmtPicker
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dateTimePicker);
            this.Controls.Add(this.faDatePicker);
            this.Name = "DateFmtPicker";
            this.Size = new Size(127, 27);
            this.Load += new EventHandler(this.DateFmtPicker_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// ** این تابع برای مشخص کردن حالت نوع تقویم استفاده شده است **
        /// </summary>
        /// <param name="value">
        /// صفر و غیر صفر
        /// </param>
        public void SetPickerControl(Boolean value)
        {
            this.faDatePicker.Visible = value;
            // The pickers overlap, so exactly one is shown: true shows the Persian picker and
            // false the standard one.
            this.dateTimePicker.Visible = value != true;
            if (value == true)
            {
                // The short date format is applied only when switching to the Persian picker;
                // switching back to false leaves it as it is.
                this.faDatePicker.FormatInfo = FormatInfoTypes.ShortDate; ;
            }
        }
        /// <summary>
        /// property برای نگهداری تقویم فعال می باشد
        /// </summary>
        public int calendar
        {
            get
            {
				return _calendar;
            }
            set
            {
                _calendar = value;
                // The value is stored before SetCalendar runs, so that call sees the new value.
                this.SetCalendar();
            }
        }
        /// <summary>
        /// property برای نگاهداری حالت تقویم  می باشد
        /// </summary>
        public bool ispersian
        {
            get
            {
				return _ispersian;
            }
            set
            {
                _ispersian = value;
                SetPickerControl(_ispersian);
            }
        }
        /// <summary>
        /// تاریخ انتخابی را در دسترس قرار می دهد
        /// </summary>
        public DateTime SelectedDateTime
        {
            // Reads follow the current flag, so a date set while the flag was false stays in the
            // standard picker and is not returned after switching to true.
            get { return (ispersian) ? this.faDatePicker.SelectedDateTime : this.dateTimePicker.Value; } 
            set
            {
                if (ispersian)
                    this.SetCalendarTime(faDatePicker, value);
                else
                    this.dateTimePicker.Value = value;
            }
        }
    }
}
