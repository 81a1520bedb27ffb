/*
 * Queues callbacks onto the .NET thread pool through an instance method instead of the static
 * ThreadPool call.
 */
using System.Threading;

namespace ElmeNia.Connectivity.Castor.Firmware
{
    internal sealed class SystemHelper
    {
        public void QueueUserWorkItem(WaitCallback callBack)
        {
            ThreadPool.QueueUserWorkItem(callBack);
        }
    }
}
