/*
 * Carries the identification and software details read from a connected product. All of them are
 * set once in the constructor and can only be read afterwards.
 */
using System.Collections.Generic;

namespace ElmeNia.Connectivity.Castor
{
    public class ProductInfo
    {
        /// <summary>
        /// Stores the arguments as given. Adapters that cannot read a field pass empty strings, or
        /// null for rofsVersions.
        /// </summary>
        public ProductInfo(string productCode, string name, string type, string imei, string softwareVersion, string basicProductCode, string hardwareId, string imsi, int certificationInfo, string enoSoftwareVersion, Dictionary<int, string> rofsVersions)
        {
            ProductCode = productCode;
            Name = name;
            Type = type;
            Imei = imei;
            SwVersion = softwareVersion;
            BasicProductCode = basicProductCode;
            HardwareId = hardwareId;
            Imsi = imsi;
            RdCertificationInfo = certificationInfo;
            EnoSoftwareVersion = enoSoftwareVersion;
            RofsVersions = rofsVersions;
        }

        public string ProductCode { get; private set; }
        public string Name { get; private set; }
        public string Type { get; private set; }
        public string Imei { get; private set; }
        public string SwVersion { get; private set; }
        public string BasicProductCode { get; private set; }
        public string HardwareId { get; private set; }
        public string Imsi { get; private set; }
        public int RdCertificationInfo { get; private set; }
        public string EnoSoftwareVersion { get; private set; }
        /// <summary>
        /// May be null. The dictionary is held by reference, so any later change the caller makes
        /// to it shows through here.
        /// </summary>
        public Dictionary<int, string> RofsVersions { get; private set; }
    }
}
