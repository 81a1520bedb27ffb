namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of ProximitySensorValuesClass: it stands for the default interface
    /// IProximitySensorValues, the type the other interfaces hand the object back as. It takes the Guid
    /// of its default interface, IProximitySensorValues, which the files do not give (fresh, see
    /// there).
    /// </summary>
    [ComImport, Guid("66E44112-6493-4717-AA4C-AE19BA72A43D"), CoClass(typeof(ProximitySensorValuesClass))]
    public interface ProximitySensorValues : IProximitySensorValues
    {
    }
}
