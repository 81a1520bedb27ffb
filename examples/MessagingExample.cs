using System;
using System.Globalization;
using System.Linq;
using Ixlerix;
using Ixlerix.Connectivity;
using Ixlerix.Utility;

namespace Examples
{
    /// <summary>
    /// Examples.exe messaging [request as hex bytes, e.g. E0,01,11,00]: sends one raw message to the
    /// phone and prints its reply and the OnReceived events. The default request asks the phone's
    /// SosMc server (E0) for the number of files in the root directory (message 0x11, empty text).
    /// </summary>
    internal static class MessagingExample
    {
        public static int Run(string[] args)
        {
            byte[] request = args.Length > 1
                ? args[1].Split(',', '-', ' ').Where(s => s.Length > 0).Select(s => byte.Parse(s, NumberStyles.HexNumber, CultureInfo.InvariantCulture)).ToArray()
                : new byte[] { 0xE0, 0x01, 0x11, 0x00 };
            try
            {
                using (FuseMessaging messaging = new FuseMessaging(new Connection()))
                {
                    messaging.Initialize();
                    int fired = 0;
                    messaging.OnReceived += (sender, e) =>
                    {
                        fired++;
                        Console.WriteLine("OnReceived: " + Binary.ToString(e.Data));
                    };

                    Console.WriteLine("request:    " + Binary.ToString(request));
                    byte[] reply = messaging.SendAndReceive(request, TimeSpan.FromSeconds(3));
                    Console.WriteLine("reply:      " + Binary.ToString(reply));

                    messaging.Send(request, (uint)request.Length);
                    Console.WriteLine("sent again, received: " + Binary.ToString(messaging.Receive(TimeSpan.FromSeconds(3))));
                    Console.WriteLine("OnReceived fired {0} time(s)", fired);
                }
                return 0;
            }
            catch (Exception ex) when (ex is InvalidOperationException || ex is TimeoutException)
            {
                Console.Error.WriteLine("error: " + ex.Message);
                return 1;
            }
        }
    }
}
