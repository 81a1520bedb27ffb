// Stand-in for the received-data part of Nokia.Fuse.Messages.StreamEventArgs: the message that arrived.
namespace Nokia.Fuse.Messages
{
    public class ReceiveData
    {
        public ReceiveData(Message message)
        {
            this.Message = message;
        }

        public Message Message { get; private set; }
    }
}
