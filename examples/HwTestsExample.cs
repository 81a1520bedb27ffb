/*
 * Creates a Connection, builds the hardware tests on it, initializes them and prints the SD card
 * and SIM checks. InvalidOperationException, TimeoutException and InvalidResponseException print
 * their message to standard error and give exit code 1. Any other exception propagates.
 */
using System;
using Ixlerix.Connectivity;
using Ixlerix.HwTests;

namespace Examples
{
    /// <summary>Examples.exe hwtests: reports whether an SD card is inserted and initialized, and the SIM state.</summary>
    internal static class HwTestsExample
    {
        public static int Run(string[] args)
        {
            Connection connection = new Connection();
            try
            {
                IxlerixHwTests tests = IxlerixHwTests.CreateInstance(connection);
                tests.Initialize();
                Console.WriteLine("SD card inserted: " + tests.IsSdCardInserted());
                Console.WriteLine("SD card initialized: " + tests.IsSdCardInitialized());
                Console.WriteLine("SIM state: " + tests.IsSimCardInitialized());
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
