// Stand-in for Nokia.Murzim.Diagnostics: the trace writer the Murzim components write through.
using System.Diagnostics;

namespace Nokia.Murzim.Diagnostics
{
    public interface ITraceWriter
    {
        string LogFilePath { get; }

        void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, params object[] data);

        void ChangeLogFolder(string newPath);

        void Close();
    }
}
