/*
 * Example: a real DataClerk with a real FileLog processes the data, then prints what process.log
 * holds: one "Processing at" line, however often it runs, because the log is cleared first.
 */
using System;
using System.IO;

namespace why_spy
{
    public class Program
    {
        public static void Main()
        {
            DataClerk clerk = new DataClerk();
            clerk.SetFileLog(new FileLog());
            clerk.ProcessData();
            Console.Write(File.ReadAllText("process.log"));
        }
    }
}
