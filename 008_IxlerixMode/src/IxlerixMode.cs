/*
 * Drives a device's boot mode over a Connection by sending ASCII AT commands and comparing replies
 * as exact strings. ModeChange sends a set command and expects a single OK reply. ModeQuery sends
 * the query, collects reply chunks until an OK or ERROR arrives, possibly split across two reads,
 * and then parses the data part into a ProductMode. Restart reads the current mode and switches to
 * the other one, and PowerOff only writes its command without reading a reply. All exchanges share
 * one connection and one five-second receive timeout, and an unexpected reply is traced as
 * comma-separated hex bytes and thrown as InvalidResponseException.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

using Ixlerix.Connectivity;
using Ixlerix.Diagnostics;
using Ixlerix.Utility;

namespace Ixlerix.Mode
{
    public class IxlerixMode : IIxlerixMode
    {

        #region constants and fields

        /// <summary>
        /// The same instance carries every command write and reply read of this class.
        /// </summary>
        private readonly Connection connection;

        /// <summary>
        /// Set commands: 0 selects Local and 1 selects Normal, matching the ProductMode enum
        /// values.
        /// </summary>
        private readonly string atModeChangeRequestLocal = "AT+EBOT=0\r\n";
        private readonly string atModeChangeRequestNormal = "AT+EBOT=1\r\n";

        private readonly string atModeQueryRequest = "AT+EBOT?\r\n";
        /// <summary>
        /// Expected data replies to the query, compared whole, so the surrounding CR LF pairs must
        /// match exactly.
        /// </summary>
        private readonly string atModeQueryResponseLocal = "\r\n+EBOT:0\r\n";
        private readonly string atModeQueryResponseNormal = "\r\n+EBOT:1\r\n";

        private readonly string atPowerOffRequest = "AT+EPWRF\r\n";

        /// <summary>
        /// Final status lines; a query reply ends only when one of these arrives as a whole chunk
        /// or across two consecutive chunks.
        /// </summary>
        private readonly string atOkResponse = "\r\nOK\r\n";
        private readonly string atErrorResponse = "\r\nERROR\r\n";

        /// <summary>
        /// Applied to every receive, both in SendAndReceive and in each ModeQuery read.
        /// </summary>
        private readonly TimeSpan defaultWaitTimeout = TimeSpan.FromSeconds(5);

        #endregion


        #region constructors

        /// <summary>
        /// Private so that instances are created only through CreateInstance.
        /// </summary>
        private IxlerixMode(Connection connection)
        {
            this.connection = connection;
        }

        #endregion


        #region factory methods

        public static IIxlerixMode CreateInstance(Connection connection)
        {
            return new IxlerixMode(connection);
        }

        #endregion


        #region IIxlerixMode interface

        /// <summary>
        /// Initializes the object.
        /// </summary>
        public void Initialize()
        {

        }

        /// <summary>
        /// Change the mode of the device.
        /// </summary>
        public void ModeChange(ProductMode targetMode)
        {

            // Any value other than Local sends the Normal command.
            string atModeChangeRequest = targetMode == ProductMode.Local ?
                atModeChangeRequestLocal : atModeChangeRequestNormal;

            // The whole reply must come back from this single exchange, because only an exact OK
            // string passes the check below.
            byte[] atModeChangeResponse = this.connection.SendAndReceive(Binary.ToArray(atModeChangeRequest),
                this.defaultWaitTimeout).ToArray();

            string atModeChangeResponseAscii = new ASCIIEncoding().GetString(atModeChangeResponse);

            // Exact comparison: any extra or missing byte fails the change.
            if (atModeChangeResponseAscii != this.atOkResponse)
            {
                // Traces both reply and request as comma-separated hex bytes, so OK appears as
                // 0D,0A,4F,4B,0D,0A; only the reply goes into the exception.
                Tracer<IxlerixMode>.WriteError(string.Format(CultureInfo.InvariantCulture,
                    "Invalid response from device, device responded: {0}{1}Request: {2}{3}",
                    BitConverter.ToString(atModeChangeResponse).Replace("-", ","), Environment.NewLine,
                    BitConverter.ToString(new ASCIIEncoding().GetBytes(atModeChangeRequest)).Replace("-", ","), Environment.NewLine));

                throw new InvalidResponseException(string.Format(CultureInfo.InvariantCulture,
                    "Invalid response from device, device responded: {0}",
                    BitConverter.ToString(atModeChangeResponse).Replace("-", ",")));
            }

        }

        /// <summary>
        /// Get the mode of the device.
        /// </summary>
        public ProductMode ModeQuery()
        {
            // Set when the final OK or ERROR had to be rebuilt from the last two chunks, which
            // changes how the data part is separated below.
            bool ackSpansTwoReads = false;

            //write AT+EBOT? to console
            this.connection.Send(Binary.ToArray(this.atModeQueryRequest));

            List<string> responses = new List<string>();

            string atModeQueryResponseAscii;

            ProductMode mode;

            int count = 0;

            byte[] atModeResponse;

            string lastTwoLines;

            do
            {
                // Each read yields one chunk; chunks are kept in order so the data and the status
                // line can be told apart afterwards.
                atModeResponse = this.connection.Receive(this.defaultWaitTimeout);

                atModeQueryResponseAscii = new ASCIIEncoding().GetString(atModeResponse);

                responses.Add(atModeQueryResponseAscii);

                count++;

                // From the second chunk on, the last two are joined to catch a status line split
                // between reads, for example \r\nO followed by K\r\n.
                if (count > 1)
                {
                    lastTwoLines = responses[count - 2] + responses[count - 1];

                    // The final reply, OK or ERROR, came split over two chunks.
                    if (lastTwoLines == atOkResponse || lastTwoLines == atErrorResponse)
                    {
                        ackSpansTwoReads = true;
                        break;
                    }
                }
            }
            while (atModeQueryResponseAscii != atOkResponse && atModeQueryResponseAscii != atErrorResponse);

            string dataResponse = string.Empty;
            string ackResponse;

            if (ackSpansTwoReads)
            {
                // All chunks before the two that form the status are taken as data.
                for (int i = 0; i < count - 2; i++)
                {
                    dataResponse += responses[i];
                }
                ackResponse = responses[count - 2] + responses[count - 1];
            }
            else
            {
                // Without a split status, the data is taken from the first chunk or, when there
                // are more than two chunks, from the first two joined. With chunks +EBOT:1 then
                // OK, count is 2 and the data is the first chunk alone; chunks after the second
                // are not included. When count is 1 the lone chunk is the status itself, so the
                // checks below end the query with an exception.
                dataResponse = count > 2 ? responses[0] + responses[1] : responses[0];
                ackResponse = responses[count - 1];
            }

            // An ERROR status aborts, and so does anything else that is not exactly OK, with every
            // received chunk listed in hex in the trace and in the exception.
            if (ackResponse != atOkResponse)
            {
                string error = "Invalid response from device, device responded:" + Environment.NewLine;

                for (int i = 0; i < responses.Count; i++)
                {
                    error += string.Format(CultureInfo.InvariantCulture, "{0}{1}",
                        BitConverter.ToString(new ASCIIEncoding().GetBytes(responses[i])).Replace("-", ","), Environment.NewLine);
                }

                Tracer<IxlerixMode>.WriteError(error);

                throw new InvalidResponseException(error);
            }

            // The data must equal one of the two expected replies exactly; anything else is
            // reported the same way as a bad status.
            if (dataResponse == this.atModeQueryResponseLocal)
            {
                mode = ProductMode.Local;
            }
            else if (dataResponse == this.atModeQueryResponseNormal)
            {
                mode = ProductMode.Normal;
            }
            else
            {
                string error = "Invalid response from device, device responded:" + Environment.NewLine;

                for (int i = 0; i < responses.Count; i++)
                {
                    error += string.Format(CultureInfo.InvariantCulture, "{0}{1}",
                        BitConverter.ToString(new ASCIIEncoding().GetBytes(responses[i])).Replace("-", ","), Environment.NewLine);
                }

                Tracer<IxlerixMode>.WriteError(error);

                throw new InvalidResponseException(error);
            }

            return mode;
        }

        /// <summary>
        /// Powers off the device.
        /// </summary>
        public void PowerOff()
        {
            //write AT+EPWRF to console
            this.connection.Send(Binary.ToArray(this.atPowerOffRequest));
        }

        /// <summary>
        /// Restarts the device by switching it to the other mode.
        /// </summary>
        public void Restart()
        {
            // The query must succeed first; its exceptions propagate before any change command is
            // sent.
            ProductMode mode = ModeQuery();

            // Switches to the opposite mode, so Normal becomes Local and Local becomes Normal; no
            // separate restart command is sent.
            ModeChange(mode == ProductMode.Local ? ProductMode.Normal : ProductMode.Local);
        }

        #endregion

    }
}
