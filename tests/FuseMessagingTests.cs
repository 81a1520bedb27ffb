/*
 * Tests FuseMessaging over a connection to a phone attached from XML, with two files in the
 * phone's root directory. For each test, the constructor attaches the phone and initializes a
 * messaging object, and Dispose disposes it and detaches the phone. The tests send byte messages
 * and check the replies, the OnReceived event, the timeouts and initialization without a phone.
 */
using System;
using System.Collections.Generic;
using Ixlerix;
using Ixlerix.Connectivity;
using Stubs;
using Xunit;

namespace Tests
{
    public class FuseMessagingTests : IDisposable
    {
        // SosMc server: number of files in the root directory, and erase all files.
        private static readonly byte[] CountRoot = { 0xE0, 0x01, 17, 0x00 };
        /// <summary>
        /// Used where a test needs the phone's files erased, or needs a reply that must not be
        /// confused with the reply to CountRoot.
        /// </summary>
        private static readonly byte[] EraseAll = { 0xE0, 0x02, 20 };

        private readonly FuseMessaging messaging;

        public FuseMessagingTests()
        {
            PhoneFile.Attach("<phone><connectionId>COM4</connectionId><files><file name='a.bin' size='3'/><file name='b.bin' size='4'/></files></phone>");
            // Initialized here, so every test starts with an open channel.
            messaging = new FuseMessaging(new Connection());
            messaging.Initialize();
        }

        public void Dispose()
        {
            messaging.Dispose();
            PhoneFile.Detach();
        }

        [Fact]
        public void SendDeliversTheMessageToThePhone()
        {
            messaging.Send(EraseAll, (uint)EraseAll.Length);

            // Both files from the attached XML are gone after the erase.
            Assert.Empty(StubPhone.Current.Files);
        }

        [Fact]
        public void ReceiveReturnsThePhonesReply()
        {
            messaging.Send(CountRoot, (uint)CountRoot.Length);

            // The exact reply bytes the phone sends back for CountRoot.
            Assert.Equal(new byte[] { 0xE0, 0x01, 33, 0xE0, 0x00, 0x02 }, messaging.Receive(TimeSpan.FromSeconds(1)));
        }

        [Fact]
        public void SendAndReceiveDropsEarlierRepliesAndReturnsItsOwn()
        {
            messaging.Send(CountRoot, (uint)CountRoot.Length);

            // The CountRoot reply left by the first Send is discarded, and only EraseAll's own
            // reply is returned.
            Assert.Equal(new byte[] { 0xE0, 0x02, 36, 0xE0 }, messaging.SendAndReceive(EraseAll, TimeSpan.FromSeconds(1)));
        }

        [Fact]
        public void OnReceivedFiresWithEachReply()
        {
            List<byte[]> received = new List<byte[]>();
            messaging.OnReceived += (sender, e) => received.Add(e.Data);

            byte[] reply = messaging.SendAndReceive(CountRoot, TimeSpan.FromSeconds(1));

            // The event fired exactly once, with the same data that SendAndReceive returned.
            Assert.Equal(new[] { reply }, received);
        }

        [Fact]
        public void ReceiveAndSendAndReceiveWaitForTheCallersTimeout()
        {
            // The phone answers no message of another server, so both calls wait their timeout out.
            byte[] unanswered = { 0x00, 0x01, 0x02 };
            var watch = System.Diagnostics.Stopwatch.StartNew();

            Assert.Throws<TimeoutException>(() => messaging.Receive(TimeSpan.FromMilliseconds(200)));
            Assert.Throws<TimeoutException>(() => messaging.SendAndReceive(unanswered, TimeSpan.FromMilliseconds(200)));

            // The lower bound of 400 ms shows that both calls waited out their full 200 ms each.
            // The 2 second upper bound catches a wait far longer than the one asked for.
            Assert.InRange(watch.Elapsed, TimeSpan.FromMilliseconds(400), TimeSpan.FromSeconds(2));
        }

        [Fact]
        public void InitializeWithoutAPhoneThrows()
        {
            PhoneFile.Detach();

            // A new Connection with no phone attached: Initialize must throw
            // InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => new FuseMessaging(new Connection()).Initialize());
        }
    }
}
