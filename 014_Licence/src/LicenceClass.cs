/*
 * Reads a serialized licence object from disk, copies its hardware and time fields into this
 * instance, and checks them in a fixed order: first the MAC address, then the volume serial number
 * of the application's drive, then the processor ID, and last three clock comparisons. Each
 * failing check appends a line to logs/LicLog.txt under the application base directory and returns
 * a LicState. A passing check rewrites the file with a fresh LastRunTime, so a later run can tell
 * whether the clock was set backwards. GenRawFile builds a starting file from the current machine,
 * and GetLicDescription turns any LicState into a message.
 */
using System;
using System.Management;
using System.IO;

namespace Licence
{
   /// <summary>
   /// Serializable because the whole instance, not just LicInf, is what Serialize writes and what
   /// Deserialize reads back and casts to LicenceClass.
   /// </summary>
   [Serializable]
    public class LicenceClass
    {
        #region Text

        /// <summary>
        /// Message texts returned by GetLicDescription; they are public static and not readonly, so
        /// callers can replace them before use.
        /// </summary>
        public static String S_LicChange = "Licence has been changed.";
        public static String S_LicClkChange = "System clock has been changed.";
        public static String S_CPUNoAuthorized = "This computer has not been authorized(Error:3).";
        public static String S_Expired = "Licence has been expired!";
        public static String S_HdNoAuthorized = "This computer has not been authorized(Error:2).";
        public static String S_LicInValid = "Invalid licence file!";
        public static String S_MacNoAuthorized = "This computer has not been authorized(Error:1).";
        public static String S_LicNoExisted = "The software is not licensed.";
        public static String S_LicPassed = "Licence is valid.";
        public static String S_Unknow = "Unkown code";
        public static String S_ExpireDate = "The licence expire date time is ";

        #endregion

        /// <summary>
        /// Since LicInf is a struct, the property returns a copy, so changing one field needs a
        /// get, an edit and a set back, as CheckLic does.
        /// </summary>
        private LicInf licinf;

        public LicInf LicInf
        {
            get { return licinf; }
            set { licinf = value; }
        }

        /// <summary>
        /// 读入授权证书文件
        /// </summary>
        public LicState ReadLicenceFile(string filename)
        {
            // The log folder is created first because every failing branch of CheckLic appends to
            // a file inside it.
            if (!Directory.Exists(AppDomain.CurrentDomain.BaseDirectory+"logs"))
            {
               Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory+"logs");
            }
            if (File.Exists(filename))
            {
                try
                {
                    System.Object lic = null;
                    // A failure in deserializing or in the cast is caught below and reported as
                    // LIC_INVALID. Exceptions thrown inside CheckLic, such as WMI or log write
                    // errors, are caught here too and also become LIC_INVALID.
                    lic =  EncryDecryLib.EncryDecry.Deserialize(filename);
                    LicenceClass tmplic = (LicenceClass)lic;
                    this.LicInf = tmplic.LicInf;
                    // The path is passed on so CheckLic can write the updated LastRunTime back to
                    // the same file.
                    return CheckLic(this.LicInf, filename);
                }
                catch (Exception)
                {
                    return LicState.LIC_INVALID;
                }
              
            }
          else
            return LicState.LIC_NOEXISTED;

        }


        /// <summary>
        /// 写入授权证书文件
        /// </summary>
        public void WriteLicenceFile(string filename)
        {
            try
            {
               // The whole instance is written, so LicInf must be set before this is called.
               EncryDecryLib.EncryDecry.Serialize(this, filename);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// The checks read this.LicInf, while licInf is only used for the rewrite; ReadLicenceFile
        /// passes the same value for both. With now as UTC plus eight hours, ReleaseTime must be
        /// before now (else LIC_CLKTAMPERED), LastRunTime must be before now (else
        /// LIC_SYSTEMTIMECHANGED) and LimitTime must be after now (else LIC_EXPIRED). Example:
        /// release on day 1, last run on day 5, limit on day 30; now on day 10 passes, now on day 3
        /// gives LIC_SYSTEMTIMECHANGED.
        /// </summary>
        private LicState CheckLic(LicInf licInf,string licPath)
        {
            if (!CheckMacAddr(this.LicInf.MacAddr))
            {
                File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + "logs//LicLog.txt", "CheckMacAddr fail:" + this.LicInf.MacAddr + "\r\n");
                return LicState.LIC_MACNOAUTHORIZED;
            }
            if (!CheckHdVol(this.LicInf.HdVolName))
            {
                File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + "logs//LicLog.txt", "CheckHdVol fail:" + this.LicInf.HdVolName + "!=" + GetHdVolume() + "\r\n");
                return LicState.LIC_HDNOAUTHORIZED;
            }
            if (!CheckCPUSr(this.LicInf.CPUSr))
            {
                File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + "logs//LicLog.txt", "CheckCPUSr fail:" + this.LicInf.CPUSr + "\r\n");
                return LicState.LIC_CPUNOAUTHORIZED;
            }
            // GenRawFile and LeftDays use the same fixed offset, so all stored and compared times
            // agree with each other.
            DateTime now = DateTime.UtcNow.AddHours(8);

