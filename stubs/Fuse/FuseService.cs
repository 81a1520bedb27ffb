// Stand-in for Nokia.Fuse.FuseService, the service object that message channels are built on. The
// stand-in phone is reached through the connection given to Messaging, so the service holds nothing.
namespace Nokia.Fuse
{
    public class FuseService
    {
    }
}
