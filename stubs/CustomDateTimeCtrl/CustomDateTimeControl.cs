// Stands in for CustomDateTimeCtrl's date-time picker: 016's CustomDateHundPicker, whose value reads
// and writes as CustomDateTime; a field not chosen reads "FF" ("FFFF" for the year).
using Usercontrol;

namespace CustomDateTimeCtrl
{
    public struct CustomDateTime
    {
        public string Year, Month, Dayofmonth, Dayofweek, Hour, Minute, Seconds, Hundredseconds;

        public CustomDateTime(string year, string month, string dayofmonth, string dayofweek, string hour, string minute, string seconds)
            : this(year, month, dayofmonth, dayofweek, hour, minute, seconds, "FF")
        {
        }

        public CustomDateTime(string year, string month, string dayofmonth, string dayofweek, string hour, string minute, string seconds, string hundredseconds)
        {
            Year = year;
            Month = month;
            Dayofmonth = dayofmonth;
            Dayofweek = dayofweek;
            Hour = hour;
            Minute = minute;
            Seconds = seconds;
            Hundredseconds = hundredseconds;
        }
    }

    public class CustomDateTimeControl : CustomDateHundPicker
    {
        public bool IsPersian
        {
            get { return ispersion; }
            set { ispersion = value; }
        }

        public int YearCount
        {
            get { return YearNumber; }
            set { YearNumber = value; }
        }

        public CustomDateTime CustomDateTime
        {
            get
            {
                CustDateTime d = date;
                return new CustomDateTime(d.year, d.month, d.dayofmonth, d.dayofweek, d.hour, d.minute, d.seconds, d.hundredofseconds);
            }
            set
            {
                date = new CustDateTime
                {
                    ispersion = ispersion,
                    year = value.Year,
                    month = value.Month,
                    dayofmonth = value.Dayofmonth,
                    dayofweek = value.Dayofweek,
                    hour = value.Hour,
                    minute = value.Minute,
                    seconds = value.Seconds,
                    hundredofseconds = value.Hundredseconds
                };
            }
        }
    }
}
