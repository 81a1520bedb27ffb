/*
 * Queries the phone's mode, switches to the other one, queries again, then restarts and powers
 * off, all through one IIxlerixMode on a new Connection. Restart comes before PowerOff on the same
 * instance. InvalidOperationException, TimeoutException and InvalidResponseException print their
 * message to standard error and return 1.
 */
using System;
using Ixlerix.Connectivity;
using Ixlerix.Mode;

namespace Examples
{
    /// <summary>Examples.exe mode: queries the phone's mode, switches it to the other mode, queries again, restarts and powers off.</summary>
    internal static class ModeExample
    {
        public static int Run(string[] args)
        {
            Connection connection = new Connection();
            try
            {
                IIxlerixMode mode = IxlerixMode.CreateInstance(connection);
                mode.Initialize();
                ProductMode current = mode.ModeQuery();
                Console.WriteLine("Mode: " + current);
                // Local switches to Normal; any other mode switches to Local.
                ProductMode target = current == ProductMode.Local ? ProductMode.Normal : ProductMode.Local;
                mode.ModeChange(target);
                Console.WriteLine("Changed mode to " + target);
                // The mode is queried again to show what ModeChange left.
                Console.WriteLine("Mode: " + mode.ModeQuery());
                mode.Restart();
                Console.WriteLine("Restarted");
                mode.PowerOff();
                Console.WriteLine("Powered off");
            }
            catch (Exception e) when (e is InvalidOperationException || e is TimeoutException || e is InvalidResponseException)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
            return 0;
        }
    }
}
