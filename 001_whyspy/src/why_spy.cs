/*
 * DataClerk asks a settable IFileLog to clear the log, then appends a line stamped with
 * CurrentDateTime to process.log; FileLog clears by overwriting that same file with empty text.
 */
using System;
using System.IO;

namespace why_spy
{
    public class DataClerk
    {
        private IFileLog _fileLog;

        /// <summary>
        /// Call this before ProcessData, because _fileLog starts unset.
        /// </summary>
        public void SetFileLog(IFileLog fl)
        {
            this._fileLog = fl;
        }

        public virtual DateTime CurrentDateTime()
        {
            return DateTime.Now;
        }

        public void ProcessData()
        {
            _fileLog.ClearTheLog();

            string path = "process.log";

            DateTime now = this.CurrentDateTime();

            // AppendText creates process.log if it is missing, and disposing the writer flushes
            // the line.
            using (StreamWriter sw = File.AppendText(path))
            {
                sw.WriteLine("Processing at " + now);
            }
        }
    }

    public interface IFileLog
    {
        void ClearTheLog();
    }

    public class FileLog : IFileLog
    {
        public virtual void ClearTheLog()
        {
            File.WriteAllText("process.log", "");
        }
    }
}
