// Stand-in for the maker's logging library, which can't be had: writes each entry to standard output.
using System;

namespace VALRELIO.Runtime.Common.Logging
{
    public delegate void FormatMessageHandler(string format, params object[] args);

    public enum LogLevel
    {
        Info
    }

    public interface IGTPLog
    {
        void WriteTraceLog(LogLevel level, Action<FormatMessageHandler> formatMessageCallback);
        void WriteExceptionLog(Exception ex, string message);
        void WriteExceptionLog(Exception ex, Action<FormatMessageHandler> formatMessageCallback);
    }

    public static class VALRELIOLogManager
    {
        public static IGTPLog GetLogger(Type type)
        {
            return new ConsoleLog { Name = type.Name };
        }
    }

    internal class ConsoleLog : IGTPLog
    {
        internal string Name;

        public void WriteTraceLog(LogLevel level, Action<FormatMessageHandler> formatMessageCallback)
        {
            formatMessageCallback((format, args) => Console.WriteLine("{0} {1} {2}", level, Name, string.Format(format, args)));
        }

        public void WriteExceptionLog(Exception ex, string message)
        {
            Console.WriteLine("Error {0} {1} {2}", Name, message, ex);
        }

        public void WriteExceptionLog(Exception ex, Action<FormatMessageHandler> formatMessageCallback)
        {
            formatMessageCallback((format, args) => WriteExceptionLog(ex, string.Format(format, args)));
        }
    }
}
