/*
 * Appends timestamped entries to a log file, creating an empty file at construction if none
 * exists. Each entry is a bracketed local timestamp, the text and a blank line; write errors are
 * printed to the console, not thrown.
 */
using System;
using System.IO;
using System.Text;

namespace LoggerControl
{
    public class Logger
    {
        public string FileLog;

        public Logger(string pathFileLog = "")
        {
            // An empty path falls back to logger.log, resolved against the current working
            // directory.
            if (pathFileLog == "")
            {
                pathFileLog = "logger.log";
            }
            FileLog = pathFileLog;
            CreateFileLog();
        }
        public void WriteLog(string logText)
        {
            StringBuilder strToLog = new StringBuilder();

            strToLog.AppendLine("[" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "]");
            strToLog.AppendLine(logText);
            strToLog.AppendLine("");
            try
            {
                File.AppendAllText(FileLog, strToLog.ToString());
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            strToLog.Clear();
        }

        private void CreateFileLog()
        {
            if (!File.Exists(FileLog))
            {
                // Disposing closes the handle File.Create opens, so it cannot block later appends.
                File.Create(FileLog).Dispose();
            }
        }
    }
}
