using VelraTix.Core.Enums;

namespace VelraTix.Core.Exceptions
{
    /// <summary>
    /// A failure raised to whoever shows it to the user: what kind it was and the exception itself.
    /// </summary>
    public class ExceptionRecord : EventArgs
    {
        public ExceptionRecord(ExceptionType type, Exception exception)
        {
            Type = type;
            Exception = exception;
        }

        public ExceptionType Type { get; }

        public Exception Exception { get; }
    }
}
