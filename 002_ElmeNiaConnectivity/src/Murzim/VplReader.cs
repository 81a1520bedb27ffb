/*
 * Reads a VPL file as XML and turns the Name of File entries with a given FileSubType into full
 * paths in the VPL file's own folder. Each public method opens the file read-only through
 * GetFileStream and loads it into an XmlDocument without validation or resolving of external
 * references. It then scans every File element in document order. Three of the methods return the
 * first match for one subtype, or an empty string when there is none or the XML is malformed.
 * GetNvitemsPathsFromVpl instead collects every match of three NV item subtypes through
 * GetNvitemsPathsFrom.
 */
namespace ElmeNia.Connectivity.Murzim
{
    using System;
    using System.Collections.ObjectModel;
    using System.IO;
    using System.Xml;

    /// <summary>
    /// Read VPL file
    /// </summary>
    public class VplReader
    {
        /// <summary>
        /// Returns the path of the first File entry whose FileSubType is msffu, ignoring case. For
        /// a VPL at C:\pkg\p.vpl with Name image.ffu, the result is C:\pkg\image.ffu.
        /// </summary>
        public string GetFfuPathFromVpl(string strVplFile)
        {
            // GetFileStream runs outside the try, so a missing or locked file throws to the caller
            // instead of giving an empty string.
            using (var fileStream = GetFileStream(strVplFile))
            {
                // With a null XmlResolver on the settings, their schema set and the document, no
                // external resource referenced by the file is fetched while loading.
                var settings = new XmlReaderSettings
                                   {ValidationType = ValidationType.None, XmlResolver = null, Schemas = {XmlResolver = null}};

                XmlReader reader = null;

                try
                {
                    // Only XmlException is caught below; any other exception from Create or Load,
                    // such as an IOException, leaves the method after the finally block has run.
                    reader = XmlReader.Create(fileStream, settings);

                    var doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(reader);

                    // GetElementsByTagName matches File elements at any depth, not only direct
                    // children of the root.
                    XmlNodeList xnList = doc.GetElementsByTagName("File");

                    foreach (XmlNode xmlNode in xnList)
                    {
                        try
                        {
                            // Only the first FileSubType child is read, and its InnerText is
                            // compared as is, so surrounding whitespace keeps an entry from
                            // matching.
                            var nodeFileSubType = xmlNode.SelectSingleNode("FileSubType");

                            if (nodeFileSubType != null)
                            {
                                if (string.Compare(nodeFileSubType.InnerText, "msffu", StringComparison.OrdinalIgnoreCase) ==
                                    0)
                                {
                                    var nodeName = xmlNode.SelectSingleNode("Name");
                                    if (nodeName != null)
                                    {
                                        var strFfuFileName = nodeName.InnerText;

                                        // If Name holds a rooted path, Path.Combine returns it
                                        // unchanged instead of joining it to the VPL folder.
                                        var dir = Path.GetDirectoryName(strVplFile);
                                        if (dir != null)
                                        {
                                            return Path.Combine(dir, strFfuFileName);
                                        }
                                        // A null folder is only traced, and the loop moves on to
                                        // later File entries instead of returning.
                                        Nokia.CareSuite.Diagnostics.Tracer<VplReader>.WriteError("dir is null");                                       
                                    }
                                }
                            }
                        }
                        catch (NullReferenceException)
                        {
                        }
                    }

                    // Reached when no entry matched, including when every match was dropped by the
                    // checks above.
                    return string.Empty;
                }
                catch (XmlException e)
                {
                    // Malformed XML is traced and reported as an empty string, the same value as
                    // no match.
                    Nokia.CareSuite.Diagnostics.Tracer<VplReader>.WriteError("GetFfuPathFromVpl: " + e.Message);
                    return string.Empty;
                }
                finally
                {
                    // The stream is closed before the reader. The reader is closed last whether
                    // loading succeeded or not, and it is still null if XmlReader.Create threw.
                    fileStream.Close();
                    fileStream.Dispose();

                    if (reader != null)
                    {
                        reader.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Method: GetNvitemsPathsFromVpl
        /// Description: Gets nvitems path from VPL from different type
        /// </summary>
        /// <param name="strVplFile">String with VPL file name</param>
        public Collection<string> GetNvitemsPathsFromVpl(string strVplFile)
        {
            // Returns every NV items path in document order, or an empty collection when nothing
            // matches or the XML is malformed. As with the other readers, errors opening the file
            // are thrown.
            using (var fileStream = GetFileStream(strVplFile))
            {
                var settings = new XmlReaderSettings
                {
                    ValidationType = ValidationType.None,
                    XmlResolver = null,
                    Schemas = { XmlResolver = null }
                };

                XmlReader reader = null;
                XmlDocument doc;
                try
                {
                    reader = XmlReader.Create(fileStream, settings);
                    doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(reader);
                    // Returning from inside the try still runs the finally block, so the stream
                    // and reader are closed after the list is built.
                    return GetNvitemsPathsFrom(strVplFile, doc);
                }
                catch (XmlException e)
                {
                    Nokia.CareSuite.Diagnostics.Tracer<VplReader>.WriteError("GetNvitemsPathsFromVpl: " + e.Message);
                    return new Collection<string>();
                }
                finally
                {
                    fileStream.Close();
                    fileStream.Dispose();

                    if (reader != null)
                    {
                        reader.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Accepts initialnvitems, baselinenvitems and customernvitems, ignoring case, and keeps
        /// every match including duplicates. For example, entries named a.nv and b.nv beside
        /// C:\pkg\p.vpl give C:\pkg\a.nv and then C:\pkg\b.nv.
        /// </summary>
        private static Collection<string> GetNvitemsPathsFrom(string strVplFile, XmlDocument document)
        {
            var nvItems = new Collection<string>();
            XmlNodeList xnList = document.GetElementsByTagName("File");

            foreach (XmlNode xmlNode in xnList)
            {
                // A NullReferenceException raised while reading one entry skips only that entry;
                // other exceptions leave the method.
                try
                {
                    var nodeFileSubType = xmlNode.SelectSingleNode("FileSubType");
                    if (nodeFileSubType != null)
                    {
                        bool isNvItemNode =
                            string.Compare(
                                nodeFileSubType.InnerText, "initialnvitems", StringComparison.OrdinalIgnoreCase) ==
                            0 ||
                            string.Compare(
                                nodeFileSubType.InnerText, "baselinenvitems", StringComparison.OrdinalIgnoreCase) ==
                            0 ||
                            string.Compare(
                                nodeFileSubType.InnerText, "customernvitems", StringComparison.OrdinalIgnoreCase) == 0;

                        // Unlike the single-path readers, a match here never ends the scan.
                        if (isNvItemNode)
                        {
                            var nodeName = xmlNode.SelectSingleNode("Name");
                            if (nodeName != null)
                            {
                                var strNvItemsFileName = nodeName.InnerText;

                                var dir = Path.GetDirectoryName(strVplFile);
                                if (dir != null)
                                {
                                    nvItems.Add(Path.Combine(dir, strNvItemsFileName));
                                }
                                else
                                {
                                    // An entry dropped for a null folder is traced, and the rest
                                    // of the list is still built.
                                    Nokia.CareSuite.Diagnostics.Tracer<VplReader>.WriteError("dir is null");
                                }
                            }
                        }
                    }
                }
                catch (NullReferenceException)
                {
                }
            }

            return nvItems;
        }

        /// <summary>
        /// Uses the same scan as GetFfuPathFromVpl but for FileSubType windowsphone. The first
        /// match wins, so a VPL with several such entries yields only the earliest.
        /// </summary>
        public string GetWindowsPhoneFlashingFile(string strVplFile)
        {
            using (var fileStream = GetFileStream(strVplFile))
            {
                var settings = new XmlReaderSettings
                {
                    ValidationType = ValidationType.None,
                    XmlResolver = null,
                    Schemas = { XmlResolver = null }
                };

                XmlReader reader = null;

                try
                {
                    reader = XmlReader.Create(fileStream, settings);

                    var doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(reader);

                    XmlNodeList xnList = doc.GetElementsByTagName("File");

                    foreach (XmlNode xmlNode in xnList)
                    {
                        try
                        {
                            var nodeFileSubType = xmlNode.SelectSingleNode("FileSubType");

                            if (nodeFileSubType != null)
                            {
                                if (
                                    string.Compare(nodeFileSubType.InnerText, "windowsphone",
                                                   StringComparison.OrdinalIgnoreCase) == 0)
                                {
                                    var nodeName = xmlNode.SelectSingleNode("Name");
                                    if (nodeName != null)
                                    {
                                        var strFirmwareFileName = nodeName.InnerText;

                                        var dir = Path.GetDirectoryName(strVplFile);
                                        if (dir != null)
                                        {
                                            return Path.Combine(dir, strFirmwareFileName);
                                        }
                                        Nokia.CareSuite.Diagnostics.Tracer<VplReader>.WriteError("dir is null");
                                    }
                                }
                            }
                        }
                        catch (NullReferenceException)
                        {
                        }
                    }

                    return string.Empty;
                }
                catch (XmlException e)
                {
                    // An empty string covers both malformed XML and no windowsphone entry, so
                    // callers cannot tell the two apart from the result.
                    Nokia.CareSuite.Diagnostics.Tracer<VplReader>.WriteError("GetWindowsPhoneFlashingFile: " + e.Message);
                    return string.Empty;
                }
                finally
                {
                    fileStream.Close();
                    fileStream.Dispose();

                    if (reader != null)
                    {
                        reader.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the path for the first removablememorycardcontent entry. An empty result, if
        /// passed to SdCardHelper.CheckMemoryCard, leads to SkipFlashing.
        /// </summary>
        public string GetMemoryContentFlashingFile(string strVplFile)
        {
            using (var fileStream = GetFileStream(strVplFile))
            {
                var settings = new XmlReaderSettings
                                   {ValidationType = ValidationType.None, XmlResolver = null, Schemas = {XmlResolver = null}};

                XmlReader reader = null;

                try
                {
                    reader = XmlReader.Create(fileStream, settings);

                    var doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(reader);

                    XmlNodeList xnList = doc.GetElementsByTagName("File");

                    foreach (XmlNode xmlNode in xnList)
                    {
                        try
                        {
                            var nodeFileSubType = xmlNode.SelectSingleNode("FileSubType");

                            if (nodeFileSubType != null)
                            {
                                // The whole subtype text must match, so a subtype that only
                                // contains this word is not taken.
                                if (
                                    string.Compare(nodeFileSubType.InnerText, "removablememorycardcontent",
                                                   StringComparison.OrdinalIgnoreCase) == 0)
                                {
                                    var nodeName = xmlNode.SelectSingleNode("Name");
                                    if (nodeName != null)
                                    {
                                        var strMemoryContentFileName = nodeName.InnerText;

                                        var dir = Path.GetDirectoryName(strVplFile);
                                        if (dir != null)
                                        {
                                            return Path.Combine(dir, strMemoryContentFileName);
                                        }
                                        Nokia.CareSuite.Diagnostics.Tracer<VplReader>.WriteError("dir is null");
                                    }
                                }
                            }
                        }
                        catch (NullReferenceException)
                        {
                        }
                    }

                    return string.Empty;
                }
                catch (XmlException e)
                {
                    Nokia.CareSuite.Diagnostics.Tracer<VplReader>.WriteError("GetMemoryContentFlashingFile: " + e.Message);
                    return string.Empty;
                }
                finally
                {
                    fileStream.Close();
                    fileStream.Dispose();

                    if (reader != null)
                    {
                        reader.Close();
                    }
                }
            }
        }

        /// <summary>
        /// FileMode.Open throws when the file is absent. FileShare.Read lets other readers hold the
        /// file open at the same time, but the open fails while another handle has it open for
        /// writing.
        /// </summary>
        private Stream GetFileStream(string vplPath)
        {
            return File.Open(vplPath, FileMode.Open, FileAccess.Read, FileShare.Read);
        }
    }
}
