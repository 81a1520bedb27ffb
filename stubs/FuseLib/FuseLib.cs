// Stand-in for FuseLib, the COM interop library of the Fuse USB connectivity service: the loader,
// connection services, detection and DTL connections to the stand-in phone.
using System;
using System.Runtime.InteropServices;
using FuseULib;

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
            throw new NotImplementedException("Fuse connection services come with recovery.");
        }

        public Detection CreateDetection()
        {
            throw new NotImplementedException("Fuse detection comes with recovery.");
        }

        public DtlConnection CreateDtlConnection()
        {
            throw new NotImplementedException("Fuse DTL connections come with recovery.");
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
}