            if (this.LicInf.ReleaseTime.CompareTo(now) < 0)
            {

                if (this.LicInf.LastRunTime.CompareTo(now) < 0)
                {
                    // Equality counts as expired: at exactly LimitTime the check fails.
                    if ((this.LicInf.LimitTime.CompareTo(now) <= 0))
                    {
                        File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + "logs//LicLog.txt", "limitTime.CompareTo(now)"
                            + this.LicInf.LimitTime.ToString("yyyyMMdd_HHmmss") + " " + now.ToString("yyyyMMdd_HHmmss") + "\r\n");
                        return LicState.LIC_EXPIRED;
                    }
                    else
                    {
                        try
                        {
                            // A new LicenceClass wraps the data so the file keeps the shape it was
                            // read with and only LastRunTime changes; this.LicInf itself is not
                            // updated.
                            LicenceClass lic = new LicenceClass();
                            lic.LicInf = licInf;
                            LicInf updated = lic.LicInf;
                            // The clock is read again instead of reusing now, so the stored value
                            // is at or just after the time that was checked.
                            updated.LastRunTime = DateTime.UtcNow.AddHours(8);
                            lic.LicInf = updated;
                            lic.WriteLicenceFile(licPath);
                        }
                        catch (Exception ex)
                        {
                            // A failed write is only logged and the check still passes, but the
                            // file keeps its old LastRunTime.
                            File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + "logs//LicLog.txt", "Update Licence LastRuntime Exception:" + ex.Message + "\r\n");
                        }
                        return LicState.LIC_PASSED;
                    }
                }
                else
                {
                    File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + "logs//LicLog.txt", "lastRunTime.CompareTo(now) < 0"
                        + this.LicInf.LastRunTime.ToString("yyyyMMdd_HHmmss") + " " + now.ToString("yyyyMMdd_HHmmss") + "\r\n");
                    return LicState.LIC_SYSTEMTIMECHANGED;
                }
            
            }
            else
            {
                File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + "logs//LicLog.txt", "UreleaseTime.CompareTo(now) < 0"
                       + LicInf.ReleaseTime.ToString("yyyyMMdd_HHmmss") + " " + now.ToString("yyyyMMdd_HHmmss") + "\r\n");
                return LicState.LIC_CLKTAMPERED;
            }


           
  
        }

     

        /// <summary>
        /// Fractional and negative once LimitTime has passed; for example, 36 hours left gives 1.5.
        /// </summary>
        public double LeftDays()
        {
            return  (LicInf.LimitTime - DateTime.UtcNow.AddHours(8)).TotalDays;
        }

        /// <summary>
        /// Strictly greater, so with exactly 2.0 days left, LeftDaysMoreThan(2) is false.
        /// </summary>
        public bool LeftDaysMoreThan(double days)
        {
            return LeftDays() > days;
        }



        private bool CheckCPUSr(string p)
        {
            // A null or empty value in the licence means the processor is not bound, and the check
            // passes.
            if (string.IsNullOrEmpty(p))
                return true;

            ManagementObjectSearcher mos = new ManagementObjectSearcher("Select * from Win32_Processor");
            foreach (ManagementObject mo in mos.Get())
            {
                // An equal ID on any one of the reported processors is enough.
                if (p.CompareTo(mo["ProcessorID"].ToString()) == 0)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns only the first processor's ID, or an empty string when none is reported;
        /// GenRawFile stores this value.
        /// </summary>
        private string GetCPUSr()
        {
            ManagementObjectSearcher mos = new ManagementObjectSearcher("Select * from Win32_Processor");
            foreach (ManagementObject mo in mos.Get())
            {
                return mo["ProcessorID"].ToString();
            }
            return "";
        }

        private bool CheckHdVol(string p)
        {
            // An empty licence value skips the check; otherwise it must equal the serial of the
            // drive that holds the application.
            return string.IsNullOrEmpty(p) || p.CompareTo(GetHdVolume()) == 0;
        }

        private string GetHdVolume()
        {
            // The first character of the base directory is taken as the drive letter, for example
            // C for a directory under C:\.
            string appdir = System.AppDomain.CurrentDomain.BaseDirectory;

            if (appdir.Length > 0)
            {
                string disk_name = appdir[0].ToString()+@":""";
                ManagementObject mObj = new ManagementObject(@"Win32_logicaldisk.deviceid=""" + disk_name);
                mObj.Get();
                // The serial is returned as text; an empty base directory yields an empty string
                // instead.
                return mObj.GetPropertyValue("VolumeSerialNumber").ToString();
            }
            return "";
        }

        private bool CheckMacAddr(string p)
        {
            // A null or empty value in the licence means the MAC address is not bound, and the
            // check passes.
            if (string.IsNullOrEmpty(p))
                return true;
            ManagementClass MC = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection MOC = MC.GetInstances();
            foreach (ManagementObject each_mo in MOC)
            {
                try
                {
                    // Adapters with no MAC address are skipped; a match on any adapter passes.
                    if (each_mo != null && each_mo["MacAddress"] != null)
                    {
                        string mac = each_mo["MacAddress"].ToString();
                        if (mac.CompareTo(p) == 0)
                        {
                            return true;
                        }
                    }
                }
                catch (Exception e)
                {
                    // The error is logged and rethrown; when called from ReadLicenceFile it ends
                    // up as LIC_INVALID.
                    File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + "logs//LicLog.txt", "CheckMacAddr exception:" + e.Message + "\r\n");
                    throw e;
                }
                finally
                {
                    // Each adapter object is disposed in finally, including the matching one just
                    // before it returns.
                    each_mo.Dispose();
                }


            }

            return false;
        }


        /// <summary>
        /// Only adapters with IPEnabled true are considered, and the first one wins; an empty
        /// string is returned when none is enabled. The stored MAC is therefore from the first
        /// IP-enabled adapter, while CheckMacAddr accepts any adapter.
        /// </summary>
        private string GetMacAddr()
        {
            ManagementClass MC = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection MOC = MC.GetInstances();
            foreach (ManagementObject each_mo in MOC)
            {
                try
                {
                    if ((bool)(each_mo["IPEnabled"]))
                        return each_mo["MacAddress"].ToString();
                }
                catch (Exception e)
                {
                    throw e;
                }
                finally
                {
                    each_mo.Dispose();
                }


            }
            return "";
        }

        /// <summary>
        /// 生成基础证书文件
        /// </summary>
        public void GenRawFile(string filename)
        {
            // Captures this machine's identifiers so that CheckLic will only pass on this machine.
            licinf.CPUSr = GetCPUSr();
            licinf.HdVolName = GetHdVolume();
            licinf.MacAddr = GetMacAddr();
            licinf.ReleaseTime = DateTime.UtcNow.AddHours(8);
            licinf.LastRunTime = licinf.ReleaseTime;
            // LimitTime equals ReleaseTime here, so a raw file checked later fails with
            // LIC_EXPIRED until LimitTime is moved forward.
            licinf.LimitTime = licinf.ReleaseTime;
           
            EncryDecryLib.EncryDecry.Serialize(this, filename);
        }

        /// <summary>
        /// LIC_NOAUTHORIZED and LIC_FILELOST have no case and fall through to S_Unknow;
        /// LIC_SYSTEMTIMECHANGED returns inline text instead of a field.
        /// </summary>
        public static String GetLicDescription(LicState licstate)
        {
            switch (licstate)
            {
                case LicState.LIC_PASSED: return S_LicPassed;
                case LicState.LIC_NOEXISTED: return S_LicNoExisted;
                case LicState.LIC_INVALID: return S_LicInValid;
                case LicState.LIC_EXPIRED: return S_Expired;
                case LicState.LIC_CHANGED: return S_LicChange;
                case LicState.LIC_CLKTAMPERED: return S_LicClkChange;
                case LicState.LIC_MACNOAUTHORIZED: return S_MacNoAuthorized;
                case LicState.LIC_HDNOAUTHORIZED: return S_HdNoAuthorized;
                case LicState.LIC_CPUNOAUTHORIZED: return S_CPUNoAuthorized;
                case LicState.LIC_SYSTEMTIMECHANGED: return "The system date time is modified.";
                default: return S_Unknow;
            }
        }


    }
}
