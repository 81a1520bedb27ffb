// Stand-in for Nokia.CareSuite.ProductAdaptation: the Papi, Wezen and Murzim (NCSD, UEFI) product
// adaptations. Each is ready once initialized and reports a product connected while its product
// connection reaches the selected stand-in phone.
using Nokia.CareSuite.Connectivity;
using Nokia.CareSuite.DataPackages;
using Nokia.Murzim.Connectivity;
using Nokia.Wezen.Connectivity;
using Stubs;

namespace Nokia.CareSuite.ProductAdaptation
{
    public class AdapterState
    {
        internal AdapterState(bool isReady, bool isProductConnected)
        {
            IsReady = isReady;
            IsProductConnected = isProductConnected;
        }

        public bool IsReady { get; private set; }

        public bool IsProductConnected { get; private set; }
    }

    public sealed class WezenState : AdapterState
    {
        internal WezenState(bool isReady, bool isProductConnected) : base(isReady, isProductConnected)
        {
        }
    }

    public abstract class ProductAdapter
    {
        private readonly ProductConnection connection;
        private bool initialized;

        internal ProductAdapter(ProductConnection connection, DataPackage dataPackage)
        {
            this.connection = connection;
        }

        /// <summary>Ready to talk to the product: initialized, with the product reachable.</summary>
        public bool IsReady { get; private set; }

        internal ProductConnection Connection
        {
            get { return connection; }
        }

        internal bool Initialized
        {
            get { return initialized; }
        }

        internal StubPhone Phone
        {
            get { return ((IPhoneLink)connection).Phone; }
        }

        public void UpdateState()
        {
            IsReady = initialized && Phone != null;
        }

        internal void MarkInitialized()
        {
            initialized = true;
            UpdateState();
        }
    }

    public interface IPapi
    {
        AdapterState GetState();

        Nokia.ProductApi.Product.IProduct GetProduct();
    }

    public sealed class Papi : ProductAdapter, IPapi
    {
        private readonly Nokia.ProductApi.Product.IProduct product;

        public Papi(PapiConnection papiConnection, DataPackage dataPackage) : base(papiConnection, dataPackage)
        {
            product = new Nokia.ProductApi.Product.PapiProductObject(() => Phone);
        }

        /// <summary>Initializes the Product API from its folder; the stand-in needs none.</summary>
        public void Initialize(string papiPath)
        {
            MarkInitialized();
        }

        public AdapterState GetState()
        {
            StubPhone phone = Phone;
            return new AdapterState(Initialized && phone != null, phone != null);
        }

        public Nokia.ProductApi.Product.IProduct GetProduct()
        {
            return product;
        }
    }

    public interface IWezen
    {
        WezenState GetState();

        IWezenConnection GetConnection();
    }

    public sealed class Wezen : ProductAdapter, IWezen
    {
        public Wezen(WezenConnection wezenConnection, DataPackage dataPackage) : base(wezenConnection, dataPackage)
        {
        }

        public void Initialize()
        {
            MarkInitialized();
        }

        public WezenState GetState()
        {
            StubPhone phone = Phone;
            return new WezenState(Initialized && phone != null, phone != null);
        }

        public IWezenConnection GetConnection()
        {
            return (WezenConnection)Connection;
        }
    }

    public interface IMurzimNcsd
    {
        string ConnectionId { get; }

        bool IsReady { get; }

        AdapterState GetState();

        IMurzimConnection GetConnection();

        void UpdateState();
    }

    public interface IMurzimUefi
    {
        bool IsReady { get; }

        IMurzimConnection GetConnection();

        void UpdateState();
    }

    public abstract class MurzimAdapter : ProductAdapter
    {
        internal MurzimAdapter(MurzimConnectionBase connection, DataPackage dataPackage) : base(connection, dataPackage)
        {
        }

        public string ConnectionId
        {
            get { return Connection.ConnectionId; }
        }

        public void Initialize()
        {
            MarkInitialized();
        }

        public AdapterState GetState()
        {
            StubPhone phone = Phone;
            return new AdapterState(Initialized && phone != null, phone != null);
        }

        public IMurzimConnection GetConnection()
        {
            return (MurzimConnectionBase)Connection;
        }
    }

    /// <summary>The Murzim phone in its normal (NCSD) mode.</summary>
    public sealed class MurzimNcsd : MurzimAdapter, IMurzimNcsd
    {
        public MurzimNcsd(MurzimNcsdConnection murzimNcsdConnection, DataPackage dataPackage) : base(murzimNcsdConnection, dataPackage)
        {
        }
    }

    /// <summary>The Murzim phone booted into UEFI.</summary>
    public sealed class MurzimUefi : MurzimAdapter, IMurzimUefi
    {
        public MurzimUefi(MurzimUefiConnection murzimUefiConnection, DataPackage dataPackage) : base(murzimUefiConnection, dataPackage)
        {
        }
    }
}
