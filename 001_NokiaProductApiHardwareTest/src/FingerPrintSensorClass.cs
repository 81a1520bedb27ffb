using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Nokia.ProductApi.HardwareTest;

[ComSourceInterfaces("Nokia.ProductApi.HardwareTest._IFingerPrintSensorEvents\0\0")]
[TypeLibType(TypeLibTypeFlags.FCanCreate)]
[Guid("A57EB3FF-EC7E-456D-9A58-9DD67C5EFD09")]
[ClassInterface(ClassInterfaceType.None)]
[ComImport]
public class FingerPrintSensorClass : IFingerPrintSensor, FingerPrintSensor, _IFingerPrintSensorEvents_Event
{
    /// <summary>
    /// The runtime forwards this call to the COM method with dispatch ID 1.
    /// </summary>
    [DispId(1)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Calibrate();
}
