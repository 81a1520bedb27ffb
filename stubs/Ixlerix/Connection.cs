// Stand-in for the Ixlerix connectivity library's Connection: the serial AT channel to the phone.
// The stand-in phone (Stubs.StubPhone) answers each command from its description; every reply is
// queued as the chunks a real port would deliver, and Receive waits for the next one. A phone whose
// description names another family than Ixlerix answers every command with ERROR.
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Text;
using Stubs;

namespace Ixlerix.Connectivity
{
    public class Connection
    {
        private const string Ok = "\r\nOK\r\n";
        private const string Error = "\r\nERROR\r\n";

        private readonly BlockingCollection<byte[]> replies = new BlockingCollection<byte[]>();
        private StubPhone phone;

        /// <summary>Opens the AT channel of the attached phone; with no phone the identifier is null.</summary>
        public Connection()
        {
            this.phone = StubPhone.Current;
            this.ConnectionIdentifier = this.phone?.ConnectionId;
        }

        public string ConnectionIdentifier { get; private set; }

        /// <summary>The phone behind this channel, for the other stand-ins that share it.</summary>
        public StubPhone Phone => this.phone;

        public void Detach()
        {
            this.phone = null;
            this.ConnectionIdentifier = null;
        }

        public void Send(byte[] data)
        {
            if (this.phone == null)
            {
                throw new InvalidOperationException("The connection is not attached to a phone.");
            }
            if (this.phone.Flag("poweredOff"))
            {
                return;
            }
            foreach (string chunk in this.Answer(Encoding.ASCII.GetString(data).TrimEnd('\r', '\n')))
            {
                this.replies.Add(Encoding.ASCII.GetBytes(chunk));
            }
        }

        /// <summary>The next reply chunk; throws TimeoutException when none arrives in time.</summary>
        public byte[] Receive(TimeSpan timeout)
        {
            if (!this.replies.TryTake(out byte[] chunk, timeout))
            {
                throw new TimeoutException("No response from the device within " + timeout + ".");
            }
            return chunk;
        }

        public byte[] SendAndReceive(byte[] data, TimeSpan timeout)
        {
            this.Send(data);
            return this.Receive(timeout);
        }

        private string[] Answer(string command)
        {
            // The extended commands are the Ixlerix family's own; a phone of another family answers ERROR.
            if (this.phone.Family != null && !this.phone.Family.Equals("Ixlerix", StringComparison.OrdinalIgnoreCase))
            {
                return new[] { Error };
            }
            switch (command)
            {
                case "AT+EBOT?":
                    return new[] { "\r\n+EBOT:" + this.phone.Int("mode") + "\r\n", Ok };
                case "AT+EPWRF":
                    this.phone["poweredOff"] = "1";
                    return new string[0];
                case "AT+MSDC=0":
                    return new[] { Ok };
                case "AT+MSDC=2":
                    return new[] { "\r\n+MSDC:" + (this.phone.Flag("sdCard") ? 1 : 0) + "\r\n", Ok };
                case "AT+MSDC?":
                    return new[] { this.phone.Flag("sdCard") && this.phone.Flag("sdCardInitialized") ? Ok : Error };
                case "AT+ETSM?":
                    return new[] { "\r\n+ETSM:" + this.phone.Int("sim") + "\r\n" };
            }
            if (command.StartsWith("AT+EBOT=", StringComparison.Ordinal)
                && int.TryParse(command.Substring(8), NumberStyles.Integer, CultureInfo.InvariantCulture, out int mode))
            {
                this.phone["mode"] = mode.ToString(CultureInfo.InvariantCulture);
                return new[] { Ok };
            }
            return new[] { Error };
        }
    }
}
