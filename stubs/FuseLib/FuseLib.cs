// Stand-in for FuseLib, the COM interop library of the Fuse USB connectivity service: the loader,
// connection services, detection and DTL connections to the stand-in phone.
using System;
using System.Runtime.InteropServices;
using FuseULib;
using Nokia.CareSuite.Connectivity;
using Stubs;

namespace FuseLib
{
    [ComImport]
    [Guid("6C1B0E5A-5A1F-4C0B-9E36-0F5D0F2A7A01")]
    [CoClass(typeof(FuseLoaderClass))]
    public interface FuseLoader
    {
        IConnectionServices CreateConnectionServices();

        Detection CreateDetection();

        DtlConnection CreateDtlConnection();
    }

    public interface IFuseLoader
    {
        string FuseVersion { get; }
    }

    public class FuseLoaderClass : FuseLoader, IFuseLoader
    {
        public string FuseVersion
        {
            get { return FuseUserLibrary.Version; }
        }

        public IConnectionServices CreateConnectionServices()
        {
            return new PhoneConnectionServices();
        }

        public Detection CreateDetection()
        {
            return new PhoneDetection();
        }

        public DtlConnection CreateDtlConnection()
        {
            return new PhoneDtlConnection();
        }
    }

    public interface IConnectionServices
    {
        ConnectionIdentifiers ConnectionIdentifiers { get; }

        object GetConnectionIdentifier(string connectionId);
    }

    public interface ConnectionServices : IConnectionServices
    {
    }

    public interface ConnectionIdentifiers
    {
        int Count { get; }

        DtlConnectionIdentifier this[int index] { get; }
    }

    public interface DtlConnectionIdentifier
    {
        string FriendlyName { get; }
    }

    public interface Detection
    {
        ProductPresence ProductPresence { get; }
    }

    public interface ProductPresence
    {
        EnumDtlProductPresenceState ReadProductPresence(object connectionIdentifier);
    }

    public enum EnumDtlProductPresenceState
    {
        eDtlProductPresenceState_NotPresent,
        eDtlProductPresenceState_Available,
        edptPresenceBooted
    }

    public interface DtlConnection
    {
        void Attach(object connectionIdentifier);

        void ConnectToMedia();

        void DisconnectFromMedia();
    }

    public interface IDtlDcmInfo
    {
        DcmInfo GetCurrentDCMInfo();
    }

    public interface DcmInfo
    {
        object GetMediaDependentInformation();
    }

    /// <summary>The connection identifiers of the phone on the cable now (none, or the stand-in phone), read at each call.</summary>
    internal sealed class PhoneConnectionServices : ConnectionServices, ConnectionIdentifiers
    {
        private const int InvalidArgument = unchecked((int)0x80070057);

        public ConnectionIdentifiers ConnectionIdentifiers
        {
            get { return this; }
        }

        public int Count
        {
            get { return StubPhone.Current != null ? 1 : 0; }
        }

        /// <summary>Indexed from 1, as Fuse's collections are.</summary>
        public DtlConnectionIdentifier this[int index]
        {
            get
            {
                StubPhone phone = StubPhone.Current;
                if (index != 1 || phone == null)
                {
                    throw new ArgumentOutOfRangeException("index");
                }

                return new PhoneIdentifier(phone);
            }
        }

        public object GetConnectionIdentifier(string connectionId)
        {
            StubPhone phone = StubPhone.Current;
            if (phone == null || phone.ConnectionId != connectionId)
            {
                throw new COMException("No connection '" + connectionId + "'", InvalidArgument);
            }

            return new PhoneIdentifier(phone);
        }
    }

    internal sealed class PhoneIdentifier : DtlConnectionIdentifier
    {
        public PhoneIdentifier(StubPhone phone)
        {
            Phone = phone;
        }

        public StubPhone Phone { get; private set; }

        public string FriendlyName
        {
            get { return (Phone["modelName"] ?? Phone.Family) + " (" + Phone.ConnectionId + ")"; }
        }
    }

    /// <summary>
    /// A phone gone is not present; a dead Papi or Wezen phone, waiting in its flash mode, is
    /// available; a running phone (or a Murzim phone in UEFI) is booted.
    /// </summary>
    internal sealed class PhoneDetection : Detection, ProductPresence
    {
        public ProductPresence ProductPresence
        {
            get { return this; }
        }

        public EnumDtlProductPresenceState ReadProductPresence(object connectionIdentifier)
        {
            StubPhone phone = ((PhoneIdentifier)connectionIdentifier).Phone;
            if (!phone.IsAttached)
            {
                return EnumDtlProductPresenceState.eDtlProductPresenceState_NotPresent;
            }

            return phone.Dead && !phone.IsFamily("Murzim")
                ? EnumDtlProductPresenceState.eDtlProductPresenceState_Available
                : EnumDtlProductPresenceState.edptPresenceBooted;
        }
    }

    /// <summary>A DTL connection to the phone of an identifier; it reaches the phone while connected and attached.</summary>
    internal sealed class PhoneDtlConnection : DtlConnection, IDtlDcmInfo, DcmInfo, IPhoneLink
    {
        private const int NotReady = unchecked((int)0x80070015);

        private StubPhone phone;
        private bool connected;

        public StubPhone Phone
        {
            get { return connected && phone != null && phone.IsAttached ? phone : null; }
        }

        public void Attach(object connectionIdentifier)
        {
            phone = ((PhoneIdentifier)connectionIdentifier).Phone;
        }

        public void ConnectToMedia()
        {
            if (phone == null || !phone.IsAttached)
            {
                throw new COMException("The device is not ready", NotReady);
            }

            connected = true;
        }

        public void DisconnectFromMedia()
        {
            connected = false;
        }

        public DcmInfo GetCurrentDCMInfo()
        {
            return this;
        }

        /// <summary>The USB device path of the phone, e.g. USB\VID_0421&amp;PID_0106\USB1.</summary>
        public object GetMediaDependentInformation()
        {
            string[] ids = ((Phone != null ? Phone.UsbIds : null) ?? string.Empty).Split(' ');
            return ids.Length == 2 ? new[] { string.Format(@"USB\VID_{0}&PID_{1}\{2}", ids[0], ids[1], phone.ConnectionId) } : new string[0];
        }
    }
}
