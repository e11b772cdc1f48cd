/*
 * Builds a DataClerk around a real FileLog and runs ProcessData once.
 */
namespace why_spy
{
    public class Program
    {
        public static void Main()
        {
            DataClerk clerk = new DataClerk(new FileLog());
            clerk.ProcessData();
        }
    }
}
