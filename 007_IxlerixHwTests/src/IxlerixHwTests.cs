/*
 * Sends AT commands over a Connection and turns the ASCII replies into SD card and SIM card state.
 * Instances come only from CreateInstance, which wraps the connection it is given. Each check
 * sends its query, reads replies with a five-second wait per read, and compares them to exact
 * framed status strings. A reply that doesn't fit is logged as comma-separated hex bytes and
 * raised as InvalidResponseException. Initialize does nothing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Ixlerix.Connectivity;
using Ixlerix.Diagnostics;
using Ixlerix.Utility;

namespace Ixlerix.HwTests
{
    public class IxlerixHwTests : IIxlerixHwTests
    {
        /// <summary>
        /// Status replies are compared whole, including the CR LF framing, so extra text around OK
        /// or ERROR stops a match.
        /// </summary>
        private const string AtErrorResponse = "\r\nERROR\r\n";
        private const string AtOkResponse = "\r\nOK\r\n";
        private const string SdCardQueryCall = "AT+MSDC=0\r\n";
        private const string SdCardStatusQueryCall = "AT+MSDC=2\r\n";
        private const string SdCardInitQueryCall = "AT+MSDC?\r\n";
        private const string SimCardInitQueryCall = "AT+ETSM?\r\n";

        private readonly Connection connection;
        /// <summary>
        /// Applied to every Receive call, not to a whole exchange.
        /// </summary>
        private readonly TimeSpan defaultWaitTimeout = TimeSpan.FromSeconds(5);

        private IxlerixHwTests(Connection ixlerixAtConnectivity)
        {
            connection = ixlerixAtConnectivity;
        }

        public static IxlerixHwTests CreateInstance(Connection ixlerixAtConnectivity)
        {
            return new IxlerixHwTests(ixlerixAtConnectivity);
        }

        public void Initialize()
        {
            // No use for initialization at the moment
        }

        /// <summary>
        ///     Query the device for information and parse out if the SD card is inserted or not
        /// </summary>
        /// <exception cref="InvalidResponseException">Thrown when the response from the device could not be parsed</exception>
        /// <returns>True if the SD card is inserted, false if not</returns>
        public bool IsSdCardInserted()
        {
            // The first pass sends AT+MSDC=0 and only has to end in OK. The second pass sends the
            // status query, and its information text decides the result.
            for (var i = 0; i < 2; i++)
            {
                var queryCall = i == 0 ? SdCardQueryCall : SdCardStatusQueryCall;
                var statusSpansTwoReads = false;
                var index = 0;
                connection.Send(Binary.ToArray(queryCall));
                string response;
                var responses = new List<string>();
                // Reads go on until one read equals OK or ERROR, or two reads in a row join into
                // one, such as "\r\nO" then "K\r\n".
                do
                {
                    var readBuffer = connection.Receive(defaultWaitTimeout);
                    response = new ASCIIEncoding().GetString(readBuffer);
                    responses.Add(response);
                    index++;
                    // The first read has no earlier read to pair with, so the join check starts at
                    // the second.
                    if (index <= 1)
                    {
                        continue;
                    }

                    // Concatenate two last messages
                    var lastMessages = responses[index - 2] + responses[index - 1];
                    if (lastMessages != AtOkResponse && lastMessages != AtErrorResponse)
                    {
                        continue;
                    }
                    // The status, OK or ERROR, spanned the last two reads.
                    statusSpansTwoReads = true;
                    break;
                } while (response != AtOkResponse && response != AtErrorResponse);
                var informationResponse = string.Empty;
                string stateResponse;
                if (statusSpansTwoReads)
                {
                    // Example: reads "+MSDC:1\r\n", "\r\nO", "K\r\n" give index 3, so the
                    // information is read 0 and the joined state is OK.
                    for (var j = 0; j < index - 2; j++)
                    {
                        informationResponse += responses[j];
                    }
                    stateResponse = responses[index - 2] + responses[index - 1];
                }
                else
                {
                    // The information takes at most the first two reads. With "+MSDC:1\r\n" then
                    // "\r\nOK\r\n", index is 2, so only read 0 is used.
                    informationResponse = index > 2 ? responses[0] + responses[1] : responses[0];
                    stateResponse = responses[index - 1];
                }
                // ERROR counts as invalid here, as does any other reply.
                if (stateResponse != AtOkResponse)
                {
                    var responseSummary = "Invalid response from device, device responded:" + Environment.NewLine;
                    // Every read is written on its own line as hex bytes joined by commas.
                    responseSummary = responses.Aggregate(responseSummary,
                        (current, read) =>
                            current +
                            string.Format(CultureInfo.InvariantCulture, "{0}{1}", BitConverter.ToString(new ASCIIEncoding().GetBytes(read)).Replace("-", ","),
                                Environment.NewLine));
                    Tracer<IxlerixHwTests>.WriteError(responseSummary);
                    throw new InvalidResponseException(responseSummary);
                }
                if (i == 1)
                {
                    // The result is true only when the status text holds "+MSDC:1". The first pass
                    // never returns, so it can only pass on or throw.
                    return informationResponse.Contains("+MSDC:1");
                }
            }
            return false;
        }

        public bool IsSdCardInitialized()
        {
            connection.Send(Binary.ToArray(SdCardInitQueryCall));
            var readBuffer = connection.Receive(defaultWaitTimeout);
            var response = new ASCIIEncoding().GetString(readBuffer);
            // A single read is taken. OK gives true, ERROR gives false, and anything else throws.
            if (response != AtOkResponse && response != AtErrorResponse)
            {
                var responseSummary = "Invalid response from device, device responded:" + Environment.NewLine +
                                      String.Format(CultureInfo.InvariantCulture, "{0}{1}",
                                          BitConverter.ToString(new ASCIIEncoding().GetBytes(response))
                                              .Replace("-", ","), Environment.NewLine);
                Tracer<IxlerixHwTests>.WriteError(responseSummary);
                throw new InvalidResponseException(responseSummary);
            }
            return (response == AtOkResponse);
        }

        public int IsSimCardInitialized()
        {
            connection.Send(Binary.ToArray(SimCardInitQueryCall));
            var readBuffer = connection.Receive(defaultWaitTimeout);
            var response = new ASCIIEncoding().GetString(readBuffer);

            Tracer<IxlerixHwTests>.WriteInformation(response);
            // The raw reply has already been traced before this check.
            if (!response.Contains("+ETSM:"))
            {
                var responseSummary = "Invalid response from device, device responded:" + Environment.NewLine +
                                      string.Format(CultureInfo.InvariantCulture, "{0}{1}",
                                          BitConverter.ToString(new ASCIIEncoding().GetBytes(response))
                                              .Replace("-", ","), Environment.NewLine);
                Tracer<IxlerixHwTests>.WriteError(responseSummary);
                throw new InvalidResponseException(responseSummary);
            }
            // Example: "+ETSM:2\r\n\r\nOK\r\n" gives "2\r\n\r\nOK\r\n" after the colon, which is
            // "2" once cut at the first CR, and so returns 2.
            var parts = response.Split(':');
            var simState = parts[1];
            simState = simState.Split('\r')[0];
            // Text that isn't a number makes Convert.ToInt32 throw FormatException.
            return Convert.ToInt32(simState);
        }
    }
}
