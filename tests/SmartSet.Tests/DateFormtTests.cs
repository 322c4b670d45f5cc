using System;
using DateFormt;
using FarsiLibrary.Utils;
using Xunit;

namespace SmartSet.Tests
{
    public class DateFormtTests
    {
        [Fact]
        public void DateFmtPicker_ReadsOnlyThePickerOfTheActiveCalendar()
        {
            DateFmtPicker picker = new DateFmtPicker();
            picker.calendar = CalendarType.Persian;
            picker.ispersian = true;
            picker.SelectedDateTime = new DateTime(2024, 3, 20);
            picker.ispersian = false;
            picker.SelectedDateTime = new DateTime(2023, 1, 2);
            Assert.Equal(new DateTime(2023, 1, 2), picker.SelectedDateTime);
            picker.ispersian = true;
            Assert.Equal(new DateTime(2024, 3, 20), picker.SelectedDateTime);
        }
    }
}
