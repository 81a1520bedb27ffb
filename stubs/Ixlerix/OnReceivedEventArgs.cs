// Stand-in for the Ixlerix connectivity library's OnReceivedEventArgs: the bytes of one message
// received from the phone.
using System;

namespace Ixlerix.Connectivity
{
    public class OnReceivedEventArgs : EventArgs
    {
        public OnReceivedEventArgs(byte[] data)
        {
            this.Data = data;
        }

        public byte[] Data { get; private set; }
    }
}
