// Stand-in for Nokia.Fuse.Messaging: binds a Fuse service to the device connection whose phone the
// message streams talk to.
using System;
using Ixlerix.Connectivity;

namespace Nokia.Fuse
{
    public class Messaging
    {
        public Messaging(FuseService service)
        {
            this.Service = service ?? throw new ArgumentNullException(nameof(service));
        }

        public FuseService Service { get; private set; }

        /// <summary>The connection set by SetConnection; its phone answers the messages.</summary>
        public Connection Connection { get; private set; }

        public void SetConnection(Connection connection)
        {
            this.Connection = connection;
        }
    }
}
