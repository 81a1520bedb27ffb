/*
 * Opens FuseMessaging on a new Connection, creates the external-files service on it, and lists,
 * erases and lists the directory again. Release runs in a finally before the using block disposes
 * the messaging the service was created on. InvalidOperationException, InvalidResponseException,
 * CrashFileException and TimeoutException print their type and message and return 1.
 */
using System;
using System.Collections.ObjectModel;
using Ixlerix;
using Ixlerix.Connectivity;
using Ixlerix.Xfiles;

namespace Examples
{
    /// <summary>
    /// Examples.exe xfiles [directory]: lists the phone's external files in the directory (default:
    /// the root) with their sizes, erases them, and lists the directory again.
    /// </summary>
    internal static class XFilesExample
    {
        public static int Run(string[] args)
        {
            // Without a second argument the directory is the empty string.
            string directory = args.Length > 1 ? args[1] : "";
            try
            {
                using (FuseMessaging messaging = new FuseMessaging(new Connection()))
                {
                    messaging.Initialize();
                    IIxlerixXFiles xfiles = IxlerixXFiles.CreateInstance(messaging);
                    xfiles.Initialize();
                    try
                    {
                        List(xfiles, directory);
                        xfiles.EraseXFiles();
                        Console.WriteLine("erased");
                        List(xfiles, directory);
                    }
                    finally
                    {
                        // Runs even when listing or erasing throws, and before the messaging is
                        // disposed.
                        xfiles.Release();
                    }
                }
                return 0;
            }
            catch (Exception ex) when (ex is InvalidOperationException || ex is InvalidResponseException || ex is CrashFileException || ex is TimeoutException)
            {
                Console.Error.WriteLine("error: {0}: {1}", ex.GetType().Name, ex.Message);
                return 1;
            }
        }

        /// <summary>
        /// Prints the count, then one line per file. An empty directory prints only "0 file(s)".
        /// </summary>
        private static void List(IIxlerixXFiles xfiles, string directory)
        {
            ReadOnlyCollection<XFile> files = xfiles.ReadXFiles(directory);
            Console.WriteLine("{0} file(s) in '{1}'", files.Count, directory);
            foreach (XFile file in files)
            {
                // The name is left-aligned in 20 columns and the size right-aligned in 10.
                Console.WriteLine("  {0,-20} {1,10} bytes  ({2})", file.Name, file.FileSize, file.FullName);
            }
        }
    }
}
