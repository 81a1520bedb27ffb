// Stand-in for Nokia.Enterprise.Zip: unpacks zip archives.
using System;

namespace Nokia.Enterprise.Zip
{
    public static class ZipManager
    {
        public static void ExtractAll(string zipFilePath, string outputDirectory)
        {
            throw new NotImplementedException("Unpacking product-support files comes with the server jobs.");
        }
    }
}
