/*
 * Sends raw byte messages and returns replies over a Nokia.Fuse message stream built on a supplied
 * Connection. Initialize must run before Send, Receive or SendAndReceive, because it creates the
 * FuseService, Messaging and MessageStream that those methods use. Messages raised by the stream's
 * Received event are passed on to OnReceived subscribers as their raw contents. Send and
 * SendAndReceive share a lock, clear pending received data and set the stream timeouts before each
 * exchange. Dispose detaches the connection and drops the stream reference.
 */
using System;
using System.Reflection;
using Nokia.Fuse;
using Nokia.Fuse.Messages;
using Ixlerix.Connectivity;
using Ixlerix.Diagnostics;
using Ixlerix.Utility;

namespace Ixlerix
{
    public class FuseMessaging : Ixlerix.Connectivity.IMessaging, IDisposable
    {
        /// <summary>
        /// Makes Send and SendAndReceive run one at a time, so one caller's clear, timeout and send
        /// steps are not mixed with another's.
        /// </summary>
        private readonly object @lock = new object();

        #region Fields

        private Connection connection;
        private FuseService fuseService;
        private Nokia.Fuse.Messaging messaging;
        private MessageStream stream;

        #endregion

        #region Consructor

        public FuseMessaging(Connection connection)
        {
            this.connection = connection;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Throws InvalidOperationException if the connection or its identifier is null, before any
        /// Fuse object is created, so a failed call leaves those fields null.
        /// </summary>
        public void Initialize()
        {
            if (connection == null)
            {
                throw new InvalidOperationException("connection null");
            }
            if (connection.ConnectionIdentifier == null)
            {
                throw new InvalidOperationException("connectionIdentifier null");
            }

            fuseService = new FuseService();
            messaging = new Nokia.Fuse.Messaging(fuseService);
            messaging.SetConnection(connection);
            stream = new MessageStream(messaging, "FuseMessaging");
            stream.Received += StreamOnReceived;

            stream.SetObjectIdFilterState(false);
        }

        #endregion

        public event EventHandler<OnReceivedEventArgs> OnReceived;

        /// <summary>
        /// Subscribers get only the message contents, with this instance as the sender; if nobody
        /// has subscribed, the message is ignored.
        /// </summary>
        private void StreamOnReceived(object sender, StreamEventArgs args)
        {
            if (OnReceived != null)
            {
                OnReceived(this, new OnReceivedEventArgs(args.ReceiveData.Message.Contents));
            }
        }


        #region IMessaging

        /// <summary>
        /// Clears any received data first, then sends with send and receive timeouts fixed at three
        /// seconds; the data is logged only after the send.
        /// </summary>
        public void Send(Byte[] data, UInt32 length)
        {
            Tracer<FuseMessaging>.WriteInformation(MethodBase.GetCurrentMethod().Name);
            lock (@lock)
            {
                stream.ClearReceiveBuffer();
                stream.SendTimeout = TimeSpan.FromSeconds(3);
                stream.ReceiveTimeout = TimeSpan.FromSeconds(3);

                stream.Send(new RawMessage(data, false));

                Tracer<FuseMessaging>.WriteInformation("Ixlerix: Message to send: " + Binary.ToString(data));
            }
        }

        /// <summary>
        /// The caller's timeout stays set on the stream for later reads until Send or
        /// SendAndReceive sets it again.
        /// </summary>
        public Byte[] Receive(TimeSpan timeout)
        {
            stream.ReceiveTimeout = timeout;
            Message message = stream.Receive();
            return message.Contents;
        }

        public Byte[] SendAndReceive(Byte[] request, TimeSpan timeout)
        {
            Byte[] response;

            lock (@lock)
            {
                Tracer<FuseMessaging>.WriteInformation(MethodBase.GetCurrentMethod().Name);
                Tracer<FuseMessaging>.WriteInformation(Binary.ToString(request));

                stream.ClearReceiveBuffer();
                // The send timeout is fixed at three seconds; the reply is awaited for the
                // caller's timeout.
                stream.SendTimeout = TimeSpan.FromSeconds(3);
                stream.ReceiveTimeout = timeout;

                Tracer<FuseMessaging>.WriteInformation("Ixlerix: Message to send: " + Binary.ToString(request));
                // MsgIO takes the request as a raw message, and the contents of the message it
                // returns become the response.
                Message message = stream.MsgIO(new RawMessage(request, false));

                Tracer<FuseMessaging>.WriteInformation(Binary.ToString(message.Contents));
                response = message.Contents;
            }

            return response;
        }

        #endregion

        #region Destructor/Dispose

        ~FuseMessaging()
        {
            Dispose();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Acts only when disposing is true. Fields are set to null after release, so a second call
        /// finds nothing left to release.
        /// </summary>
        private void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                if (stream != null)
                {
                    stream = null;
                }

                if (connection != null)
                {
                    connection.Detach();
                    connection = null;
                }
            }
        }

        #endregion
    }
}
