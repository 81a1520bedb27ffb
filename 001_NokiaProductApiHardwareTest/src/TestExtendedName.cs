namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Extended name of one self test, as ISelfTest4.ReadTestExtendedName returns it. No file reads a
    /// member of it and no class in the files implements it, so it declares none. The files give no
    /// Guid for TestExtendedName, so this one is fresh.
    /// </summary>
    [ComImport, Guid("51DC9E7B-CC5F-455E-A858-8CE534F20868"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface TestExtendedName
    {
    }
}
