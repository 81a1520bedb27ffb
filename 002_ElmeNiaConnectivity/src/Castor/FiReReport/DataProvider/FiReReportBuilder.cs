namespace ElmeNia.Connectivity.Castor.FiReReport.DataProvider
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text.RegularExpressions;
    using Nokia.CareSuite.Reporting.FiReReporting;
    using Nokia.Enterprise;

    #endregion

    /// <summary>
    /// Creates a report with all the required data.
    /// </summary>
    public class FiReReportBuilder
    {
        /// <summary>
        /// Gets or sets the castor engine object.
        /// </summary>
        /// <value>
        /// The castor engine object.
        /// </value>
        public CastorEngine CastorEngine { get; set; }

        /// <summary>
        /// Gets or sets the product information.
        /// </summary>
        /// <value>
        /// The product information.
        /// </value>
        public ProductInfo ProductInfo { get; set; }

        /// <summary>
        /// Gets or sets the action description.
        /// </summary>
        /// <value>
        /// The action description.
        /// </value>
        public string ActionDescription { get; set; }

        /// <summary>
        /// Gets or sets the duration of the downloading.
        /// </summary>
        /// <value>
        /// The duration of the download.
        /// </value>
        public long DownloadDuration { get; set; }

        /// <summary>
        /// Gets or sets the duration of the update.
        /// </summary>
        /// <value>
        /// The duration of the update.
        /// </value>
        public long UpdateDuration { get; set; }

        /// <summary>
        /// Gets or sets the new firmware version.
        /// </summary>
        /// <value>
        /// The new firmware version.
        /// </value>
        public string NewFirmwareVersion { get; set; }

        /// <summary>
        /// Gets or sets the name of the connection.
        /// </summary>
        /// <value>
        /// The name of the connection.
        /// </value>
        public string ConnectionName { get; set; }

        /// <summary>
        /// Gets or sets the URI data.
        /// </summary>
        /// <value>
        /// The URI data.
        /// </value>
        public FiReUriData.UriData UriData { get; set; }

        /// <summary>
        /// Gets or sets the error.
        /// </summary>
        /// <value>
        /// The error.
        /// </value>
        public Exception Error { get; set; }

        /// <summary>
        /// Perform the fire report fields build.
        /// </summary>
        /// <returns>Returns the fire report.</returns>
        /// <exception cref="System.ArgumentException">deviceReportData cannot be null</exception>
        public FiReReport Build()
        {
            // Every field below reads ProductInfo, so a missing one fails here with
            // ArgumentException before any other work.
            if (ProductInfo == null)
            {
                throw new ArgumentException("deviceReportData cannot be null");
            }

            // Arguments are positional and must keep the FiReReport constructor order.
            // CastorEngine must be set, because ServiceLayerInfo reads it directly. Fields passed
            // through FormatString become "Unknown" when null or empty and are cut to the given
            // length. The bare string.Empty and 0 arguments stay empty or zero.
            return new FiReReport(
                FormatString(ProductInfo.Type, 100),
                FormatString(ProductInfo.ProductCode, 100),
                FormatString(ProductInfo.BasicProductCode, 100),
                FormatString(ProductInfo.HardwareId, 50),
                FormatString(ProductInfo.Imei, 50),
                FormatString(ProductInfo.Imsi, 50),
                FormatString(ActionDescription, 200),
                FormatString(ConnectionName, 200),
                FormatString(string.Empty, 100),
                OperationDuration(DownloadDuration, UpdateDuration),
                DownloadDuration,
                UpdateDuration,
                FormatString(ProductInfo.SwVersion, 200),
                FormatString(NewFirmwareVersion, 200),
                FirmwareGrading(ProductInfo.SwVersion, NewFirmwareVersion),
                FormatString(ProductInfo.RdCertificationInfo.ToString(CultureInfo.InvariantCulture), 3),
                FormatString(string.Empty, 50),
                FormatString(string.Empty, 50),
                FormatString(string.Empty, 200),
                FormatString(string.Empty, 200),
                (long)UriData,
                FormatString(GetUriDescription(UriData), 200),
                ApiError(Error),
                FormatString(GetApiErrorMessage(Error), 400),
                FormatString(GetDebugInformation(UriData), 2000),
                FormatString(GetMultiRofsVersions(ProductInfo.RofsVersions), 100),
                FormatString(string.Empty, 100),
                FormatString(ProductInfo.EnoSoftwareVersion, 200),
                string.Empty,
                0,
                string.Empty,
                FormatString("NSRT", 200),
                ApplicationVersion(),
                string.Empty,
                string.Empty,
                ServiceLayerInfo(CastorEngine),
                string.Empty);
        }

        /// <summary>
        /// Gets the rofs versions.
        /// </summary>
        /// <param name="rofsVersions">The rofs versions.</param>
        /// <returns>Formated firmware versions with mechanism separators.</returns>
        private string GetMultiRofsVersions(Dictionary<int,string> rofsVersions)
        {
            // Example: {1:"a", 2:"b"} gives "1=a;2=b;". Entries follow the dictionary's
            // enumeration order. A null or empty dictionary gives an empty string, which the
            // caller turns into "Unknown".
            string multiRofsVersions = string.Empty;

            if (rofsVersions != null)
            {
                foreach (var rofsVersion in rofsVersions)
                {
                    multiRofsVersions += string.Format("{0}={1};", rofsVersion.Key, rofsVersion.Value);
                }
            }

            return multiRofsVersions;
        }

        /// <summary>
        /// Get Application version and mode.
        /// </summary>
        /// <returns>
        /// Formated application version.
        /// </returns>
        private string ApplicationVersion()
        {
            // A version is reported only in CareMode. Otherwise the empty string goes into the
            // report unformatted and stays empty.
            string version = string.Empty;
            if (Settings.Info.AppInfo.AppMode == Settings.Info.AppInfo.ApplicationMode.CareMode)
            {
                version = Settings.Info.AppInfo.AppVersionWithMode();
            }

            return version;
        }

        /// <summary>
        /// Gets service layer versions.
        /// </summary>
        /// <param name="castorEngine">Castor engine.</param>
        /// <returns>
        /// Formatted service layer information.
        /// </returns>
        private string ServiceLayerInfo(CastorEngine castorEngine)
        {
            // castorEngine must not be null; its three version properties are read here.
            string papiVersion = castorEngine.PapiVersion;
            string fuseVersion = castorEngine.FuseVersion;
            string fupVersion = castorEngine.FupVersion;

            // Each version is capped at 50 characters and the whole line at 200. A missing version
            // shows as "Unknown", e.g. "PAPI: 1.2 | FUP: Unknown | FUSE: 3.0".
            var layerInfo = string.Format(CultureInfo.CurrentCulture, "PAPI: {0} | FUP: {1} | FUSE: {2}", FormatString(papiVersion, 50), FormatString(fupVersion, 50), FormatString(fuseVersion, 50));
            return FormatString(layerInfo, 200);
        }

        /// <summary>
        /// Calculates the overall operation duration, download + update.
        /// </summary>
        /// <param name="downloadDuration">The download duration.</param>
        /// <param name="updateDuration">The update duration.</param>
        /// <returns>Returns the sum of both durations.</returns>
        private long OperationDuration(long downloadDuration, long updateDuration)
        {
            // This total and the two separate durations are all written into the report.
            return downloadDuration + updateDuration;
        }

        /// <summary>
        /// Gets the debug information.
        /// </summary>
        /// <param name="uriData">The URI data.</param>
        /// <returns>
        /// Combined debug information.
        /// </returns>
        private string GetDebugInformation(FiReUriData.UriData uriData)
        {
            // The result always has nine pipe-separated fields. Only the 5th (OS), 6th (user role)
            // and 7th (URI description) carry data; the rest are fixed "Unknown" placeholders.
            string debugInformation = "Unknown|Unknown|Unknown|";
            string operatingSystem = "Microsoft " + ElmeNia.Settings.Info.OperatingSystemInfo.OperatingSystemName() + " " + Environment.OSVersion.VersionString;
            string userRole = ElmeNia.Settings.Info.OperatingSystemInfo.UserRoleName();
            debugInformation += "Unknown" + "|" + operatingSystem + "|" + userRole + "|" + GetUriDescription(uriData) + "|" + "Unknown" + "|" + "Unknown";

            return debugInformation;
        }

        /// <summary>
        /// Builds the error text. No error gives "S_OK". Otherwise it is "Message|Source", plus
        /// "|Message|Source" for one level of inner exception. The caller caps the result at 400
        /// characters.
        /// </summary>
        private string GetApiErrorMessage(Exception error)
        {
            string errorText;
            if (error == null)
            {
                errorText = "S_OK";
            }
            else
            {
                errorText = error.Message + "|" + error.Source;
                if (error.InnerException != null)
                {
                    errorText += "|" + error.InnerException.Message + "|" + error.InnerException.Source;
                }
            }

            return errorText;
        }
        /// <summary>
        /// Parses a API error code from Exception.
        /// </summary>
        /// <param name="error">Thrown exception.</param>
        /// <returns>API error.</returns>
        private int ApiError(Exception error)
        {
            // Only a COMException supplies a numeric code (its HRESULT). Any other exception, or
            // null, reports 0.
            var apiCodeException = error as System.Runtime.InteropServices.COMException;
            if (apiCodeException != null)
            {
                return apiCodeException.ErrorCode;
            }

            return 0;
        }

        /// <summary>
        /// Gets the URI description.
        /// </summary>
        /// <param name="uriData">The URI data.</param>
        /// <returns>UriData object description.</returns>
        private string GetUriDescription(FiReUriData.UriData uriData)
        {
            return FiReUriData.Description(uriData);
        }

        /// <summary>
        /// Firmware Grading
        /// </summary>
        /// <param name="currentFwVersion">current firmware version on phone</param>
        /// <param name="newFirmwareVersion">new firmware version installed on phone</param>
        /// <returns>Returns the firmware grading - upgrade/downgrade</returns>
        private FirmwareGrading FirmwareGrading(string currentFwVersion, string newFirmwareVersion)
        {
            // Without both versions no grading is possible. This check must stay before the
            // equality and regex steps.
            if (string.IsNullOrEmpty(currentFwVersion) || string.IsNullOrEmpty(newFirmwareVersion))
            {
                return Nokia.CareSuite.Reporting.FiReReporting.FirmwareGrading.FwGradingUnknown;
            }

            // Exact text equality is tested before non-numeric characters are stripped.
            if (currentFwVersion == newFirmwareVersion)
            {
                return Nokia.CareSuite.Reporting.FiReReporting.FirmwareGrading.SameSw;
            }

            // Keeps only digits and dots, e.g. "V12.0.3b" becomes "12.0.3", so letter suffixes
            // have no effect on the comparison.
            var currentVersion = Regex.Replace(currentFwVersion, @"[^\d\.]", string.Empty);
            var newVersion = Regex.Replace(newFirmwareVersion, @"[^\d\.]", string.Empty);

            var grading = VersionComparator.Compare(currentVersion, newVersion);

            // The result is read as current relative to new: Lower maps to Upgrade and Higher to
            // Downgrade. Any other result maps to FwGradingUnknown.
            if (grading == VersionComparisonResult.Lower)
            {
                return Nokia.CareSuite.Reporting.FiReReporting.FirmwareGrading.Upgrade;
            }
            else if (grading == VersionComparisonResult.Higher)
            {
                return Nokia.CareSuite.Reporting.FiReReporting.FirmwareGrading.Downgrade;
            }
            else
            {
                return Nokia.CareSuite.Reporting.FiReReporting.FirmwareGrading.FwGradingUnknown;
            }
        }

        /// <summary>
        /// Truncate the string if its length is exceeding the provided max length and 
        /// returns the string "Unknown" if string passed is null or empty
        /// </summary>
        /// <param name="source">The string to be formatted</param>
        /// <param name="maxLength">The maxLength which is allowed by fire report</param>
        /// <returns>The formatted string as per max length of the fire report</returns>
        private string FormatString(string source, int maxLength)
        {
            // Null or empty input becomes "Unknown", so formatted fields are never empty.
            // Whitespace-only text is kept as is.
            if (string.IsNullOrEmpty(source))
            {
                return "Unknown";
            }

            return Truncate(source, maxLength);
        }

        /// <summary>
        /// Truncate the string if its length is exceeding the provided length
        /// </summary>
        /// <param name="source">The string to be truncated</param>
        /// <param name="length">length upto which the string should be truncated</param>
        /// <returns>Truncated string</returns>
        private string Truncate(string source, int length)
        {
            // Keeps the first length characters, e.g. ("abcdef", 3) gives "abc". A negative length
            // makes Substring throw.
            if (source.Length > length)
            {
                source = source.Substring(0, length);
            }

            return source;
        }
    }
}
