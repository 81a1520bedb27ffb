/*
 * Writes fire reports to disk and reads them back, in two forms. SerializeReport stores a report
 * and its session id as a binary file; FiReReportSender uses it for the "Not sent" folder, and
 * SendOldReports later reads those files back through DeserializeReport. SaveReport renders the
 * same container as an XML document for the "Sent" and "Internal" folders. CreateDir, GetFiles and
 * DeleteFile are thin wrappers over System.IO that the sender calls around these steps. The class
 * holds no state, so one instance can be shared by every caller.
 */
namespace ElmeNia.Connectivity.Castor.FiReReport.Sender
{
    using System;
    using System.IO;
    using System.Security;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Text;
    using System.Xml;
    using Nokia.CareSuite.Reporting.FiReReporting;
    using Nokia.CareSuite.Diagnostics;

    /// <summary>
    /// Provides mechanism to handle IO operations with report files and folder
    /// </summary>
    internal class IOHelper
    {
        /// <summary>
        /// Serializes and save the report with provided path.
        /// </summary>
        /// <param name="reportPath">The report path.</param>
        /// <param name="report">The report.</param>
        public void SerializeReport(string reportPath, FiReReportAndSessionContainer report)
        {
            // FileMode.Create overwrites any file already at this path. The using block closes the
            // stream even when Serialize throws, and the exception still reaches the caller.
            using (var st = new FileStream(reportPath, FileMode.Create))
            {
                var formatter = new BinaryFormatter();
                formatter.Serialize(st, report);
            }
        }

        /// <summary>
        /// Saves the report with provided path.
        /// </summary>
        /// <param name="reportPath">The report path.</param>
        /// <param name="reportContainer">The report object.</param>
        public void SaveReport(string reportPath, FiReReportAndSessionContainer reportContainer)
        {
            var report = reportContainer.FiReReport;
            var xml = new StringBuilder();
            xml.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            xml.Append("<Report>");
            // String fields go through Format, which escapes them for XML. Values written with
            // plain string.Format, such as the session id, durations, grading, Uri and ApiError,
            // are inserted as they are.
            xml.Append(string.Format("<SessionId>{0}</SessionId>", reportContainer.SessionId));
            xml.Append("<ReportData>");
            xml.Append(string.Format("<UserSiteLanguageID>{0}</UserSiteLanguageID>", report.UserSiteLanguage));
            xml.Append(string.Format("<TimeStamp>{0}</TimeStamp>", report.TimeStamp));
            xml.Append(Format("<IP>{0}</IP>", report.IPAddress));
            xml.Append(Format("<ApplicationName>{0}</ApplicationName>", report.ApplicationName));
            xml.Append(Format("<ApplicationVersion>{0}</ApplicationVersion>", report.ApplicationVersion));
            xml.Append(Format("<ApplicationVendorName>{0}</ApplicationVendorName>", report.ApplicationVendor));
            xml.Append(Format("<NolLogin>{0}</NolLogin>", report.NolLogin));
            xml.Append(Format("<ProductType>{0}</ProductType>", report.ProductType));
            xml.Append(Format("<ProductCode>{0}</ProductCode>", report.ProductCode));
            xml.Append(Format("<BasicProductCode>{0}</BasicProductCode>", report.BasicProductCode));
            xml.Append(Format("<HwId>{0}</HwId>", report.HardwareId));
            xml.Append(Format("<Imei>{0}</Imei>", report.Imei));
            xml.Append(Format("<Imsi>{0}</Imsi>", report.Imsi));
            xml.Append(Format("<ActionDescription>{0}</ActionDescription>", report.ActionDescription));
            xml.Append(Format("<FlashDevice>{0}</FlashDevice>", report.FlashDevice));
            xml.Append(Format("<FlashDeviceInfo>{0}</FlashDeviceInfo>", report.FlashDeviceInfo));
            // The total duration is derived here rather than read from a stored field. For
            // example, a download of 30 and an update of 45 are written as 75.
            xml.Append(string.Format("<Duration>{0}</Duration>", report.UpdateDuration + report.DownloadDuration));
            xml.Append(string.Format("<DownloadDuration>{0}</DownloadDuration>", report.DownloadDuration));
            xml.Append(string.Format("<UpdateDuration>{0}</UpdateDuration>", report.UpdateDuration));
            xml.Append(Format("<FirmwareVersionOld>{0}</FirmwareVersionOld>", report.OldFirmwareVersion));
            xml.Append(Format("<FirmwareVersionNew>{0}</FirmwareVersionNew>", report.NewFirmwareVersion));
            xml.Append(string.Format("<FwGrading>{0}</FwGrading>", report.FirmwareGrading));
            xml.Append(Format("<RdInfo>{0}</RdInfo>", report.RDCertificationInfo));
            xml.Append(Format("<OldProductMode>{0}</OldProductMode>", report.OldProductMode));
            xml.Append(Format("<NewProductMode>{0}</NewProductMode>", report.NewProductMode));
            xml.Append(Format("<OldLanguagePackage>{0}</OldLanguagePackage>", report.OldLanguagePackage));
            xml.Append(Format("<NewLanguagePackage>{0}</NewLanguagePackage>", report.NewLanguagePackage));
            xml.Append(string.Format("<Uri>{0}</Uri>", report.Uri));
            xml.Append(Format("<UriDescription>{0}</UriDescription>", report.UriDescription));
            xml.Append(string.Format("<ApiError>{0}</ApiError>", report.ApiError));
            xml.Append(Format("<ApiErrorText>{0}</ApiErrorText>", report.ApiErrorMessage));
            xml.Append(Format("<DebugField>{0}</DebugField>", report.DebugInformation));
            xml.Append(Format("<EnoSoftwareVersion>{0}</EnoSoftwareVersion>", report.EnoSoftwareVersion));
            xml.Append(Format("<UniqueComputerId>{0}</UniqueComputerId>", report.UniqueComputerId));
            xml.Append(Format("<ServiceLayerInfo>{0}</ServiceLayerInfo>", report.ServiceLayerInfo));
            xml.Append(Format("<MultiRofsVersions>{0}</MultiRofsVersions>", report.MultiRofsVersions));
            xml.Append(Format("<SelftestResults>{0}</SelftestResults>", report.SelftestResults));
            xml.Append(Format("<SystemInfo>{0}</SystemInfo>", report.SystemInfo));
            xml.Append("</ReportData>");
            xml.Append("</Report>");

            // With a null path the XML is still built but nothing is written, and no error is
            // raised.
            if (reportPath != null)
            {
                // Create destination path if it does not exist
                string path = Path.GetDirectoryName(reportPath);
                // Path.GetDirectoryName returns null for a root path such as "C:\", so the folder
                // check is skipped in that case.
                if (path != null)
                {
                    var directory = new DirectoryInfo(path);
                    if (!directory.Exists)
                    {
                        directory.Create();
                    }
                }

                var document = new XmlDocument();
                // Setting InnerXml parses the text. If the built string is not well-formed, an
                // XmlException is thrown before any file is written.
                document.InnerXml = xml.ToString();

                // In cases like storage failures, the exception should be caller's responsibility.
                document.Save(reportPath);
            }
        }

