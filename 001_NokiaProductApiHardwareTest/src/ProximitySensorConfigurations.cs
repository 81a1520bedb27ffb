namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of ProximitySensorConfigurationsClass: it stands for the default interface
    /// IProximitySensorConfigurations, the type the other interfaces hand the object back as. It takes
    /// the Guid of its default interface, IProximitySensorConfigurations.
    /// </summary>
    [ComImport, Guid("BC05C84E-9694-49D8-86AA-5B550F84CA8B"), CoClass(typeof(ProximitySensorConfigurationsClass))]
    public interface ProximitySensorConfigurations : IProximitySensorConfigurations
    {
    }
}
