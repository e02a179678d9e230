using System;
using System.IO;
using welriDor.Common.Models.Enums;

namespace welriDor.Common
{
    /// <summary>
    /// Appends one line per entry to Log\welriDor_yyyyMMdd.txt under the application folder. Only
    /// entries whose status is at or above the level given to the constructor are written.
    /// </summary>
    public class Log
    {
        private readonly static object lockObject = new object();
        private readonly LogStatus _level;

        public Log(LogStatus level = LogStatus.Info)
        {
            _level = level;
        }

        /// <summary>
        /// Today's file, so a long-running process starts a new file each day.
        /// </summary>
        public string FilePath => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", $"welriDor_{DateTime.Now:yyyyMMdd}.txt");

        public void Write(string message, LogStatus status = LogStatus.Info, string methodName = "")
        {
            if (status < _level)
                return;

            string line = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff}|{status}|{methodName}|{message}{Environment.NewLine}";
            lock (lockObject)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                File.AppendAllText(FilePath, line);
            }
        }

        /// <summary>
        /// The entry each method writes when it is called.
        /// </summary>
        public void Default(string methodName)
        {
            Write("Method çağrıldı.", LogStatus.Info, methodName);
        }
    }
}
