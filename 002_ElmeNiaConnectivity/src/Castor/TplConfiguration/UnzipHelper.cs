using System;
using System.IO;
using System.Linq;
using Nokia.Enterprise.Zip;
using Nokia.CareSuite.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace ElmeNia.Connectivity.Castor.TplConfiguration
{
    /// <summary>
    /// Extracts a whole archive to a fixed temp folder and returns the requested entries as memory
    /// streams. Concurrent calls share that folder.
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

            string outputDir = Path.Combine(Path.GetTempPath(), "zipoutput");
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
                // This path differs from the temp folder that ExtractFileToStream uses.
                string directory = ElmeNia.Settings.Info.FirmwareInfo.FirmwarePath + "\\Types\\zipoutput";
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
