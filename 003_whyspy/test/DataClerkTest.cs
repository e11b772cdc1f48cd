/*
 * Checks, through a partial DataClerk with a fixed CurrentDateTime and a mocked IFileLog, that
 * ProcessData prints a ready line and clears the log at 19:59:59 but not at 20:00:00.
 */
using NSubstitute;
using NUnit.Framework;
using System;
using System.IO;
namespace why_spy
{
    public class DataClerkTest
    {
        [TestCase(19, 59, 59, true)]
        [TestCase(20, 0, 0, false)]
        public void ProcessData_prints_and_clears_only_before_20_00(int hour, int minute, int second, bool processes)
        {
            IFileLog log = Substitute.For<IFileLog>();
            DataClerk clerk = Substitute.ForPartsOf<DataClerk>(log);
            clerk.CurrentDateTime().Returns(new DateTime(2020, 1, 2, hour, minute, second));
            TextWriter console = Console.Out;
            StringWriter printed = new StringWriter();
            Console.SetOut(printed);
            try
            {
                clerk.ProcessData();
            }
            finally
            {
                // Restored in finally so a throwing ProcessData does not leave other tests writing
                // into this StringWriter.
                Console.SetOut(console);
            }
            log.Received(processes ? 1 : 0).ClearTheLog();
            Assert.AreEqual(processes ? "Ready to process the data" + Environment.NewLine : "", printed.ToString());
        }
    }
}
