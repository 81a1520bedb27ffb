/*
 * Loads the XML file named by fplFile, checks it and turns it into a TplProductSupportInfo.
 * ReadProductSupportInfoFromFile first parses the XML with resolving turned off. It then verifies
 * an RSA signature over the file's bytes with the signature text cut out, and checks a SHA-256
 * digest of the zip the file lists. Only after both checks does it extract the cfg and png from
 * that zip through UnzipHelper and read the market name, platform, data-preservation state,
 * recovery case and image. Verification failures throw TplProductSupportInfoException, while
 * failures reading the zip contents are logged and give an info flagged false that keeps only the
 * product type.
 */
using System;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Xml;
using FileSystemProvider = ElmeNia.Infrastructure.FileSystem.FileSystemProvider;
using Nokia.CareSuite.Diagnostics;

namespace ElmeNia.Connectivity.Castor.TplConfiguration
{
    /// <summary>
    /// Holds no state apart from its two helpers, so one instance can read any number of files;
    /// each public call parses the file from disk again.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "TODO")]
    public sealed class TplProductSupportInfoProvider
    {
        /// <summary>
        /// Every read of the FPL file, its directory and the zipped file's digest goes through this
        /// provider; ReadProductInfo builds the zip path with Path.Combine instead.
        /// </summary>
        private readonly FileSystemProvider fileSystemProvider;
        /// <summary>
        /// Extracts the cfg and png entries from the listed zip as in-memory streams.
        /// </summary>
        private readonly UnzipHelper unzipHelper;

        public TplProductSupportInfoProvider()
        {
            fileSystemProvider = new FileSystemProvider();
            unzipHelper = new UnzipHelper();
        }

        /// <summary>
        /// Reads the first RecoveryCase element's text as an integer. A missing element or
        /// non-numeric text such as "x" keeps DoNotSupportBootRomFlash, while "2" is cast straight
        /// to the enum.
        /// </summary>
        private static RecoveryCase ReadProductRecoveryCase(XmlDocument document)
        {
            RecoveryCase recoveryCase = RecoveryCase.DoNotSupportBootRomFlash;

            XmlNodeList nodes = document.GetElementsByTagName("RecoveryCase");
            int caseValue = 0;
            if (nodes.Count > 0 && Int32.TryParse(nodes[0].InnerText, out caseValue))
            {
                recoveryCase = (RecoveryCase)caseValue;
            }

            return recoveryCase;
        }

        /// <summary>
        /// Takes the preservesUserDataOverFlash attribute of the first SupportedFunctions element.
        /// No element, no attribute or a non-integer value leaves the not-preserved,
        /// refurbish-not-recommended default.
        /// </summary>
        private static UserDataPreservationState ReadProductUdp(XmlDocument document)
        {
            UserDataPreservationState preservationState = UserDataPreservationState.UserDataNotPreservedRefurbishNotRecommended;

            XmlNodeList xmlTagsList = document.GetElementsByTagName("SupportedFunctions");

            if (xmlTagsList.Count > 0 && xmlTagsList[0] != null && xmlTagsList[0].Attributes != null)
            {
                XmlAttribute xmlAttribute = xmlTagsList[0].Attributes["preservesUserDataOverFlash"];
                int state;
                if (xmlAttribute != null && Int32.TryParse(xmlAttribute.Value, out state))
                {
                    preservationState = (UserDataPreservationState)state;
                }
            }

            return preservationState;
        }

        /// <summary>
        /// Follows the same pattern as the recovery case: the first Platform element is parsed as
        /// an integer, otherwise the result is Undefined.
        /// </summary>
        private static DevicePlatform ReadProductPlatform(XmlDocument document)
        {
            DevicePlatform platform = DevicePlatform.Undefined;
            XmlNodeList xmlTagsList = document.GetElementsByTagName("Platform");

            int platformValue = 0;
            if (xmlTagsList.Count > 0 && Int32.TryParse(xmlTagsList[0].InnerText, out platformValue))
            {
                platform = (DevicePlatform)platformValue;
            }

            return platform;
        }

