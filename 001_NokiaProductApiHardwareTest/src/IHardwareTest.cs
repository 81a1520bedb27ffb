namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// First interface of the hardware test root object. HardwareTestClass implements no member of it,
    /// so it declares none; the component getters start with IHardwareTest2. The files give no Guid for
    /// IHardwareTest, so this one is fresh.
    /// </summary>
    [ComImport, Guid("B2C82388-C7AD-4DC0-B050-5E513148909F"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IHardwareTest
    {
    }
}
