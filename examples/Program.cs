/*
 * Picks the example by the first argument and returns that example's exit code. Each example gets
 * the whole args array, with the part name still at index 0, so their own arguments start at index
 * 1.
 */
using System;

namespace Examples
{
    /// <summary>One short example per library part: Examples.exe &lt;part&gt; [arguments]; the phone comes from STUB_PHONE.</summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            // With no arguments, part is empty, which matches no case and prints the usage with
            // exit code 2.
            string part = args.Length > 0 ? args[0] : "";
            switch (part)
            {
                case "mode": return ModeExample.Run(args);
                case "hwtests": return HwTestsExample.Run(args);
                case "messaging": return MessagingExample.Run(args);
                case "xfiles": return XFilesExample.Run(args);
                case "flash": return FlashExample.Run(args);
                case "connectivity": return ConnectivityExample.Run(args);
                case "server": return ServerExample.Run(args);
                default:
                    Console.Error.WriteLine("usage: Examples.exe <part> [arguments]");
                    return 2;
            }
        }
    }
}
