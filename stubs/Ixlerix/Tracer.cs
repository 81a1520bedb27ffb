// Stand-in for the Ixlerix tracing library (Ixlerix.Diagnostics): writes each line to standard error.
using System;
using System.Globalization;

namespace Ixlerix.Diagnostics
{
    public static class Tracer<T>
    {
        public static void WriteInformation(string format, params object[] args)
        {
            Write("Information", null, format, args);
        }

        public static void WriteWarning(string format, params object[] args)
        {
            Write("Warning", null, format, args);
        }

        public static void WriteError(string format, params object[] args)
        {
            Write("Error", null, format, args);
        }

        public static void WriteError(Exception exception, string format, params object[] args)
        {
            Write("Error", exception, format, args);
        }

        private static void Write(string level, Exception exception, string format, object[] args)
        {
            string text = args == null || args.Length == 0 ? format : string.Format(CultureInfo.InvariantCulture, format, args);
            Console.Error.WriteLine("[{0}] {1}: {2}{3}", level, typeof(T).Name, text, exception == null ? "" : " (" + exception.Message + ")");
        }
    }
}
