/*
 * Moves files between the desktop and a handheld device over RAPI. It pulls the device's XML data
 * files into a fresh local folder, pulls and pushes a config file, and pushes a local database
 * file to the device. Local paths mirror the device paths under the application's startup folder.
 * Each public operation first calls IsConnectDevice and does nothing if no link can be made.
 * DownLoad records each copied local path in downloadFileList and reports percent progress through
 * DownloadFileProgress.
 */
using System;
using System.Collections.Generic;
using OpenNETCF.Desktop.Communication;
using System.Windows.Forms;
using System.IO;
namespace DataExchange_Download
{
    public class DownloadFile
    {
        /// <summary>
        /// One RAPI session is shared by every operation and is disconnected only in the finalizer.
        /// </summary>
        RAPI m_rapi;
        string AppDirectory;
        string PCDir;

        string PCDir_Data;
        public string PCDataBasePath;
        public string TempPDADataBasePath;
        string PDADir = "\\SmartSet Data";
        string PDADir_Data = "\\SmartSet Data\\Data";
        string PDADataBasePath;
        public delegate void DownloadFileProgressDelegate(int val);
        public List<string> downloadFileList;
        public DownloadFileProgressDelegate DownloadFileProgress;
        public DownloadFile()
        {
            m_rapi = new RAPI();
            AppDirectory = Application.StartupPath;
            // The device-relative path is appended to the startup folder, so a startup folder of
            // C:\App yields C:\App followed by the device folder path.
            PCDir = AppDirectory + PDADir;
            PCDir_Data = AppDirectory + PDADir_Data;
            PCDataBasePath = AppDirectory + "\\DB\\SmartSet.mdb";
            TempPDADataBasePath = AppDirectory + "\\DB\\SmartSetPDA.sdf";
            PDADataBasePath = PDADir + "\\SmartSetPDA.sdf";
            downloadFileList = new List<string>();
        }

        /// <summary>
        /// The finalizer runs when the garbage collector reclaims the object, so the disconnect
        /// happens at no fixed point.
        /// </summary>
        ~DownloadFile()
        {
            m_rapi.Disconnect();
        }

        /// <summary>
        /// Returns true when a device is present and a connection already exists or was just made.
        /// A failed Connect returns false silently, while an absent device shows a message box.
        /// </summary>
        private bool IsConnectDevice()
        {
            if (m_rapi.DevicePresent)
            {
                if (!m_rapi.Connected)
                {
                    try
                    {
                        m_rapi.Connect();
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                    // Connect may return without throwing yet leave the link down, so the state is
                    // checked again.
                    if (!m_rapi.Connected)
                    {
                        return false;
                    }
                }
            }
            else
            {
                MessageBox.Show("Device not connected!");

                return false;
            }
            return true;
        }

        public void DownLoad()
        {
            if (IsConnectDevice())
            {
                if (Directory.Exists(PCDir_Data))
                {
                    // The recursive delete removes the previous download, so no stale files mix
                    // with the new ones.
                    Directory.Delete(PCDir_Data, true);
                }
                Directory.CreateDirectory(PCDir_Data);
                // The list is cleared so that it holds only this run's local file paths.
                downloadFileList.Clear();

                FileList fileList = m_rapi.EnumFiles(PDADir_Data + "\\*.xml");
                int index = 0;
                if (fileList != null)
                {
                    string pcFile = "";
                    string ppcFile = "";

                    foreach (FileInformation vv in fileList)
                    {
                        pcFile = PCDir_Data + "\\" + vv.FileName;
                        ppcFile = PDADir_Data + "\\" + vv.FileName;
                        // The local destination comes first and the device source second, and
                        // existing local files are overwritten.
                        m_rapi.CopyFileFromDevice(pcFile, ppcFile, true);
                        downloadFileList.Add(pcFile);
                        
                        if (DownloadFileProgress != null)
                        {
                            // The counter advances only while a handler is attached. With 3 files
                            // the integer division reports 33, 66 and 100.
                            index++;
                            int val = (index * 100) / fileList.Count;
                            DownloadFileProgress(val);
                        }
                        // Lets the form process pending messages between copies.
                        Application.DoEvents();
                    }
                }
            }
        }

        public void DownLoadConfig()
        {
            if (IsConnectDevice())
            {
                // CreateDirectory does nothing if the folder already exists.
                Directory.CreateDirectory(PCDir);
                string pcFile = PCDir + "\\Config.xml";
                string ppcFile = PDADir + "\\Config.xml";
                m_rapi.CopyFileFromDevice(pcFile, ppcFile, true);
            }
        }

        public void UploadConfig()
        {
            if (IsConnectDevice())
            {
                if (!m_rapi.DeviceFileExists(PDADir))
                {
                    m_rapi.CreateDeviceDirectory(PDADir);
                }

                string pcFile = PCDir + "\\Config.xml";
                string ppcFile = PDADir + "\\Config.xml";
                // The upload is skipped silently when there is no local config file.
                if (File.Exists(pcFile))
                {
                    m_rapi.CopyFileToDevice(pcFile, ppcFile, true);
                }
            }
        }

        public void UploadDataBase()
        {
            if (IsConnectDevice())
            {
                if (!m_rapi.DeviceFileExists(PDADir))
                {
                    m_rapi.CreateDeviceDirectory(PDADir);
                }

                if (File.Exists(TempPDADataBasePath))
                {
                    // The database file is uploaded only if it already exists at
                    // TempPDADataBasePath.
                    m_rapi.CopyFileToDevice(TempPDADataBasePath, PDADataBasePath, true);
                }
            }
        }

        /// <summary>
        /// Returns false if any exception occurs. It returns true otherwise, including when no
        /// device is connected and nothing is deleted.
        /// </summary>
        public bool ClearPDAFiles()
        {
            try
            {
                if (IsConnectDevice())
                {
                    FileList fileList = m_rapi.EnumFiles(PDADir_Data + "\\*.xml");
                    if (fileList != null)
                    {
                        foreach (FileInformation vv in fileList)
                        {
                            string ppcFile = PDADir_Data + "\\" + vv.FileName;
                            m_rapi.DeleteDeviceFile(ppcFile);
                        }
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
          
            return true;
        }
    }


}
