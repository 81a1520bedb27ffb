using System;
using System.IO;
using System.Linq;
using Nokia.Enterprise.Zip;
using Nokia.CareSuite.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace ElmeNia.Connectivity.Castor.TplConfiguration
{
    /// <summary>
    /// Extracts a whole archive to a temp folder of its own and returns the requested entries as
    /// memory streams, so concurrent calls, or a call after one that failed, never share files.
    /// </summary>
    public class UnzipHelper
    {
        /// <summary>
        /// Returns memory streams representing unzipped file contents. 
        /// If multiple files are extracted, they'll be in the order specified in 'zippedFilePaths'
        /// </summary>
        /// <param name="zipFilePath">path to zip file</param>
        /// <param name="zippedFilePaths">file paths in the zip file</param>
        /// <returns>memory streams to read the results from</returns>
        public Stream[] ExtractFileToStream(string zipFilePath, string[] zippedFilePaths)
        {
            if (zipFilePath == null) throw new ArgumentNullException("zipFilePath");
            if (zippedFilePaths == null) throw new ArgumentNullException("zippedFilePaths");

            string outputDir = Path.Combine(Path.GetTempPath(), "zipoutput", Guid.NewGuid().ToString("N"));
            var outputStreams = new Stream[zippedFilePaths.Length];

            try
            {
                // Extraction failures are logged and rethrown to the caller.
                ZipManager.ExtractAll(zipFilePath, outputDir);
            }
            catch (InvalidOperationException e)
            {
                Tracer<UnzipHelper>.WriteInformation(e, "Could not extract files");
                throw;
            }

            for (int i = 0; i < zippedFilePaths.Length; i++)
            {
                // A missing requested entry throws, and the extracted folder is then left behind.
                byte[] bytes = File.ReadAllBytes(Path.Combine(outputDir, zippedFilePaths[i]));
                Stream memoryStream = new MemoryStream();
                memoryStream.Write(bytes, 0, bytes.Length);
                memoryStream.Seek(0, SeekOrigin.Begin);
                outputStreams[i] = memoryStream;
            }

            try
            {
                var outputdirInfo = new DirectoryInfo(outputDir);
                foreach (FileInfo fi in outputdirInfo.GetFiles("*", SearchOption.AllDirectories))
                {
                    // Read-only attributes are cleared first because a recursive delete fails on
                    // read-only files.
                    fi.Attributes = fi.Attributes & ~FileAttributes.ReadOnly;
                }

                Directory.Delete(outputDir, true);
            }
            catch (IOException e)
            {
                Tracer<UnzipHelper>.WriteInformation(e, "Could not delete directory");
                throw;
            }

            return outputStreams;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Nothing to do, just catch and log ")]
        public void CleanUp()
        {
            try
            {
                // The temp folder under which ExtractFileToStream extracts, with what a failed call
                // left there.
                string directory = Path.Combine(Path.GetTempPath(), "zipoutput");
                if (Directory.Exists(directory))
                {
                    Directory.Delete(directory, true);
                }
            }
            catch (IOException ex)
            {
                Tracer<UnzipHelper>.WriteInformation(ex, "Could not delete zipoutput directory");
            }
            catch (UnauthorizedAccessException ex)
            {
                Tracer<UnzipHelper>.WriteInformation(ex, "Could not delete zipoutput directory");
            }
        }
    }
}
