// Stand-in for Nokia.ProductApi.Product, the Product API's product object (COM): the entry point
// to a Papi phone's information, call control, framework, security, energy management and
// communication interfaces.
using System;

namespace Nokia.ProductApi.Product
{
    public interface IProduct
    {
        Nokia.ProductApi.ProductInformation.ProductInformation ProductInformation { get; }

        Nokia.ProductApi.CallControl.ICallControl CallControl { get; }

        Nokia.ProductApi.Framework.TaFramework TaFramework { get; }

        Nokia.ProductApi.Security.TaSecurity TaSecurity { get; }

        Nokia.ProductApi.EnergyManagement.EnergyManagement EnergyManagement { get; }

        Nokia.ProductApi.Communication.Communication Communication { get; }
    }

    public interface IProduct7 : IProduct
    {
        void ApplyProperties(string productType);

        void Setup(object deviceContext);
    }

    /// <summary>The product object of the stand-in Papi phone.</summary>
    internal sealed class PapiProductObject : IProduct7
    {
        private readonly PapiPhoneApi api;

        internal PapiProductObject(Func<Stubs.StubPhone> phone)
        {
            api = new PapiPhoneApi(phone);
        }

        public Nokia.ProductApi.ProductInformation.ProductInformation ProductInformation
        {
            get { return api; }
        }

        public Nokia.ProductApi.CallControl.ICallControl CallControl
        {
            get { return api; }
        }

        public Nokia.ProductApi.Framework.TaFramework TaFramework
        {
            get { return api; }
        }

        public Nokia.ProductApi.Security.TaSecurity TaSecurity
        {
            get { return api; }
        }

        public Nokia.ProductApi.EnergyManagement.EnergyManagement EnergyManagement
        {
            get { return api; }
        }

        public Nokia.ProductApi.Communication.Communication Communication
        {
            get { throw new NotImplementedException("The Product API communication interface comes with recovery."); }
        }

        public void ApplyProperties(string productType)
        {
            throw new NotImplementedException("Applying product properties comes with flashing.");
        }

        public void Setup(object deviceContext)
        {
            throw new NotImplementedException("Product setup comes with flashing.");
        }
    }
}
