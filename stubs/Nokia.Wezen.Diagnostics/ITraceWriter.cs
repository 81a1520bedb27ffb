// Stand-in for Nokia.Wezen.Diagnostics: the trace writer the Wezen components write through.
using System.Diagnostics;

namespace Nokia.Wezen.Diagnostics
{
    public interface ITraceWriter
    {
        string LogFilePath { get; }

        void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, params object[] data);

        void ChangeLogFolder(string newPath);

        void Close();
    }
}
