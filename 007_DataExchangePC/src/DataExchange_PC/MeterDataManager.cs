/*
 * Wraps a lazily created DownloadFile and a DataBaseManager behind calls that read meter data
 * files, move configuration, upload the database and clear files. Every public operation first
 * calls LoadDownloadFileDLL, so the DownloadFile exists before it is used.
 */
using System.Collections.Generic;

using DataExchange_Download;
using PublicClass;

namespace DataExchange_PC
{
    public class MeterDataManager
    {
        private List<MeterData> MeterDataList;
        private DataBaseManager dataBaseManager;

        public List<MeterData> MeterList
        {
            get { return MeterDataList; }
        }
        public DownloadFile downloadFile;
        /// <summary>
        /// Set this before the first public call. LoadDownloadFileDLL copies it into the
        /// DownloadFile only when creating it, so later changes do not reach that instance.
        /// </summary>
        public DownloadFile.DownloadFileProgressDelegate DownloadFileProgress;

        public MeterDataManager()
        {
            dataBaseManager = new DataBaseManager();
           MeterDataList = new List<MeterData>();
        }

        public void LoadDownloadFileDLL()
        {
            if (downloadFile == null)
            {
                downloadFile = new DownloadFile();
                downloadFile.DownloadFileProgress = DownloadFileProgress;
            }
        }

        public void Read()
        {
            LoadDownloadFileDLL();

            ReadPDA();
        }

        public void DownLoadConfig()
        {
            LoadDownloadFileDLL();

            downloadFile.DownLoadConfig();
        }

        public void UploadConfig()
        {
            LoadDownloadFileDLL();

            downloadFile.UploadConfig();
        }

        public void UploadDataBase()
        {
            LoadDownloadFileDLL();
            // Converts the database at the paths DownloadFile reports before asking it to upload;
            // if the conversion throws, no upload is attempted.
            dataBaseManager.MDBToSDF(downloadFile.PCDataBasePath,downloadFile.TempPDADataBasePath);           
            downloadFile.UploadDataBase();

        }

        private void ReadPDA()
        {
            // The list is emptied first, so after Read it holds only the files from this download.
            // If one file fails to load, the exception leaves the earlier files in the list.
            MeterDataList.Clear();
            downloadFile.DownLoad();
            foreach (string path in downloadFile.downloadFileList)
            {
                MeterData meterData = MeterData.LoadXML(path);//自动实例化对象
                MeterDataList.Add(meterData);
            }
        }

        public bool ClearPDAFiles()
        {
            LoadDownloadFileDLL();
            return downloadFile.ClearPDAFiles();
        }
    }
}
