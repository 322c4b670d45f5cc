// Stands in for SimpleCustomDateTimeCtrl's date-time picker, the same picker as CustomDateTimeControl
// with its value in this namespace's CustomDateTime.
namespace SimpleCustomDateTimeCtrl
{
    public struct CustomDateTime
    {
        public string Year, Month, Dayofmonth, Dayofweek, Hour, Minute, Seconds, Hundredseconds;

        public CustomDateTime(string year, string month, string dayofmonth, string dayofweek, string hour, string minute, string seconds, string hundredseconds)
        {
            Year = year; Month = month; Dayofmonth = dayofmonth; Dayofweek = dayofweek;
            Hour = hour; Minute = minute; Seconds = seconds; Hundredseconds = hundredseconds;
        }
    }

    public class SimpleCustomDateTime : CustomDateTimeCtrl.CustomDateTimeControl
    {
        public new CustomDateTime CustomDateTime
        {
            get
            {
                CustomDateTimeCtrl.CustomDateTime d = base.CustomDateTime;
                return new CustomDateTime(d.Year, d.Month, d.Dayofmonth, d.Dayofweek, d.Hour, d.Minute, d.Seconds, d.Hundredseconds);
            }
            set
            {
                base.CustomDateTime = new CustomDateTimeCtrl.CustomDateTime(value.Year, value.Month, value.Dayofmonth, value.Dayofweek, value.Hour, value.Minute, value.Seconds, value.Hundredseconds);
            }
        }
    }
}
