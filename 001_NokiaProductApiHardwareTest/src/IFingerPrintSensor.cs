/*
 * Declares a dual COM interface with a single member, Calibrate, which takes no arguments and
 * returns nothing.
 */
namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("2A5CC87D-7188-438E-832F-3AE785E2FE0E"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IFingerPrintSensor
    {
        [DispId(1)]
        void Calibrate();
    }
}
