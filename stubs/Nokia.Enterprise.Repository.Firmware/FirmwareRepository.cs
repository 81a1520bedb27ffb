// Stand-in for Nokia.Enterprise.Repository.Firmware: the firmware repository on the server
// (variant lists, variant package info, product-type packages), its records and errors, served
// from the server folder: variants/<type>/<code>/<software version>/<variant version>/ holds one
// variant package's files, types/<type>/ the product-type package's files.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;

namespace Nokia.Enterprise.Repository.Firmware
{
    public enum SoftwareVersionIncludeOption
    {
        OnlyActive,
        All
    }

    public enum FileIncludeOption
    {
        BinaryExcludeNone,
        BinaryExcludeAll
    }

    public sealed class VariantVersionInfo
    {
        internal VariantVersionInfo(string productType, string productCode, string softwareVersion, string variantVersion)
        {
            ProductType = productType;
            ProductCode = productCode;
            SoftwareVersion = softwareVersion;
            VariantVersion = variantVersion;
        }

        public string ProductType { get; private set; }

        public string ProductCode { get; private set; }

        public string SoftwareVersion { get; private set; }

        public string VariantVersion { get; private set; }
    }

    /// <summary>One variant package on the server: who it is for, its files and their total size.</summary>
    public sealed class VariantPackageInfo
    {
        internal VariantPackageInfo(VariantVersionInfo version, string folder)
        {
            ProductType = version.ProductType;
            ProductCode = version.ProductCode;
            SoftwareVersion = version.SoftwareVersion;
            VariantVersion = version.VariantVersion;
            FileInfo[] files = new DirectoryInfo(folder).GetFiles();
            FileNames = new ReadOnlyCollection<string>(files.Select(f => f.Name).OrderBy(n => n, StringComparer.Ordinal).ToList());
            Size = files.Sum(f => f.Length);
        }

        public string ProductType { get; private set; }

        public string ProductCode { get; private set; }

        public string SoftwareVersion { get; private set; }

        public string VariantVersion { get; private set; }

        public ReadOnlyCollection<string> FileNames { get; private set; }

        public long Size { get; private set; }
    }

    [Serializable]
    public class VariantPackageNotFoundException : Exception
    {
        public VariantPackageNotFoundException(string message) : base(message)
        {
        }
    }

    public sealed class FirmwareRepository
    {
        public ServerAccessProperties AccessProperties { get; set; }

        /// <summary>Every software and variant version the server holds for a product code (of any type when the type is empty).</summary>
        public IAsyncResult BeginGetListOfSoftwareVersionsWithVariants(string productCode, string productType, AsyncCallback callback, object state)
        {
            ServerAccessProperties access = AccessProperties;
            return ServerCall.Start(() => Versions(ServerFolder.Open(access), productType, productCode).ToList(), callback, state);
        }

        public IList<VariantVersionInfo> EndGetListOfSoftwareVersionsWithVariants(IAsyncResult asyncResult)
        {
            return ServerCall.End<List<VariantVersionInfo>>(asyncResult);
        }

        /// <summary>
        /// For each product code of the type (only the given one when not empty), the packages of
        /// its latest software version. The stand-in server has no secure packages, so the
        /// certificate info and the options select nothing.
        /// </summary>
        public IAsyncResult BeginGetListOfAllLatestVariantsWithVariantVersions(string productType, string productCode, string certificateInfo, SoftwareVersionIncludeOption softwareVersionIncludeOption, FileIncludeOption fileIncludeOption, AsyncCallback callback, object state)
        {
            ServerAccessProperties access = AccessProperties;
            return ServerCall.Start(() =>
            {
                string root = ServerFolder.Open(access);
                var latest = Versions(root, productType, productCode)
                    .GroupBy(v => v.ProductType + "/" + v.ProductCode)
                    .OrderBy(code => code.Key, StringComparer.Ordinal)
                    .SelectMany(code => code.Where(v => v.SoftwareVersion == code.Last().SoftwareVersion))
                    .Select(v => new VariantPackageInfo(v, PackageFolder(root, v)))
                    .ToList();
                if (latest.Count == 0)
                {
                    throw new VariantPackageNotFoundException("The server has no variant package for " + productType + " " + productCode + ".");
                }

                return new ReadOnlyCollection<VariantPackageInfo>(latest);
            }, callback, state);
        }

