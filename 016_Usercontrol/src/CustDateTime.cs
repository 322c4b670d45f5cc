/*
 * Carries each date and time field as a string, plus the ispersion flag, between the picker and
 * its callers.
 */
namespace Usercontrol {
    public struct CustDateTime {
        public bool ispersion;
        public string dayofmonth;
        public string dayofweek;
        public string hour;
        public string hundredofseconds;
        public string minute;
        public string month;
        public string seconds;
        public string year;
    }
}
