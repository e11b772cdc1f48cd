/*
 * Declares the log-clearing contract; FileLog implements it with an empty, overridable method.
 */
namespace why_spy
{
    public interface IFileLog
    {
        void ClearTheLog();
    }

    public class FileLog : IFileLog
    {
        public virtual void ClearTheLog()
        {
        }
    }
}
