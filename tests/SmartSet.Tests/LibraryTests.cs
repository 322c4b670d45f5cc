using System.IO;
using System.Windows.Forms;
using EncryDecryLib;
using Licence;
using Usercontrol;
using Xunit;

// Several tests use the files beside the program (config.ini, DB), so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SmartSet.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void EncryDecry_RoundTripsAndLeavesForeignTextAsItIs()
        {
            string secret = EncryDecry.EncryptStrToStr("admin");
            Assert.NotEqual("admin", secret);
            Assert.Equal("admin", EncryDecry.DecryptStrToStr(secret));
            Assert.Equal("hello", EncryDecry.AES128Decrypt(EncryDecry.AES128Encrypt("hello")));
            // Text that is not its own cipher comes back unchanged, as DecryptStrToStr's catch says.
            Assert.Equal("not*base64", EncryDecry.DecryptStrToStr("not*base64"));
        }

        [Fact]
        public void EncryDecry_RoundTripsTextOfSeveralLines()
        {
            Assert.Equal("line 1\nline 2", EncryDecry.AES128Decrypt(EncryDecry.AES128Encrypt("line 1\nline 2")));
            Assert.Equal("line 1\nline 2", EncryDecry.DecryptStrToStr(EncryDecry.EncryptStrToStr("line 1\nline 2")));
        }

        [Fact]
        public void Licence_RefusesMissingAndTamperedFiles()
        {
            string path = Path.Combine(Path.GetTempPath(), "smartset_test.lic");
            File.Delete(path);
            Assert.Equal(LicState.LIC_NOEXISTED, new LicenceClass().ReadLicenceFile(path));
            File.WriteAllBytes(path, new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 });
            Assert.Equal(LicState.LIC_INVALID, new LicenceClass().ReadLicenceFile(path));
        }

        [Fact]
        public void DatePickers_AYearTypedThatIsNoNumber_LeaveTheDayListWhenAMonthIsPicked()
        {
            foreach (UserControl picker in new UserControl[] { new CustomDatePicker(), new CustomDateMinPicker(), new CustomDateHundPicker() })
                using (picker)
                {
                    ComboBox year = (ComboBox)picker.Controls.Find("cb_year", true)[0], day = (ComboBox)picker.Controls.Find("cb_day", true)[0];
                    int days = day.Items.Count;
                    year.SelectedIndex = -1; // typed into: no year of the list is picked
                    year.Text = "20x6";
                    ((ComboBox)picker.Controls.Find("cb_month", true)[0]).SelectedIndex = 2; // February
                    Assert.Equal(days, day.Items.Count);
                }
        }

        [Fact]
        public void DatePickers_SwitchedToPersianAfterTheyAreMade_ListThePersianYears()
        {
            foreach (UserControl picker in new UserControl[] { new CustomDatePicker(), new CustomDateMinPicker(), new CustomDateHundPicker() })
                using (picker)
                {
                    ComboBox year = (ComboBox)picker.Controls.Find("cb_year", true)[0];
                    Assert.Equal("2012", year.Items[1].ToString());
                    picker.GetType().GetProperty("ispersion").SetValue(picker, true); // as TariffForm's holiday picker on a Persian calendar
                    Assert.Equal("1389", year.Items[1].ToString());
                    picker.GetType().GetProperty("ispersion").SetValue(picker, false);
                    Assert.Equal("2012", year.Items[1].ToString());
                }
        }
    }
}
