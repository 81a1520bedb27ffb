// Not a stand-in of its own: what the stand-ins of the Murzim and Wezen phone components
// (MurzimNcsd, the Murzim UEFI applications, WezenProductInformation, WezenMode) share. A
// component takes its family's connection, reaches the stand-in phone behind it from Initialize
// on, and is released for good; the two that read a phone's identity and battery (MurzimNcsd,
// WezenProductInformation) read them from the same elements of the stand-in phone.
using System;
using System.Globalization;
using Stubs;

namespace Nokia.CareSuite.Connectivity
{
    /// <summary>A phone component that reaches the phone of its connection until released.</summary>
    internal abstract class PhoneComponent
    {
        private readonly string name;
        private readonly string noPhone;
        private IPhoneLink link;

        /// <param name="connection">The family's connection the component talks through.</param>
        /// <param name="family">The phone family the connection must be of.</param>
        /// <param name="name">The component's interface, named when it is used after release.</param>
        /// <param name="noPhone">The error when the connection reaches no phone the component can use.</param>
        protected PhoneComponent(object connection, string family, string name, string noPhone)
        {
            link = connection as IPhoneLink;
            if (link == null)
            {
                throw new ArgumentException("Not a " + family + " connection", "connection");
            }

            this.name = name;
            this.noPhone = noPhone;
        }

        public void Initialize()
        {
            Phone();
        }

        public void Release()
        {
            link = null;
        }

        protected StubPhone Phone()
        {
            if (link == null)
            {
                throw new ObjectDisposedException(name);
            }

            StubPhone phone = link.Phone;
            if (phone == null || !CanUse(phone))
            {
                throw new InvalidOperationException(noPhone);
            }

            return phone;
        }

        /// <summary>Whether the component can work with the phone on its connection: any phone, unless it says otherwise.</summary>
        protected virtual bool CanUse(StubPhone phone)
        {
            return true;
        }
    }

    /// <summary>A phone component that reads the phone's identity and battery.</summary>
    internal abstract class IdentityComponent : PhoneComponent
    {
        protected IdentityComponent(object connection, string family, string name, string noPhone)
            : base(connection, family, name, noPhone)
        {
        }

        public string ReadProductCode()
        {
            return Phone().Required("productCode");
        }

        public string ReadModelName()
        {
            return Phone().Required("modelName");
        }

        public string ReadTypeDesignator()
        {
            return Phone().Required("typeDesignator");
        }

        public string ReadSwVersion()
        {
            return Phone().Required("softwareVersion");
        }

        public string ReadImei()
        {
            return Phone().Required("imei");
        }

        public int ReadBatteryLevel()
        {
            return int.Parse(Phone().Required("battery"), CultureInfo.InvariantCulture);
        }
    }
}
