// Stand-in for Nokia.CareSuite.Reporting.FiReReporting: the report of one phone operation sent to
// the firmware server, its firmware grading, the send-completed event data and the server's report
// store (reports/ in the server folder).
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Xml;
using Nokia.Enterprise.Repository;

namespace Nokia.CareSuite.Reporting.FiReReporting
{
    public enum FirmwareGrading
    {
        FwGradingUnknown,
        SameSw,
        Upgrade,
        Downgrade
    }

    [Serializable]
    public class FiReReport
    {
        public FiReReport(
            string productType, string productCode, string basicProductCode, string hardwareId, string imei, string imsi,
            string actionDescription, string flashDevice, string flashDeviceInfo, long duration, long downloadDuration,
            long updateDuration, string oldFirmwareVersion, string newFirmwareVersion, FirmwareGrading firmwareGrading,
            string rdCertificationInfo, string oldProductMode, string newProductMode, string oldLanguagePackage,
            string newLanguagePackage, long uri, string uriDescription, int apiError, string apiErrorMessage,
            string debugInformation, string multiRofsVersions, string selftestResults, string enoSoftwareVersion,
            string nolLogin, int userSiteLanguage, string ipAddress, string applicationName, string applicationVersion,
            string applicationVendor, string uniqueComputerId, string serviceLayerInfo, string systemInfo)
        {
            ProductType = productType;
            ProductCode = productCode;
            BasicProductCode = basicProductCode;
            HardwareId = hardwareId;
            Imei = imei;
            Imsi = imsi;
            ActionDescription = actionDescription;
            FlashDevice = flashDevice;
            FlashDeviceInfo = flashDeviceInfo;
            Duration = duration;
            DownloadDuration = downloadDuration;
            UpdateDuration = updateDuration;
            OldFirmwareVersion = oldFirmwareVersion;
            NewFirmwareVersion = newFirmwareVersion;
            FirmwareGrading = firmwareGrading;
            RDCertificationInfo = rdCertificationInfo;
            OldProductMode = oldProductMode;
            NewProductMode = newProductMode;
            OldLanguagePackage = oldLanguagePackage;
            NewLanguagePackage = newLanguagePackage;
            Uri = uri;
            UriDescription = uriDescription;
            ApiError = apiError;
            ApiErrorMessage = apiErrorMessage;
            DebugInformation = debugInformation;
            MultiRofsVersions = multiRofsVersions;
            SelftestResults = selftestResults;
            EnoSoftwareVersion = enoSoftwareVersion;
            NolLogin = nolLogin;
            UserSiteLanguage = userSiteLanguage;
            IPAddress = ipAddress;
            ApplicationName = applicationName;
            ApplicationVersion = applicationVersion;
            ApplicationVendor = applicationVendor;
            UniqueComputerId = uniqueComputerId;
            ServiceLayerInfo = serviceLayerInfo;
            SystemInfo = systemInfo;
        }

        public string ProductType { get; set; }
        public string ProductCode { get; set; }
        public string BasicProductCode { get; set; }
        public string HardwareId { get; set; }
        public string Imei { get; set; }
        public string Imsi { get; set; }
        public string ActionDescription { get; set; }
        public string FlashDevice { get; set; }
        public string FlashDeviceInfo { get; set; }
        public long Duration { get; set; }
        public long DownloadDuration { get; set; }
        public long UpdateDuration { get; set; }
        public string OldFirmwareVersion { get; set; }
        public string NewFirmwareVersion { get; set; }
        public FirmwareGrading FirmwareGrading { get; set; }
        public string RDCertificationInfo { get; set; }
        public string OldProductMode { get; set; }
        public string NewProductMode { get; set; }
        public string OldLanguagePackage { get; set; }
        public string NewLanguagePackage { get; set; }
        public long Uri { get; set; }
        public string UriDescription { get; set; }
        public int ApiError { get; set; }
        public string ApiErrorMessage { get; set; }
        public string DebugInformation { get; set; }
        public string MultiRofsVersions { get; set; }
        public string SelftestResults { get; set; }
        public string EnoSoftwareVersion { get; set; }
        public string NolLogin { get; set; }
        public int UserSiteLanguage { get; set; }
        public string IPAddress { get; set; }
        public string ApplicationName { get; set; }
        public string ApplicationVersion { get; set; }
        public string ApplicationVendor { get; set; }
        public string UniqueComputerId { get; set; }
        public string ServiceLayerInfo { get; set; }
        public string SystemInfo { get; set; }
        public DateTime TimeStamp { get; set; }
    }

    public class FiReReportSendCompletedEventArgs : AsyncCompletedEventArgs
    {
        public FiReReportSendCompletedEventArgs(FiReReport report, Exception error, object userState)
            : base(error, false, userState)
        {
            Report = report;
        }

        public FiReReport Report { get; private set; }
    }

    /// <summary>The server's report store: each report it is sent lands as one XML file in the server folder's reports/.</summary>
    public sealed class FiReReportRepository
    {
        public ServerAccessProperties AccessProperties { get; set; }

        /// <summary>Stores the report with the reporting session it was sent in (Guid.Empty: none); the answer is the stored file's path.</summary>
        public string Store(FiReReport report, Guid sessionId)
        {
            string folder = Path.Combine(ServerFolder.Open(AccessProperties), "reports");
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd_HHmmss_", CultureInfo.InvariantCulture) + Guid.NewGuid().ToString("N") + ".xml");
            using (XmlWriter writer = XmlWriter.Create(path, new XmlWriterSettings { Indent = true }))
            {
                writer.WriteStartElement("FiReReport");
                writer.WriteAttributeString("session", sessionId.ToString());
                foreach (var property in typeof(FiReReport).GetProperties())
                {
                    object value = property.GetValue(report, null);
                    writer.WriteElementString(property.Name, Convert.ToString(value is DateTime ? ((DateTime)value).ToString("o") : value, CultureInfo.InvariantCulture));
                }

                writer.WriteEndElement();
            }

            return path;
        }
    }
}
