using System;
using DateFormt;
using FarsiLibrary.Utils;
using Xunit;

namespace SmartSet.Tests
{
    public class DateFormtTests
    {
        [Fact]
        public void PersianDateConverter_ConvertsNowruzBothWays()
        {
            DateTime nowruz = new DateTime(2024, 3, 20, 10, 30, 15);
            PersianDate p = PersianDateConverter.ToPersianDate(nowruz);
            Assert.Equal(new[] { 1403, 1, 1, 10, 30, 15 }, new[] { p.Year, p.Month, p.Day, p.Hour, p.Minute, p.Second });
            Assert.Equal(DayOfWeek.Wednesday, p.DayOfWeek);
            Assert.Equal(nowruz, PersianDateConverter.ToGregorianDateTime(p));
            // Esfand 1402 has 29 days, so its 30th does not exist.
            Assert.Throws<ArgumentOutOfRangeException>(() => new PersianDate(1402, 12, 30, 0, 0, 0));
        }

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
