// Stand-in for Nokia.CareSuite.Diagnostics' tracing (Tracer<T>, ITraceWriter): every trace line
// goes to standard error, never to System.Diagnostics.Trace (the engine is itself a TraceListener).
using System;
using System.Diagnostics;
using System.Globalization;

namespace Nokia.CareSuite.Diagnostics
{
    public static class Tracer<T>
    {
        public static void WriteInformation(string format, params object[] args) { Write("Information", null, format, args); }

        public static void WriteInformation(Exception exception, string format = null, params object[] args) { Write("Information", exception, format, args); }

        public static void WriteWarning(string format, params object[] args) { Write("Warning", null, format, args); }

        public static void WriteWarning(Exception exception, string format = null, params object[] args) { Write("Warning", exception, format, args); }

        public static void WriteError(string format, params object[] args) { Write("Error", null, format, args); }

        public static void WriteError(Exception exception, string format = null, params object[] args) { Write("Error", exception, format, args); }

        public static void WriteVerbose(string format, params object[] args) { Write("Verbose", null, format, args); }

        public static void WriteVerbose(Exception exception, string format = null, params object[] args) { Write("Verbose", exception, format, args); }

        private static void Write(string level, Exception exception, string format, object[] args)
        {
            string message = format == null || args == null || args.Length == 0
                ? format
                : string.Format(CultureInfo.InvariantCulture, format, args);
            if (exception != null)
            {
                message = (message == null ? string.Empty : message + ": ") + exception.GetType().Name + ": " + exception.Message;
            }

            Console.Error.WriteLine("[{0}] {1}: {2}", level, typeof(T).Name, message);
        }
    }

    public interface ITraceWriter
    {
        string LogFilePath { get; }

        void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, params object[] data);

        void ChangeLogFolder(string newPath);

        void Close();
    }
}
