// Stand-in for Nokia.Fuse.Messages.Message: one binary message, as its bytes.
namespace Nokia.Fuse.Messages
{
    public class Message
    {
        public Message(byte[] contents)
        {
            this.Contents = contents;
        }

        public byte[] Contents { get; private set; }
    }
}
