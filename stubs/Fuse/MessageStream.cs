// Stand-in for Nokia.Fuse.Messages.MessageStream: sends binary messages to the phone behind the
// Messaging's connection and queues the phone's replies. Each request is handed to the stand-in
// phone (StubPhone.AnswerMessage); its reply, if any, goes into the receive buffer and raises Received.
using System;
using System.Collections.Concurrent;
using Nokia.Fuse;
using Stubs;

namespace Nokia.Fuse.Messages
{
    public class MessageStream
    {
        private readonly BlockingCollection<Message> received = new BlockingCollection<Message>();
        private readonly Messaging messaging;

        public MessageStream(Messaging messaging, string name)
        {
            this.messaging = messaging ?? throw new ArgumentNullException(nameof(messaging));
            this.Name = name;
            this.SendTimeout = TimeSpan.FromSeconds(5);
            this.ReceiveTimeout = TimeSpan.FromSeconds(5);
        }

        /// <summary>Raised for each message the phone sends back.</summary>
        public event EventHandler<StreamEventArgs> Received;

        public string Name { get; private set; }

        /// <summary>Kept for the caller; the stand-in phone takes a request at once.</summary>
        public TimeSpan SendTimeout { get; set; }

        /// <summary>How long Receive and MsgIO wait for a reply.</summary>
        public TimeSpan ReceiveTimeout { get; set; }

        /// <summary>Whether only messages of a registered object id are let through; raw messages carry none, so nothing is filtered.</summary>
        public bool ObjectIdFilterState { get; private set; }

        public void SetObjectIdFilterState(bool state)
        {
            this.ObjectIdFilterState = state;
        }

        public void Send(Message message)
        {
            StubPhone phone = this.messaging.Connection?.Phone;
            if (phone == null)
            {
                throw new InvalidOperationException("The message stream has no attached phone.");
            }
            byte[] reply = phone.AnswerMessage(message.Contents);
            if (reply == null)
            {
                return;
            }
            Message answer = new Message(reply);
            this.received.Add(answer);
            this.Received?.Invoke(this, new StreamEventArgs(new ReceiveData(answer)));
        }

        /// <summary>The next received message; throws TimeoutException when none arrives within ReceiveTimeout.</summary>
        public Message Receive()
        {
            if (!this.received.TryTake(out Message message, this.ReceiveTimeout))
            {
                throw new TimeoutException("No message from the device within " + this.ReceiveTimeout + ".");
            }
            return message;
        }

        /// <summary>Sends the request and waits for the next received message.</summary>
        public Message MsgIO(Message request)
        {
            this.Send(request);
            return this.Receive();
        }

        public void ClearReceiveBuffer()
        {
            while (this.received.TryTake(out Message _))
            {
            }
        }
    }
}
