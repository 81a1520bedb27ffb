/*
 * Declares the same compass members and dispatch ids as ICompass2 under a different Guid, except
 * that the magnetometer self-test returns a status value instead of void.
 */
namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("ED7381D7-C459-4E7B-A2EF-8329530282E2")]
    public interface ICompass3
    {
        [DispId(1)]
        void SetMode([In] EnumCompassMode eMode);
        [DispId(2)]
        double ReadHeading();
        [DispId(3)]
        void SetContinuousHeadingUpdate([In] bool bUpdate);
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICompassRawData ReadRawData();
        [DispId(5)]
        int ReadDeclination();
        [DispId(6)]
        void WriteDeclination([In] int lDeclination);
        [DispId(7)]
        CompassCalibration CompassCalibration { [DispId(7)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICompassRawData ReadMagnetometerRawData();
        /// <summary>
        /// This is the only signature that differs from ICompass2, so callers that need the
        /// self-test outcome must obtain this interface rather than ICompass2.
        /// </summary>
        [DispId(9)]
        EnumMagnetometerSelfTestStatus RunMagnetometerSelfTest();
    }
}
