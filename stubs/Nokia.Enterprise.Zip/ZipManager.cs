// Stand-in for Nokia.Enterprise.Zip: unpacks zip archives.
using System.IO;
using System.IO.Compression;

namespace Nokia.Enterprise.Zip
{
    public static class ZipManager
    {
        /// <summary>Writes every entry of the archive under the output directory, replacing files already there.</summary>
        public static void ExtractAll(string zipFilePath, string outputDirectory)
        {
            using (ZipArchive archive = ZipFile.OpenRead(zipFilePath))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    string target = Path.GetFullPath(Path.Combine(outputDirectory, entry.FullName));
                    if (!target.StartsWith(Path.GetFullPath(outputDirectory), System.StringComparison.Ordinal))
                    {
                        throw new InvalidDataException("Zip entry '" + entry.FullName + "' lies outside the output directory.");
                    }

                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    if (entry.Name.Length > 0)
                    {
                        entry.ExtractToFile(target, true);
                    }
                }
            }
        }
    }
}
