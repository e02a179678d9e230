/*
 * Keeps a process-wide in-memory list of timestamped log lines. On request it writes them all to
 * ElveTor_log.txt under the local application data folder and opens the file in Notepad. Lines are
 * kept only when SaveLogs is set or the caller forces it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace ElveTor.Utils
{
    public class LBOMLogHelper
    {
        #region Properties
        private static bool fSaveLogs;
        public static bool SaveLogs
        {
            get { return fSaveLogs; }
            set { fSaveLogs = value; }
        }

        private static string fFileName;
        private static StreamWriter fFile;
        private static List<string> fLogs;
        #endregion

        static LBOMLogHelper()
        {
            fLogs = new List<string>();
            fFileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ElveTor_log.txt");
        }

        public static string NewLineForLog()
        {
            return Environment.NewLine + "\t\t\t";
        }

        /// <summary>
        /// Each line is the "dd.MM.yyyy HH:mm:ss.fff" timestamp, a tab, then the text; when not
        /// forced and SaveLogs is false, the line is dropped.
        /// </summary>
        public static void WriteLog(string pLog, bool pSaveLogAnyWay = false)
        {
            try
            {
                if (pSaveLogAnyWay || fSaveLogs)
                    fLogs.Add(string.Format("{0}\t{1}", DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss.fff"), pLog));
            }
            catch (Exception ex)
            {
                throw new LBOMException("Data dosyasına yazma sırasında hata oluştu.", "SaveToFile", ex);
            }
        }

        /// <summary>
        /// Puts the error on a new line, indented three tabs, under the message.
        /// </summary>
        public static void WriteLog(string pLog, string pError, bool pSaveLogAnyWay = false)
        {
            try
            {
                WriteLog(pLog + NewLineForLog() + pError, pSaveLogAnyWay);
            }
            catch (Exception ex)
            {
                throw new LBOMException("Data dosyasına yazma sırasında hata oluştu.", "SaveToFile", ex);
            }
        }

        /// <summary>
        /// A StreamWriter on the path replaces any earlier file. The buffer is not cleared, so a
        /// later call writes every line again. Notepad starts only after the file is closed.
        /// </summary>
        public static void CloseAndOpenFile(bool pSaveLogAnyWay = false)
        {
            if (pSaveLogAnyWay || fSaveLogs)
            {
                fFile = new StreamWriter(fFileName);
                try
                {
                    fFile.WriteLine(string.Format("{0}\t{1}", LBOMResourceHelper.GetObject("LBOMLogTextHeaderDate") + "                  ",
                                                                LBOMResourceHelper.GetObject("LBOMLogTextHeaderLog")));
                    fFile.WriteLine(string.Format("{0}\t{1}", "----------------------", "---------"));
                    foreach (var lLog in fLogs)
                    {
                        fFile.WriteLine(lLog);
                    }
                }
                finally
                {
                    fFile.Close();
                }

                Process.Start("notepad.exe", fFileName);
            }
        }

        /// <summary>
        /// Empties the buffer, so the next file written holds only lines logged afterwards.
        /// </summary>
        public static void ClearLogs()
        {
            if (fLogs != null)
            {
                fLogs.Clear();
            }
        }
    }
}
