// Stand-in for Nokia.Fuse.Messages.StreamEventArgs: raised by MessageStream for each message received.
using System;

namespace Nokia.Fuse.Messages
{
    public class StreamEventArgs : EventArgs
    {
        public StreamEventArgs(ReceiveData receiveData)
        {
            this.ReceiveData = receiveData;
        }

        public ReceiveData ReceiveData { get; private set; }
    }
}
