/*
 * Lets one CareSuite ITraceWriter serve as both the Wezen and the Murzim ITraceWriter by
 * forwarding the log path, trace data, folder change and close calls straight to it, unchanged.
 */
using System.Diagnostics;
using Nokia.CareSuite.Diagnostics;

namespace ElmeNia.Connectivity.Castor
{
    public class TraceWriterAdapter : Nokia.Wezen.Diagnostics.ITraceWriter, Nokia.Murzim.Diagnostics.ITraceWriter
    {
        /// <summary>
        /// Every call goes to this writer; the adapter keeps no state of its own.
        /// </summary>
        private readonly ITraceWriter writer;

        public TraceWriterAdapter(ITraceWriter writer)
        {
            this.writer = writer;
        }

        public string LogFilePath
        {
            get { return writer.LogFilePath; }
        }

        public void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id,
                              params object[] data)
        {
            writer.TraceData(eventCache, source, eventType, id, data);
        }

        public void ChangeLogFolder(string newPath)
        {
            writer.ChangeLogFolder(newPath);
        }

        public void Close()
        {
            writer.Close();
        }
    }
}
