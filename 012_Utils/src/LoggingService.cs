using System;
using System.IO;

namespace Utils
{
    /// <summary>
    /// The program's error log: each line goes to Log\yyyyMMdd.log beside the executable.
    /// </summary>
    public static class LoggingService
    {
        private static readonly object locker = new object();

        public static void Info(string message) { Write("INFO", message); }

        public static void Error(string message) { Write("ERROR", message); }

        public static void Fatal(string message) { Write("FATAL", message); }

        private static void Write(string level, string message)
        {
            try
            {
                string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
                lock (locker)
                {
                    Directory.CreateDirectory(dir);
                    File.AppendAllText(Path.Combine(dir, DateTime.Now.ToString("yyyyMMdd") + ".log"),
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + level + " " + message + Environment.NewLine);
                }
            }
            catch (IOException)
            {
            }
        }
    }
}