        /// <summary>
        /// Expects at least one Version element and returns the first one's text without parsing
        /// it.
        /// </summary>
        private static string ReadFplVersion(XmlDocument document)
        {
            XmlNodeList xmlTagsList = document.GetElementsByTagName("Version");
            return xmlTagsList[0].InnerText;
        }

        private static void CloseStreams(Stream[] streamFiles)
        {
            foreach (Stream streamFile in streamFiles)
            {
                streamFile.Close();
            }
        }

        /// <summary>
        /// The document is parsed first because the signature check needs its SignatureValue,
        /// Digest and File nodes, and the info is read only once VerifyTplSignature returns without
        /// throwing. The directory passed on is where the listed zip is looked up.
        /// </summary>
        public TplProductSupportInfo ReadProductSupportInfoFromFile(string fplFile)
        {
            XmlDocument document = GetXmlDocument(fplFile);
            VerifyTplSignature(document, fplFile);
            return ReadInfoFromFpl(document, fileSystemProvider.GetDirectoryName(fplFile));
        }

        /// <summary>
        /// Reads the version without calling VerifyTplSignature, so an unsigned or altered file
        /// still returns a value.
        /// </summary>
        public string GetFplVersion(string fplFile)
        {
            XmlDocument document = GetXmlDocument(fplFile);
            return ReadFplVersion(document);
        }

