namespace ElmeNia.Connectivity.Castor.FiReReport.Sender
{
    using System;
    using System.IO;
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
            var st = new FileStream(reportPath, FileMode.Create);
            var formatter = new BinaryFormatter();
            formatter.Serialize(st, report);
            st.Close();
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
            xml.Append(string.Format("<SessionId>{0}</SessionId>", reportContainer.SessionId));
            xml.Append("<ReportData>");
            xml.Append(string.Format("<UserSiteLanguageID>{0}</UserSiteLanguageID>", report.UserSiteLanguage));
            xml.Append(string.Format("<TimeStamp>{0}</TimeStamp>", report.TimeStamp));
            xml.Append(string.Format("<IP>{0}</IP>", report.IPAddress));
            xml.Append(string.Format("<ApplicationName>{0}</ApplicationName>", report.ApplicationName));
            xml.Append(string.Format("<ApplicationVersion>{0}</ApplicationVersion>", report.ApplicationVersion));
            xml.Append(string.Format("<ApplicationVendorName>{0}</ApplicationVendorName>", report.ApplicationVendor));
            xml.Append(string.Format("<NolLogin>{0}</NolLogin>", report.NolLogin));
            xml.Append(string.Format("<ProductType>{0}</ProductType>", report.ProductType));
            xml.Append(string.Format("<ProductCode>{0}</ProductCode>", report.ProductCode));
            xml.Append(string.Format("<BasicProductCode>{0}</BasicProductCode>", report.BasicProductCode));
            xml.Append(string.Format("<HwId>{0}</HwId>", report.HardwareId));
            xml.Append(string.Format("<Imei>{0}</Imei>", report.Imei));
            xml.Append(string.Format("<Imsi>{0}</Imsi>", report.Imsi));
            xml.Append(string.Format("<ActionDescription>{0}</ActionDescription>", report.ActionDescription));
            xml.Append(string.Format("<FlashDevice>{0}</FlashDevice>", report.FlashDevice));
            xml.Append(string.Format("<FlashDeviceInfo>{0}</FlashDeviceInfo>", report.FlashDeviceInfo));
            xml.Append(string.Format("<Duration>{0}</Duration>", report.UpdateDuration + report.DownloadDuration));
            xml.Append(string.Format("<DownloadDuration>{0}</DownloadDuration>", report.DownloadDuration));
            xml.Append(string.Format("<UpdateDuration>{0}</UpdateDuration>", report.UpdateDuration));
            xml.Append(string.Format("<FirmwareVersionOld>{0}</FirmwareVersionOld>", report.OldFirmwareVersion));
            xml.Append(string.Format("<FirmwareVersionNew>{0}</FirmwareVersionNew>", report.NewFirmwareVersion));
            xml.Append(string.Format("<FwGrading>{0}</FwGrading>", report.FirmwareGrading));
            xml.Append(string.Format("<RdInfo>{0}</RdInfo>", report.RDCertificationInfo));
            xml.Append(string.Format("<OldProductMode>{0}</OldProductMode>", report.OldProductMode));
            xml.Append(string.Format("<NewProductMode>{0}</NewProductMode>", report.NewProductMode));
            xml.Append(string.Format("<OldLanguagePackage>{0}</OldLanguagePackage>", report.OldLanguagePackage));
            xml.Append(string.Format("<NewLanguagePackage>{0}</NewLanguagePackage>", report.NewLanguagePackage));
            xml.Append(string.Format("<Uri>{0}</Uri>", report.Uri));
            xml.Append(string.Format("<UriDescription>{0}</UriDescription>", report.UriDescription));
            xml.Append(string.Format("<ApiError>{0}</ApiError>", report.ApiError));
            xml.Append(string.Format("<ApiErrorText>{0}</ApiErrorText>", report.ApiErrorMessage));
            xml.Append(string.Format("<DebugField>{0}</DebugField>", report.DebugInformation));
            xml.Append(string.Format("<EnoSoftwareVersion>{0}</EnoSoftwareVersion>", report.EnoSoftwareVersion));
            xml.Append(string.Format("<UniqueComputerId>{0}</UniqueComputerId>", report.UniqueComputerId));
            xml.Append(string.Format("<ServiceLayerInfo>{0}</ServiceLayerInfo>", report.ServiceLayerInfo));
            xml.Append(string.Format("<MultiRofsVersions>{0}</MultiRofsVersions>", report.MultiRofsVersions));
            xml.Append(string.Format("<SelftestResults>{0}</SelftestResults>", report.SelftestResults));
            xml.Append(string.Format("<SystemInfo>{0}</SystemInfo>", report.SystemInfo));
            xml.Append("</ReportData>");
            xml.Append("</Report>");

            if (reportPath != null)
            {
                // Create destination path if it does not exist
                string path = Path.GetDirectoryName(reportPath);
                if (path != null)
                {
                    var directory = new DirectoryInfo(path);
                    if (!directory.Exists)
                    {
                        directory.Create();
                    }
                }

                var document = new XmlDocument();
                document.InnerXml = xml.ToString();

                // In cases like storage failures, the exception should be caller's responsibility.
                document.Save(reportPath);
            }
        }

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
            var file = new FileStream(reportPath, FileMode.Open);
            var formatter = new BinaryFormatter();
            object obj = formatter.Deserialize(file);
            FiReReportAndSessionContainer repCont;

            if (obj is FiReReportAndSessionContainer)
            {
                repCont = (FiReReportAndSessionContainer)obj;
            }
            else
            {
                repCont = new FiReReportAndSessionContainer((FiReReport)obj, Guid.Empty);
            }

            file.Close();
            return repCont;
        }

        public void DeleteFile(string fileName)
        {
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
            return Directory.GetFiles(dir);
        }
    }
}
