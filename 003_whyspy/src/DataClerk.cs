/*
 * Clears an injected log only while the current time is before 20:00 that day, reading the clock
 * through an overridable method.
 */
using System;
namespace why_spy
{
    public class DataClerk
    {
        private IFileLog theFileLog;
        public DataClerk(IFileLog fl)
        {
            theFileLog = fl;
        }
        /// <summary>
        /// Leaves the log unset, so SetFileLog must run before ProcessData reaches the clear call.
        /// </summary>
        public DataClerk()
        {
        }
        public void SetFileLog(IFileLog fl)
        {
            theFileLog = fl;
        }
        public virtual DateTime CurrentDateTime()
        {
            return DateTime.Now;
        }
        public void ProcessData()
        {
            DateTime dt = CurrentDateTime();
            DateTime dtWindowClose = new DateTime(dt.Year, dt.Month, dt.Day, 20, 0, 0, 0);
            // Strict comparison: at 19:59 the log is cleared, at 20:00 it is not.
            if(dt < dtWindowClose){
                System.Console.WriteLine("Ready to process the data");
                theFileLog.ClearTheLog();
            }
        }
    }
}