        /// <summary>
        /// An XmlException from parsing is logged and rethrown as TplProductSupportInfoException;
        /// errors opening the file propagate unchanged.
        /// </summary>
        private XmlDocument GetXmlDocument(string fplFile)
        {
            using (Stream stream = fileSystemProvider.GetFileStream(fplFile, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
            
								// The resolver is set to null on the settings, on their schema set
								// and on the document, so references to external entities or
								// schemas are not fetched while loading.
								XmlReaderSettings settings = new XmlReaderSettings
                {
                    ValidationType = ValidationType.None,
                    XmlResolver = null,
                    Schemas = { XmlResolver = null }
                };
                XmlReader reader = null;
								XmlDocument xmlDoc;
                try
                {
                    reader = XmlReader.Create(stream, settings);
                    xmlDoc = new XmlDocument
                    {
                        XmlResolver = null
                    };
                    xmlDoc.Load(reader);
                    return xmlDoc;
                }
                catch (XmlException exception)
                {
                    Tracer<TplProductSupportInfoProvider>.WriteError(exception);
                    throw new TplProductSupportInfoException(exception.Message, exception);
                }
                finally
                {
                    stream.Close();
                    stream.Dispose();
                    if (reader != null)
                    {
                        reader.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Runs two checks, and either one throws TplProductSupportInfoException on failure. First,
        /// the raw file bytes minus the signature text are hashed with SHA-1 and checked against
        /// the hex signature using the public key from TplCryptoServiceProvider. Second, the first
        /// File entry ending in zip is hashed with SHA-256 and compared with the Digest text.
        /// </summary>
        private void VerifyTplSignature(XmlDocument xmlDoc, string fplFile)
        {
            // The signature covers the bytes on disk rather than the parsed document, so the file
            // is read again as raw bytes.
            byte[] buffer = fileSystemProvider.ReadAllBytes(fplFile);
            System.Xml.XmlNodeList signaValueNodeList = xmlDoc.GetElementsByTagName("SignatureValue");
            if (signaValueNodeList.Count == 0)
            {
                throw new TplProductSupportInfoException("There is no 'SignatureValue' node");
            }
            System.Xml.XmlNode signNode = signaValueNodeList.Item(0);
            if (signNode == null)
            {
                throw new TplProductSupportInfoException("There is no signatues");
            }
            string signature = signNode.InnerText;
            RSAPKCS1SignatureDeformatter deformatter = new RSAPKCS1SignatureDeformatter(TplCryptoServiceProvider.GetPublicKey());
            byte[] vecData = RemoveSignatureFromTpl(buffer);
            HashAlgorithm hash = HashAlgorithm.Create("SHA1");
            if (hash == null)
            {
                throw new TplProductSupportInfoException("Fail to create hash algorith");
            }
            // The returned value is not used here: VerifySignature below reads the finished value
            // from hash.Hash, so this call must come first.
            hash.ComputeHash(vecData);
            // The signature text is hex. ConvertBase16StringToBytes drops an odd trailing
            // character, and any non-hex character throws ArgumentException.
            if (!deformatter.VerifySignature(hash, ConvertBase16StringToBytes(signature)))
            {
                throw new TplProductSupportInfoException("Signature is invalid");
            }

            XmlNodeList fileNodes = xmlDoc.GetElementsByTagName("File");
            string zipName = null;
            XmlNode digestNode = xmlDoc.GetElementsByTagName("Digest").Item(0);
            if (digestNode == null)
            {
                throw new TplProductSupportInfoException("There is no 'Digest' node");
            }
            // Only the first zip entry counts, which is the same entry ReadInfoFromFpl later
            // extracts; the name comes from each File node's first child.
            foreach (XmlNode fileNode in fileNodes)
            {
                if (fileNode.ChildNodes[0].InnerText.EndsWith("zip", StringComparison.OrdinalIgnoreCase))
                {
                    zipName = fileNode.ChildNodes[0].InnerText;
                    break;
                }
            }

            using (SHA256 sha256 = new SHA256Managed())
            {
                string tplDir = fileSystemProvider.GetDirectoryName(fplFile);
                if (string.IsNullOrEmpty(tplDir))
                {
                    throw new TplProductSupportInfoException("fpl file path is invalid");
                }
                byte[] zipHash = sha256.ComputeHash(fileSystemProvider.ReadAllBytes(fileSystemProvider.Combine(tplDir, zipName)));
                // BitConverter gives uppercase pairs joined by dashes: bytes AB 01 become "AB-01"
                // and then "AB01". Equals is ordinal, so the Digest text must be uppercase hex
                // with no separators to match.
                string zipDigest = BitConverter.ToString(zipHash);
                zipDigest = zipDigest.Replace("-", string.Empty);
                if (!zipDigest.Equals(digestNode.InnerText))
                {
                    throw new TplProductSupportInfoException("Tpl signature is invalid");
                }
            }
        }

        /// <summary>
        /// Cuts out the signature text while keeping both tags. Both tags are located first, and
        /// the start is then moved just past the next 0x3E byte so the opening tag stays whole.
        /// Example: with the opening tag at 10 and that byte at 25, the start becomes 26; with the
        /// closing tag at 40, the result is 14 bytes shorter and holds bytes 0 to 25 followed by
        /// the bytes from 40 on.
        /// </summary>
        private byte[] RemoveSignatureFromTpl(byte[] vecData)
        {
            byte[] vecSignatureTagBegin = new byte[] { 0x3C, 0x53, 0x69, 0x67, 0x6E, 0x61, 0x74, 0x75, 0x72, 0x65, 0x56, 0x61, 0x6C, 0x75, 0x65 }; /* <SignatureValue> */
            byte[] vecSignatureTagEnd = new byte[] { 0x3C, 0x2F, 0x53, 0x69, 0x67, 0x6E, 0x61, 0x74, 0x75, 0x72, 0x65, 0x56, 0x61, 0x6C, 0x75, 0x65, 0x3E }; /* </SignatureValue> */

            // Locate tag <SignatureValue>
            int iSignatureStart = FindStringInArray(vecData, vecData.Length, vecSignatureTagBegin, vecSignatureTagBegin.Length);
            // Locate tag </SignatureValue>
            int iSignatureEnd = FindStringInArray(vecData, vecData.Length, vecSignatureTagEnd, vecSignatureTagEnd.Length);

            if (iSignatureStart == -1 || iSignatureEnd == -1)
            {
                throw new TplProductSupportInfoException("Signature finding in Tpl is failed");
            }

            for (int i = iSignatureStart; i < vecData.Length; i++)
            {
                if (vecData[i] == 0x3E)
                {
                    iSignatureStart = i + 1;
                    break;
                }
            }

            byte[] vecResult = new byte[vecData.Length - (iSignatureEnd - iSignatureStart)];
            Array.ConstrainedCopy(vecData, 0, vecResult, 0, iSignatureStart);
            Array.ConstrainedCopy(vecData, iSignatureEnd, vecResult, iSignatureStart, vecResult.Length - iSignatureStart);

            return vecResult;
        }

        /// <summary>
        /// Searches byte by byte and returns the first index where part matches, or -1. A part
        /// longer than the array also gives -1 because the outer loop never runs, and setting
        /// iFound ends the outer loop at its next check.
        /// </summary>
        private int FindStringInArray(byte[] array, int arrayLength, byte[] part, int partLength)
        {
            // Assume not found
            int iFound = -1;

            for (int i = 0; i <= (arrayLength - partLength) && iFound == -1; i++)
            {
                for (int j = 0; j < (partLength); j++)
                {
                    if (array[i + j] != part[j])
                    {
                        break;  // break out of 'for' loop
                    }
                    if (j == (partLength - 1))
                    {
                        // Found match
                        iFound = i;
                    }
                }
            }

            return iFound;
        }

        /// <summary>
        /// Each pair of characters forms one byte, high nibble first: "1F" gives (1 &lt;&lt; 4) +
        /// 15 = 31. The length is halved with integer division, so for "1F2" only the first pair is
        /// used.
        /// </summary>
        private byte[] ConvertBase16StringToBytes(string s)
        {
            byte[] bytes = new byte[s.Length / 2];

            for (int i = 0; i < bytes.Length; ++i)
            {
                int index = i * 2;
                int high = ConvertBase16CharToInt32(s, index);
                int low = ConvertBase16CharToInt32(s, index + 1);

                bytes[i] = (byte)((high << 4) + (low));
            }

            return bytes;
        }

        /// <summary>
        /// Accepts digits and both cases of a to f; any other character throws ArgumentException.
        /// </summary>
        private int ConvertBase16CharToInt32(string s, int offset)
        {
            char c = s[offset];
            if (c >= '0' && c <= '9')
            {
                return c - '0';
            }
            if (c >= 'A' && c <= 'F')
            {
                return c - 'A' + 10;
            }
            if (c >= 'a' && c <= 'f')
            {
                return c - 'a' + 10;
            }

            throw new ArgumentException("invalid string to convert");
        }

        /// <summary>
        /// The product type comes from the first TypeDesignator element and is kept even in the
        /// fallback result; every other field comes from the zipped cfg and png.
        /// </summary>
        private TplProductSupportInfo ReadInfoFromFpl(XmlDocument xmlDoc, string tplDir)
        {
            XmlNodeList xmlTagsList = xmlDoc.GetElementsByTagName("TypeDesignator");
            string productType = xmlTagsList[0].InnerText;

            XmlNodeList fileList = xmlDoc.GetElementsByTagName("File");

            string zipName=null;
            string cfgName=null;
            string pngName=null;

            // The first zip entry wins, as it is the one the digest check covered; for the cfg and
            // png the last entry wins. An absent extension leaves its name null.
            foreach (XmlNode node in fileList)
            {
                string fileName = node.ChildNodes[0].InnerText;

                if (fileName.EndsWith("zip", StringComparison.OrdinalIgnoreCase))
                {
                    zipName = zipName ?? fileName;
                }
                else if (fileName.EndsWith("cfg", StringComparison.OrdinalIgnoreCase))
                {
                    cfgName = fileName;
                }
                else if (fileName.EndsWith("png", StringComparison.OrdinalIgnoreCase))
                {
                    pngName = fileName;
                }
            }

            try
            {
                //Unzip FPL file and read needed info to TplProductSupportInfo

                string[] zippedFileNames = new string[] { cfgName, pngName };
                // cfgName must come first and pngName second, because ReadProductInfo reads stream
                // 0 as XML and stream 1 as an image.
                return ReadProductInfo(productType, tplDir, zipName, zippedFileNames);
  
            }
            catch (Exception ex)
            {
                Tracer<TplProductSupportInfoProvider>.WriteError(ex);
            }

            // Fallback result: the supported flag is false, the product type is kept, and every
            // other field is at its empty or default value.
            return new TplProductSupportInfo(false,
                                             productType,
                                             string.Empty,
                                             DevicePlatform.Undefined,
                                             new TplProductImageInfo(),
                                             UserDataPreservationState.UserDataNotPreservedRefurbishNotRecommended,
																						 RecoveryCase.DoNotSupportBootRomFlash);
        }


        /// <summary>
        /// Extracts the requested entries into memory streams in the order of zippedfiles. It
        /// parses the first as XML for the market name (first MarketName element), platform,
        /// data-preservation state and recovery case, and decodes the second as a bitmap. Any
        /// exception is logged and turned into the same false-flagged info that ReadInfoFromFpl
        /// returns.
        /// </summary>
        private TplProductSupportInfo ReadProductInfo(string productType, string tplDir, string zipname, string[] zippedfiles)
        {
            
            XmlReader reader = null;
            Stream[] streamFiles = null;
            try
            {
                streamFiles = unzipHelper.ExtractFileToStream(Path.Combine(tplDir, zipname), zippedfiles);

                XmlReaderSettings settings = new XmlReaderSettings
                                                 {
                                                     ValidationType = ValidationType.None,
                                                     XmlResolver = null,
                                                     Schemas = { XmlResolver = null }
                                                 };
                reader = XmlReader.Create(streamFiles[0], settings);

                XmlDocument xmlDoc = new XmlDocument
                {
                    XmlResolver = null
                };

                xmlDoc.Load(reader);

                XmlNodeList marketNameList = xmlDoc.GetElementsByTagName("MarketName");
                string marketName = marketNameList[0].InnerText;
                DevicePlatform platform = ReadProductPlatform(xmlDoc);
                UserDataPreservationState udp = ReadProductUdp(xmlDoc);
                RecoveryCase recoveryCase = ReadProductRecoveryCase(xmlDoc); 
                // The bitmap is copied from one built on the memory stream, so it does not need
                // that stream, which is closed in finally.
                Bitmap pnginformation;
                using (var png = new Bitmap(streamFiles[1]))
                {
                    pnginformation = new Bitmap(png);
                }
                return new TplProductSupportInfo(true,
                                                productType,
                                                marketName,
                                                platform,
                                               new TplProductImageInfo(pnginformation),
                                                udp,
                                                recoveryCase);
            }
            catch (Exception exception)
            {
                Tracer<TplProductSupportInfoProvider>.WriteError(exception);
            }
            finally
            {
                // Runs on both the success and failure paths after the result is built, so nothing
                // kept in that result may still depend on the streams.
                if (streamFiles != null)
                {
                    CloseStreams(streamFiles);
                }
                if (reader != null)
                {
                    reader.Close();
                }
            }

            return new TplProductSupportInfo(false,
                                            productType,
                                            string.Empty,
                                            DevicePlatform.Undefined,
                                            new TplProductImageInfo(),
                                            UserDataPreservationState.UserDataNotPreservedRefurbishNotRecommended,
																	         RecoveryCase.DoNotSupportBootRomFlash);
        }
    }
}
