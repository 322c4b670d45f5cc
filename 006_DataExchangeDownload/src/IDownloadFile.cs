/*
 * Declares the download, upload and device-cleanup operations, along with the path and file-list
 * members that callers read.
 */
using System.Collections.Generic;
namespace DataExchange_Download
{
    public interface IDownloadFile
    {
        void DownLoad();
        void UploadConfig();
        void UploadDataBase();
        bool ClearPDAFiles();
        string PCDataBasePath { get; set; }
        string TempPDADataBasePath { get; set; }
        List<string> downloadFileList { get; set; }
    }
}
