// Stand-in for the Ixlerix connectivity library's IMessaging: a channel for raw binary messages to
// the phone (implemented by part 006's FuseMessaging, used by part 009's IxlerixXFiles).
using System;

namespace Ixlerix.Connectivity
{
    public interface IMessaging
    {
        void Send(byte[] data, uint length);

        byte[] Receive(TimeSpan timeout);

        byte[] SendAndReceive(byte[] request, TimeSpan timeout);
    }
}
