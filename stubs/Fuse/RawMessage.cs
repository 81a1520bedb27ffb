// Stand-in for Nokia.Fuse.Messages.RawMessage: a message built from bytes the caller has already laid
// out. The flag is kept for the caller's signature; the stand-in sends the bytes exactly as given.
namespace Nokia.Fuse.Messages
{
    public class RawMessage : Message
    {
        public RawMessage(byte[] contents, bool flag)
            : base(contents)
        {
        }
    }
}
