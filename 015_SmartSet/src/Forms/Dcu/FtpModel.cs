/*
 * Reads three string settings from the INI file at the given path when constructed, two from the
 * FTP section and one from ResetDCU.
 */
using BLL;

namespace SmartSet.Forms.Dcu
{
    public class FtpModel
    {
        public string ImageID { get; set; }
        public string ImageSize { get; set; }
        public string ResetOrNot { get; set; }

        public FtpModel(string Path)
        {
            IniFile ini = new IniFile(Path);
            ImageID = ini.ReadString("FTP", "IMAGEID", "");
            ImageSize = ini.ReadString("FTP", "IMAGESIZE", "");
            ResetOrNot = ini.ReadString("ResetDCU", "RESETORNOT", "");
        }
    }
}
