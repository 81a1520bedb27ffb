/*
 * Binds a dual COM compass interface by its Guid so managed code can set the mode, read heading,
 * declination and raw axis data, and run a magnetometer self-test that reports nothing back.
 */
namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("03EED6F2-3C60-486D-B493-DF09A4250730")]
    public interface ICompass2
    {
        /// <summary>
        /// Keep this member order and these ids, since early-bound calls use vtable slots in
        /// declaration order and late-bound calls use the dispatch ids.
        /// </summary>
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
        [DispId(9)]
        void RunMagnetometerSelfTest();
    }
}