        public ReadOnlyCollection<VariantPackageInfo> EndGetListOfAllLatestVariantsWithVariantVersions(IAsyncResult asyncResult)
        {
            return ServerCall.End<ReadOnlyCollection<VariantPackageInfo>>(asyncResult);
        }

        public IAsyncResult BeginGetVariantPackageInfo(string productCode, string productType, string softwareVersion, string variantVersion, string language, AsyncCallback callback, object state)
        {
            ServerAccessProperties access = AccessProperties;
            return ServerCall.Start(() =>
            {
                string root = ServerFolder.Open(access);
                VariantVersionInfo version = Versions(root, productType, productCode)
                    .FirstOrDefault(v => v.SoftwareVersion == softwareVersion && v.VariantVersion == variantVersion);
                if (version == null)
                {
                    throw new VariantPackageNotFoundException("The server has no variant package " + productCode + " " + softwareVersion + " " + variantVersion + ".");
                }

                return new VariantPackageInfo(version, PackageFolder(root, version));
            }, callback, state);
        }

        public VariantPackageInfo EndGetVariantPackageInfo(IAsyncResult asyncResult)
        {
            return ServerCall.End<VariantPackageInfo>(asyncResult);
        }

        /// <summary>Copies the type's product-type package into the directory; the answer is the path of its product-support file (*.tpl or *.fpl), else the directory.</summary>
        public IAsyncResult BeginDownloadTypePackage(string productType, string downloadDirectory, AsyncCallback callback, object state)
        {
            ServerAccessProperties access = AccessProperties;
            return ServerCall.Start(() =>
            {
                string folder = Path.Combine(Path.Combine(ServerFolder.Open(access), "types"), productType ?? string.Empty);
                if (string.IsNullOrEmpty(productType) || !Directory.Exists(folder))
                {
                    throw new VariantPackageNotFoundException("The server has no product-type package for '" + productType + "'.");
                }

                Directory.CreateDirectory(downloadDirectory);
                string supportFile = downloadDirectory;
                foreach (string file in Directory.GetFiles(folder))
                {
                    string target = Path.Combine(downloadDirectory, Path.GetFileName(file));
                    File.Copy(file, target, true);
                    string extension = Path.GetExtension(file).ToLowerInvariant();
                    if (extension == ".tpl" || extension == ".fpl")
                    {
                        supportFile = target;
                    }
                }

                return supportFile;
            }, callback, state);
        }

        public string EndDownloadTypePackage(IAsyncResult asyncResult)
        {
            return ServerCall.End<string>(asyncResult);
        }

        /// <summary>The folder of a variant package under the server folder.</summary>
        internal static string PackageFolder(string root, VariantVersionInfo version)
        {
            return Path.Combine(root, "variants", version.ProductType, version.ProductCode, version.SoftwareVersion, version.VariantVersion);
        }

        /// <summary>The variant versions under variants/, ordered by software then variant version.</summary>
        private static IEnumerable<VariantVersionInfo> Versions(string root, string productType, string productCode)
        {
            string variants = Path.Combine(root, "variants");
            var found = new List<VariantVersionInfo>();
            foreach (string type in ServerFolder.Names(variants).Where(t => string.IsNullOrEmpty(productType) || t == productType))
            {
                foreach (string code in ServerFolder.Names(Path.Combine(variants, type)).Where(c => string.IsNullOrEmpty(productCode) || c == productCode))
                {
                    string codeFolder = Path.Combine(variants, type, code);
                    foreach (string software in ServerFolder.Names(codeFolder))
                    {
                        found.AddRange(ServerFolder.Names(Path.Combine(codeFolder, software)).Select(variant => new VariantVersionInfo(type, code, software, variant)));
                    }
                }
            }

            found.Sort((a, b) =>
            {
                int bySoftware = Order(a.SoftwareVersion, b.SoftwareVersion);
                return bySoftware != 0 ? bySoftware : Order(a.VariantVersion, b.VariantVersion);
            });
            return found;
        }

        private static int Order(string version, string otherVersion)
        {
            VersionComparisonResult result = VersionComparator.Compare(version, otherVersion);
            return result == VersionComparisonResult.Lower ? -1 : result == VersionComparisonResult.Higher ? 1 : string.CompareOrdinal(version, otherVersion);
        }
    }
}
