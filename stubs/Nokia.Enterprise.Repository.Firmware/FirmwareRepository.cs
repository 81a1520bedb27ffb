// Stand-in for Nokia.Enterprise.Repository.Firmware: the firmware repository on the server
// (variant lists, variant package info, product-type packages), its records and errors.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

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
    }

    public sealed class VariantPackageInfo
    {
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

        public IAsyncResult BeginGetListOfSoftwareVersionsWithVariants(string productCode, string productType, AsyncCallback callback, object state)
        {
            throw NotYet();
        }

        public IList<VariantVersionInfo> EndGetListOfSoftwareVersionsWithVariants(IAsyncResult asyncResult)
        {
            throw NotYet();
        }

        public IAsyncResult BeginGetListOfAllLatestVariantsWithVariantVersions(string productType, string productCode, string certificateInfo, SoftwareVersionIncludeOption softwareVersionIncludeOption, FileIncludeOption fileIncludeOption, AsyncCallback callback, object state)
        {
            throw NotYet();
        }

        public ReadOnlyCollection<VariantPackageInfo> EndGetListOfAllLatestVariantsWithVariantVersions(IAsyncResult asyncResult)
        {
            throw NotYet();
        }

        public IAsyncResult BeginGetVariantPackageInfo(string productCode, string productType, string softwareVersion, string variantVersion, string language, AsyncCallback callback, object state)
        {
            throw NotYet();
        }

        public VariantPackageInfo EndGetVariantPackageInfo(IAsyncResult asyncResult)
        {
            throw NotYet();
        }

        public IAsyncResult BeginDownloadTypePackage(string productType, string downloadDirectory, AsyncCallback callback, object state)
        {
            throw NotYet();
        }

        public string EndDownloadTypePackage(IAsyncResult asyncResult)
        {
            throw NotYet();
        }

        private static Exception NotYet()
        {
            return new NotImplementedException("The firmware repository comes with the server jobs.");
        }
    }
}
