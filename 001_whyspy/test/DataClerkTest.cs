/*
 * Runs DataClerk.ProcessData with a partial substitute that fixes CurrentDateTime and a spy over
 * the real FileLog, starting from a process.log that already holds an old line.
 */
using NSubstitute;
using NUnit.Framework;
using System;
using System.IO;

namespace why_spy
{
    public class DataClerkTest
    {
        [Test]
        public void ProcessData_clears_the_log_then_appends_one_stamped_line()
        {
            File.WriteAllText("process.log", "Processing at an old time\n");
            DateTime fixedTime = new DateTime(2020, 1, 2, 3, 4, 5);
            DataClerk clerk = Substitute.ForPartsOf<DataClerk>();
            clerk.CurrentDateTime().Returns(fixedTime);
            FileLog spy = Substitute.ForPartsOf<FileLog>();
            clerk.SetFileLog(spy);

            clerk.ProcessData();

            spy.Received(1).ClearTheLog();
            Assert.AreEqual(new[] { "Processing at " + fixedTime }, File.ReadAllLines("process.log"));
        }
    }
}
