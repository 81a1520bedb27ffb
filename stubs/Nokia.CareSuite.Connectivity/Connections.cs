// Stand-in for the connection objects of Nokia.CareSuite.Connectivity: one per phone a
// connectivity has found, described by the stand-in phone.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Stubs;

namespace Nokia.CareSuite.Connectivity
{
    public interface IConnection
    {
        string ConnectionId { get; }

        string ProductName { get; }

        string ProductType { get; }

        bool ProductConnected { get; }

        bool ProductIdentified { get; }
    }

    /// <summary>What the stand-ins know about the phone behind a connection.</summary>
    internal interface IPhoneLink
    {
        StubPhone Phone { get; }
    }

    public abstract class ConnectionInternal : IConnection, IPhoneLink
    {
        private readonly StubPhone phone;

        internal ConnectionInternal(StubPhone phone)
        {
            this.phone = phone;
        }

        public string ConnectionId
        {
            get { return phone.ConnectionId; }
        }

        public string ProductName
        {
            get { return phone["modelName"]; }
        }

        public string ProductType
        {
            get { return phone["typeDesignator"]; }
        }

        public string ProductId
        {
            get { return phone["productId"] ?? phone.UsbIds; }
        }

        public bool ProductConnected
        {
            get { return phone.IsAttached; }
        }

        public bool ProductIdentified
        {
            get { return phone.IsAttached && ProductType != null; }
        }

        StubPhone IPhoneLink.Phone
        {
            get { return phone; }
        }
    }

    /// <summary>A connection found by the NCCD connectivity (Papi phones).</summary>
    public sealed class NccdConnectionInternal : ConnectionInternal
    {
        internal NccdConnectionInternal(StubPhone phone) : base(phone)
        {
        }
    }

    /// <summary>A connection found by the Windows Phone 7 connectivity (Wezen phones).</summary>
    public sealed class Wp7ConnectionInternal : ConnectionInternal
    {
        internal Wp7ConnectionInternal(StubPhone phone) : base(phone)
        {
        }
    }

    /// <summary>A connection found by the Windows Phone 8 connectivity (Murzim phones).</summary>
    public sealed class Wp8ConnectionInternal : ConnectionInternal
    {
        internal Wp8ConnectionInternal(StubPhone phone) : base(phone)
        {
            FuseConnectionInternalList = new ReadOnlyCollection<FuseConnectionInternal>(
                new List<FuseConnectionInternal> { new FuseConnectionInternal(phone.ConnectionId) });
        }

        /// <summary>The stand-in phone is on the USB cable.</summary>
        public string MediaType
        {
            get { return "USB"; }
        }

        /// <summary>The Fuse connections the phone is reached through.</summary>
        public ReadOnlyCollection<FuseConnectionInternal> FuseConnectionInternalList { get; private set; }
    }

    public sealed class FuseConnectionInternal
    {
        internal FuseConnectionInternal(string connectionId)
        {
            ConnectionId = connectionId;
        }

        public string ConnectionId { get; private set; }
    }

    public class ConnectionEventArgs : EventArgs
    {
        public ConnectionEventArgs(IConnection connection)
        {
            Connection = connection;
        }

        public IConnection Connection { get; private set; }
    }
}
