/*
 * Writes error entries to a text file on the local disk, one file per day. LogDebug, LogInfo and
 * LogWarning have empty bodies, so only LogError produces output.
 */
using System;
using System.IO;
using System.Security.Principal;

namespace SyraVex.Util
{
    public static class AppLogger
    {
        public static void LogDebug(string message, Exception ex)
        {
        }
        public static void LogInfo(string message)
        {
        }
        public static void LogWarning(string message)
        {
        }
        public static void LogError(string message, Exception ex)
        {
            // A log that can't be written must not raise an error in the caller's error handling.
            try
            {
                WriteFile("Error", message, ex);
            }
            catch (Exception)
            {
            }
        }

        private static void WriteFile(string logLevel, string message, Exception ex)
        {
            // The numbers are not zero-padded; for example, month 7 and day 3 give LogFile_7_3_
            // followed by the year.
            string fileName = @"\LogFile_" + DateTime.Now.Month + "_" + DateTime.Now.Day + "_" + DateTime.Now.Year + ".log";
            string path = @"C:\OutlookAddInLogs" + fileName;

            if (!Directory.Exists(@"C:\OutlookAddInLogs"))
                Directory.CreateDirectory(@"C:\OutlookAddInLogs");

            // OpenOrCreate starts at offset 0, so the seek to the end below is what makes each
            // entry append rather than overwrite. ReadWrite sharing lets other handles have the
            // file open at the same time.
            FileStream fs = File.Open(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);

            // Disposing the writer also closes fs.
            using (StreamWriter sw = new StreamWriter(fs))
            {
                sw.BaseStream.Seek(0, SeekOrigin.End);
                sw.AutoFlush = true;
                sw.WriteLine(Environment.NewLine);
                sw.WriteLine("=======================Data Time:" + DateTime.Now + "=========================");
                sw.WriteLine(@"Log Level: " + logLevel);
                sw.WriteLine(@"Source: " + message);
                if (ex != null)
                {
                    sw.WriteLine(@"Exception: " + ex);
                }
                sw.WriteLine(
                          @"==============================================================================");
                sw.Close();
                fs.Close();
            }
        }
    }
}
