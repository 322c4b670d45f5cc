// Stands in for OpenNETCF.Desktop.Communication's RAPI: the handheld's file system is a local folder,
// named by the environment variable SMARTSET_PDA_FOLDER (default: the folder PDA beside the program).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace OpenNETCF.Desktop.Communication
{
    public class FileInformation
    {
        public string FileName { get; internal set; }
    }

    public class FileList : List<FileInformation>
    {
    }

    /// <summary>
    /// A handheld unit reached as a folder: it is present while the folder exists, and its paths
    /// ("\Dir\File.xml") are taken from the folder's root.
    /// </summary>
    public class RAPI
    {
        private readonly string root = Environment.GetEnvironmentVariable("SMARTSET_PDA_FOLDER")
            ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PDA");

        public bool DevicePresent
        {
            get { return Directory.Exists(root); }
        }

        public bool Connected { get; private set; }

        public void Connect()
        {
            if (!DevicePresent)
                throw new IOException("No device at " + root);
            Connected = true;
        }

        public void Disconnect()
        {
            Connected = false;
        }

        private string Local(string devicePath)
        {
            if (!Connected)
                throw new InvalidOperationException("Not connected");
            return Path.Combine(root, devicePath.Replace('\\', '/').TrimStart('/'));
        }

        /// <summary>Lists the files that match a device path ending in a wildcard name ("\Dir\*.xml"); null when the folder is missing.</summary>
        public FileList EnumFiles(string fileName)
        {
            string local = Local(fileName);
            string dir = Path.GetDirectoryName(local);
            if (!Directory.Exists(dir))
                return null;
            FileList list = new FileList();
            // Windows CE matches names without regard to case.
            Regex match = new Regex("^" + Regex.Escape(Path.GetFileName(local)).Replace("\\*", ".*").Replace("\\?", ".") + "$", RegexOptions.IgnoreCase);
            foreach (string file in Directory.GetFiles(dir))
            {
                if (match.IsMatch(Path.GetFileName(file)))
                    list.Add(new FileInformation { FileName = Path.GetFileName(file) });
            }
            return list;
        }

        public void CopyFileFromDevice(string localFile, string remoteFile, bool overwrite)
        {
            File.Copy(Local(remoteFile), localFile, overwrite);
        }

        public void CopyFileToDevice(string localFile, string remoteFile, bool overwrite)
        {
            File.Copy(localFile, Local(remoteFile), overwrite);
        }

        public bool DeviceFileExists(string remoteFileName)
        {
            string local = Local(remoteFileName);
            return File.Exists(local) || Directory.Exists(local);
        }

        public void CreateDeviceDirectory(string path)
        {
            Directory.CreateDirectory(Local(path));
        }

        public void DeleteDeviceFile(string fileName)
        {
            File.Delete(Local(fileName));
        }
    }
}
