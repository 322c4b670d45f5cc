/*
 * Holds a ConfigManager and saves it to, or loads it from, Config.xml in a SmartSet Data folder
 * under the application's startup path. SaveXML creates that folder when it is missing.
 */
using System;
using System.IO;
using System.Windows.Forms;
using PublicClass;

namespace DataExchange_PC
{
    public class PC_ConfigManager
    {
        private string DataDirPath;
        private string XmlFile;
        public PublicClass.ConfigManager configManager;

        public PC_ConfigManager()
        {
            DataDirPath = System.Windows.Forms.Application.StartupPath + "\\SmartSet Data\\";
            XmlFile = DataDirPath + "Config.xml";

            configManager = new PublicClass.ConfigManager();
        }

        public void SaveXML()
        {
            if (DataDirPath.Trim() != "" && !System.IO.Directory.Exists(DataDirPath))
            {
                System.IO.Directory.CreateDirectory(DataDirPath);
            }

            PublicClass.ConfigManager.SaveXML(configManager, XmlFile);
        }

        public void LoadXML()
        {
            // ConfigManager.LoadXML returns null when Config.xml does not exist, so configManager
            // becomes null here and callers must check for it.
            configManager = PublicClass.ConfigManager.LoadXML(XmlFile);
        }
    }
}
