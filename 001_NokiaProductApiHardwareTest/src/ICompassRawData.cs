/*
 * Declares a read-only dual COM interface exposing three integer axis readings, X, Y and Z, which
 * the compass raw-data reads return.
 */
namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("785B8FB8-E5BC-4682-A888-0DF5DA32844D")]
    public interface ICompassRawData
    {
        [DispId(1)]
        int XAxis { [DispId(1)] get; }
        [DispId(2)]
        int YAxis { [DispId(2)] get; }
        [DispId(3)]
        int ZAxis { [DispId(3)] get; }
    }
}