        /// <summary>
        /// Formats one report element with its value escaped for XML.
        /// </summary>
        private static string Format(string format, object value)
        {
            // Convert.ToString turns a null value into an empty string. SecurityElement.Escape
            // then replaces <, >, &, " and ' with entities, so "A&B" becomes "A&amp;B".
            return string.Format(format, SecurityElement.Escape(Convert.ToString(value)));
        }

        /// <summary>
        /// Directory.CreateDirectory also creates any missing parent folders, so a path ending in
        /// "Fire Reports\Not sent\" creates both levels at once.
        /// </summary>
        public void CreateDir(string directory)
        {
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }
        }

        /// <summary>
        /// Deserializes and returns the report from provided path.
        /// </summary>
        /// <param name="reportPath">The report path.</param>
        /// <returns>Report and session tagged in the file path.</returns>
        public FiReReportAndSessionContainer DeserializeReport(string reportPath)
        {
            object deserialized;
            using (var file = new FileStream(reportPath, FileMode.Open))
            {
                // Only the report's own types may be read back from the file.
                var formatter = new BinaryFormatter { Binder = new ReportSerializationBinder() };
                deserialized = formatter.Deserialize(file);
            }
            FiReReportAndSessionContainer reportContainer;

            // A file may hold either a full container or a bare FiReReport. A bare report is
            // wrapped with Guid.Empty, and SendOldReports sends such a report outside any
            // reporting session.
            if (deserialized is FiReReportAndSessionContainer)
            {
                reportContainer = (FiReReportAndSessionContainer)deserialized;
            }
            else
            {
                // If the file holds some other type, this cast throws InvalidCastException.
                // DeserializeReport does not catch it, so it reaches the caller.
                reportContainer = new FiReReportAndSessionContainer((FiReReport)deserialized, Guid.Empty);
            }

            return reportContainer;
        }

        public void DeleteFile(string fileName)
        {
            // Only the five exception types below are logged under the FiReReportSender tracer and
            // swallowed; any other exception reaches the caller. File.Delete does not throw when
            // the file is already missing.
            try
            {
                File.Delete(fileName);
            }
            catch (System.ArgumentException ae)
            {
                Tracer<FiReReportSender>.WriteInformation("Delete fire report failed. " + ae.Message);
            }
            catch (DirectoryNotFoundException dnfe)
            {
                Tracer<FiReReportSender>.WriteInformation("Delete fire report failed. " + dnfe.Message);
            }
            catch (IOException ie)
            {
                Tracer<FiReReportSender>.WriteInformation("Delete fire report failed. " + ie.Message);
            }
            catch (System.NotSupportedException nse)
            {
                Tracer<FiReReportSender>.WriteInformation("Delete fire report failed. " + nse.Message);
            }
            catch (System.UnauthorizedAccessException uae)
            {
                Tracer<FiReReportSender>.WriteInformation("Delete fire report failed. " + uae.Message);
            }
        }

        /// <summary>
        /// Gets the files in a directory.
        /// </summary>
        /// <param name="dir">The directory path.</param>
        /// <returns>Collection of file paths.</returns>
        public string[] GetFiles(string dir)
        {
            // Directory.GetFiles returns full paths and throws when the folder is missing, which
            // is why SendOldReports calls CreateDir first. It guarantees no order, yet
            // SendOldReports starts a new session whenever consecutive files carry different
            // session ids. The order returned here therefore decides how many sessions are opened.
            return Directory.GetFiles(dir);
        }
    }
}
