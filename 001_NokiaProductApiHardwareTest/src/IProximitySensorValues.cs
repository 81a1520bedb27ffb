namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// First proximity sensor value set: adding and clearing values, with the DispIds
    /// IProximitySensorValues2 keeps for them. The files give no Guid for IProximitySensorValues, so
    /// this one is fresh.
    /// </summary>
    [ComImport, Guid("66E44112-6493-4717-AA4C-AE19BA72A43D"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IProximitySensorValues
    {
        [DispId(4)]
        void Add([In] EnumProximitySensorValue eValueType, [In] int lValue);
        [DispId(5)]
        void Clear();
    }
}
