// A firmware package as the stand-in flashing libraries read it: a VPL file (XML) whose File
// elements name their image (Name, relative to the VPL's folder) and kind (FileSubType), and
// whose SoftwareVersion element names the software version the package installs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Stubs
{
    internal sealed class StubPackage
    {
        private StubPackage(string vplPath, XDocument document)
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(vplPath));
            SoftwareVersion = document.Descendants("SoftwareVersion").Select(e => e.Value.Trim()).FirstOrDefault();
            Files = document.Descendants("File")
                .Where(f => f.Element("Name") != null)
                .Select(f => new PackageFile(Path.Combine(folder, f.Element("Name").Value.Trim()), (string)f.Element("FileSubType") ?? string.Empty))
                .ToList();
        }

        public string SoftwareVersion { get; private set; }

        public IList<PackageFile> Files { get; private set; }

        /// <summary>Reads a VPL file; a missing file throws FileNotFoundException.</summary>
        public static StubPackage Read(string vplPath)
        {
            return new StubPackage(vplPath, XDocument.Load(vplPath));
        }

        /// <summary>The package whose VPL lies in the image's folder (or up to two above it) and names the image; null if none.</summary>
        public static StubPackage Naming(string imagePath)
        {
            string image = Path.GetFullPath(imagePath);
            DirectoryInfo folder = new FileInfo(image).Directory;
            for (int level = 0; level < 3 && folder != null && folder.Exists; level++, folder = folder.Parent)
            {
                foreach (FileInfo vpl in folder.GetFiles("*.vpl"))
                {
                    StubPackage package = Read(vpl.FullName);
                    if (package.Files.Any(f => string.Equals(f.Path, image, StringComparison.OrdinalIgnoreCase)))
                    {
                        return package;
                    }
                }
            }

            return null;
        }

        internal sealed class PackageFile
        {
            public PackageFile(string path, string subType)
            {
                Path = path;
                SubType = subType;
            }

            public string Path { get; private set; }

            public string SubType { get; private set; }

            public bool IsVariant
            {
                get { return string.Equals(SubType, "variant", StringComparison.OrdinalIgnoreCase); }
            }
        }
    }
}
