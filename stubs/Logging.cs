// Stand-in for the maker's runtime logging library (VALRELIO.Runtime.Common.Logging), which can't be had:
// only the members the service calls; writes one line per entry to standard output.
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
            return new ConsoleLog(type);
        }

        private class ConsoleLog : IGTPLog
        {
            private readonly Type type;

            public ConsoleLog(Type type)
            {
                this.type = type;
            }

            public void WriteTraceLog(LogLevel level, Action<FormatMessageHandler> formatMessageCallback)
            {
                formatMessageCallback((format, args) => Write(level.ToString(), string.Format(format, args), null));
            }

            public void WriteExceptionLog(Exception ex, string message)
            {
                Write("Error", message, ex);
            }

            public void WriteExceptionLog(Exception ex, Action<FormatMessageHandler> formatMessageCallback)
            {
                formatMessageCallback((format, args) => Write("Error", string.Format(format, args), ex));
            }

            private void Write(string level, string message, Exception ex)
            {
                Console.WriteLine("{0} {1} {2} {3}", level, type.Name, message, ex);
            }
        }
    }
}
