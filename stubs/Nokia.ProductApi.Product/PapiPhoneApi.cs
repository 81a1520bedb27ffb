// Stand-in for the Product API's information, call control, framework, security and energy
// management interfaces (COM) as one object over the stand-in Papi phone. A phone that is not
// there fails like the real API (HRESULT 0x8400A810); a value the description lacks fails E_FAIL.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Linq;
using Nokia.ProductApi.CallControl;
using Nokia.ProductApi.EnergyManagement;
using Nokia.ProductApi.Framework;
using Nokia.ProductApi.ProductInformation;
using Nokia.ProductApi.Security;
using Stubs;

namespace Nokia.ProductApi.Product
{
    internal sealed class PapiPhoneApi :
        Nokia.ProductApi.ProductInformation.ProductInformation, IProductInfo15, IProductInfo9, ProductDetection,
        IProductDetectionInformation3, IProductDetectionControl3, ICallControl2, Sim, ITaFramework4, TaConfiguration,
        TaSecurity, SimLock, Nokia.ProductApi.EnergyManagement.EnergyManagement, IEnergyManagementCharging5
    {
        private const int DeviceNotFound = unchecked((int)0x8400A810);
        private const int Failure = unchecked((int)0x80004005);

        private readonly Func<StubPhone> phone;

        internal PapiPhoneApi(Func<StubPhone> phone)
        {
            this.phone = phone;
        }

        ProductInfo Nokia.ProductApi.ProductInformation.ProductInformation.ProductInfo
        {
            get { return this; }
        }

        ProductDetection Nokia.ProductApi.ProductInformation.ProductInformation.ProductDetection
        {
            get { return this; }
        }

        ProductDetectionInformation ProductDetection.ProductDetectionInformation
        {
            get { return this; }
        }

        string ProductDetectionInformation.Type
        {
            get { return Read("typeDesignator"); }
        }

        string ProductDetectionInformation.SwVersion
        {
            get { return Read("softwareVersion"); }
        }

        string IProductDetectionInformation3.HwId
        {
            get { return Read("hardwareId"); }
        }

        Sim ICallControl2.Sim
        {
            get { return this; }
        }

        TaConfiguration ITaFramework4.TaApiConfiguration
        {
            get { return this; }
        }

        SimLock TaSecurity.SimLock
        {
            get { return this; }
        }

        IEnergyManagementCharging Nokia.ProductApi.EnergyManagement.EnergyManagement.EnergyManagementCharging
        {
            get { return this; }
        }

        public string ReadProductionInfo(EnumInfoProduction info)
        {
            return Read(info == EnumInfoProduction.PIP_PROD_CODE ? "productCode" : "basicProductCode");
        }

        public string ReadSerialNumber(EnumInfoSerialNumber serialNumber)
        {
            return Read("imei");
        }

        public string ReadVersion2(EnumInfoVersion2 version)
        {
            return Read("enoSoftwareVersion");
        }

        public string ReadProductInfo(EnumInfoProduct info)
        {
            return Read("modelName");
        }

        /// <summary>The &lt;rofs id=".."&gt;version&lt;/rofs&gt; children of &lt;rofsVersions&gt;.</summary>
        public IEnumerable ReadRofsVersions()
        {
            List<XElement> rofs = Attached().ChildElements("rofsVersions");
            if (rofs == null)
            {
                throw new COMException("The product does not report rofsVersions", Failure);
            }

            return rofs.Select(e => new RofsVersion(int.Parse((string)e.Attribute("id"), CultureInfo.InvariantCulture), e.Value)).ToList();
        }

        public string ReadImsi()
        {
            return Read("imsi");
        }

        /// <summary>Answers a query on the Product API configuration of the attached product.</summary>
        public string GetString(string query)
        {
            var document = new XmlDocument();
            document.LoadXml(string.Format(
                CultureInfo.InvariantCulture,
                "<ProductApiConfiguration><ProductConfiguration><TypeDesignator>{0}</TypeDesignator><SecuritySolution>{1}</SecuritySolution></ProductConfiguration></ProductApiConfiguration>",
                System.Security.SecurityElement.Escape(Read("typeDesignator")),
                System.Security.SecurityElement.Escape(Read("securitySolution"))));
            XmlNode node = document.SelectSingleNode(query);
            if (node == null)
            {
                throw new COMException("No configuration entry for " + query, Failure);
            }

            return node.InnerText;
        }

        public int CheckRdCertification()
        {
            return ReadInt("rdCertification");
        }

        public EnumEnergyManagementChargerStatus GetChargerStatus()
        {
            return Attached().Flag("charging") ? EnumEnergyManagementChargerStatus.Charging : EnumEnergyManagementChargerStatus.NotCharging;
        }

        /// <summary>The battery as a bar of 100 steps, the level read from the phone.</summary>
        public BatteryBar GetBatteryBar()
        {
            return new BatteryBar(100, ReadInt("battery"));
        }

        private StubPhone Attached()
        {
            StubPhone current = phone();
            if (current == null)
            {
                throw new COMException("Device not found or not selected", DeviceNotFound);
            }

            return current;
        }

        private string Read(string name)
        {
            string value = Attached()[name];
            if (value == null)
            {
                throw new COMException("The product does not report " + name, Failure);
            }

            return value;
        }

        private int ReadInt(string name)
        {
            int value;
            if (!int.TryParse(Read(name), NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
            {
                throw new COMException("The product reports an invalid " + name, Failure);
            }

            return value;
        }
    }
}
