/*
 * Declares managed COM wrapper classes for an FM radio receiver and an FM transmitter, so .NET
 * code can create the native objects and drive them through their COM interfaces. Neither class
 * has a body of its own. Every method is extern with InternalCall, so the runtime forwards each
 * call to the underlying COM object, and a failing HRESULT reaches the caller as an exception
 * rather than a return code. Each class implements several numbered versions of its interface, and
 * most earlier members are declared again under each later version as explicit implementations, so
 * the same object answers whichever version a caller holds.
 */
namespace Nokia.ProductApi.HardwareTest
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this Guid makes `new FmRadioClass()` create the COM object registered under
    /// that CLSID instead of a managed instance. FCanCreate marks the coclass as creatable.
    /// ClassInterfaceType.None means no extra class interface is generated, so callers reach the
    /// object only through the listed interfaces. The ComSourceInterfaces string is a
    /// null-separated list closed by a double null; it names _IFmRadioEvents as the outgoing
    /// interface that handlers added through _IFmRadioEvents_Event are hooked to.
    /// </summary>
    [ComSourceInterfaces("Nokia.ProductApi.HardwareTest._IFmRadioEvents\0\0"), 
     ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("C63F67DE-18D1-4DC5-A1CF-A5B048CE15A6"), 
     ComImport]
    public class FmRadioClass : IFmRadio, FmRadio, _IFmRadioEvents_Event, IFmRadio2, IFmRadio3, IFmRadio4
    {
        /// <summary>
        /// DispId fixes the identifier that late-bound IDispatch callers use to find this member,
        /// so it must not be renumbered when declarations are reordered. Start takes the frequency
        /// and the operation mode in one call, so the receiver is tuned as part of being started.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)]
        public virtual extern void Start([In] int lFrequency, [In] EnumFmRadioOperationMode eOperationMode);
        /// <summary>
        /// Unlike most members around it, this one carries no DispId. It reappears among the
        /// explicit implementations only under IFmRadio4, further down.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetAntenna([In] EnumFmRadioAntenna eAntenna);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743809)]
        public virtual extern void Stop();
        /// <summary>
        /// Uses the same int frequency representation as Start. No range check happens on the
        /// managed side, so any validation of the value is left to the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)]
        public virtual extern void WriteFrequency([In] int lFrequency);
        /// <summary>
        /// The int result is the COM method's output value. The runtime consumes the HRESULT, so a
        /// failed read throws and never returns a status code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)]
        public virtual extern int ReadRssiLevel();
        /// <summary>
        /// WriteAudioMode and ReadAudioMode form a pair. Enums cross the boundary as their
        /// underlying integer, so a mode returned that has no named member in EnumFmRadioAudioMode
        /// still arrives as an unnamed enum value rather than an error.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
        public virtual extern void WriteAudioMode([In] EnumFmRadioAudioMode eMode);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743813)]
        public virtual extern EnumFmRadioAudioMode ReadAudioMode();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
        public virtual extern void Mute([In] EnumFmRadioMutings eMute);
        /// <summary>
        /// This member has no DispId, and none of the explicit IFmRadio2, IFmRadio3 or IFmRadio4
        /// blocks in this class declares it again.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetApeAudioVolumeLevel([In] int lLevel);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743815)]
        public virtual extern void SetRange([In] EnumFmRadioRanges eRange);
        /// <summary>
        /// Returns a plain int, not an EnumFmRadioRanges value, so any conversion to the enum that
        /// SetRange expects is left to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)]
        public virtual extern int GetRanges();
        /// <summary>
        /// Explicit implementations for IFmRadio2. A call made through an IFmRadio2 reference binds
        /// to these declarations, not to the public virtual members above, and the runtime
        /// dispatches it through that interface on the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IFmRadio2.Start([In] int lFrequency, [In] EnumFmRadioOperationMode eOperationMode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IFmRadio2.Stop();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IFmRadio2.WriteFrequency([In] int lFrequency);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IFmRadio2.ReadRssiLevel();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IFmRadio2.WriteAudioMode([In] EnumFmRadioAudioMode eMode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern EnumFmRadioAudioMode IFmRadio2.ReadAudioMode();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IFmRadio2.Mute([In] EnumFmRadioMutings eMute);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IFmRadio2.SetRange([In] EnumFmRadioRanges eRange);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IFmRadio2.GetRanges();
        /// <summary>
        /// This member takes one range value and returns an int. It is public here and is declared
        /// again explicitly under IFmRadio3 and IFmRadio4, but not under IFmRadio2.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetRangeFrequencyStep([In] EnumFmRadioRanges eRange);
        /// <summary>
        /// The IFmRadio3 block repeats the IFmRadio2 members and adds GetRangeFrequencyStep.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IFmRadio3.Start([In] int lFrequency, [In] EnumFmRadioOperationMode eOperationMode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IFmRadio3.Stop();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IFmRadio3.WriteFrequency([In] int lFrequency);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IFmRadio3.ReadRssiLevel();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IFmRadio3.WriteAudioMode([In] EnumFmRadioAudioMode eMode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern EnumFmRadioAudioMode IFmRadio3.ReadAudioMode();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IFmRadio3.Mute([In] EnumFmRadioMutings eMute);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IFmRadio3.SetRange([In] EnumFmRadioRanges eRange);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IFmRadio3.GetRanges();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IFmRadio3.GetRangeFrequencyStep([In] EnumFmRadioRanges eRange);
        /// <summary>
        /// The IFmRadio4 block repeats the IFmRadio3 members and ends with SetAntenna.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IFmRadio4.Start([In] int lFrequency, [In] EnumFmRadioOperationMode eOperationMode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IFmRadio4.Stop();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IFmRadio4.WriteFrequency([In] int lFrequency);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IFmRadio4.ReadRssiLevel();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IFmRadio4.WriteAudioMode([In] EnumFmRadioAudioMode eMode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern EnumFmRadioAudioMode IFmRadio4.ReadAudioMode();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IFmRadio4.Mute([In] EnumFmRadioMutings eMute);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IFmRadio4.SetRange([In] EnumFmRadioRanges eRange);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IFmRadio4.GetRanges();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IFmRadio4.GetRangeFrequencyStep([In] EnumFmRadioRanges eRange);
        /// <summary>
        /// SetAntenna appears among the explicit implementations only for IFmRadio4.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IFmRadio4.SetAntenna([In] EnumFmRadioAntenna eAntenna);
    }

    /// <summary>
    /// This class uses the same creation and event wiring as FmRadioClass, with its own CLSID and
    /// _IFmTransmitterEvents as the outgoing interface. Splitting the attributes across several
    /// brackets has no effect, because attribute order carries no meaning.
    /// </summary>
    [ComSourceInterfaces("Nokia.ProductApi.HardwareTest._IFmTransmitterEvents\0\0"), Guid("CB482206-A5E8-4BEC-AFFB-B8D4B7A79FD4")]
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class FmTransmitterClass : IFmTransmitter, FmTransmitter, _IFmTransmitterEvents_Event, IFmTransmitter2, IFmTransmitter3
    {
        /// <summary>
        /// Takes an int frequency, the same kind of value that SetFrequency takes later. No managed
        /// check is made before the call reaches the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)]
        public virtual extern void Activate([In] int lFrequency);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743809)]
        public virtual extern void Deactivate();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)]
        public virtual extern void SetPowerLevel([In] int lPowerLevel);
        /// <summary>
        /// Unlike SetPowerLevel above, WritePowerLevel also takes a standardization-body enum. Both
        /// pass the level as an int without a managed range check.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)]
        public virtual extern void WritePowerLevel([In] int lPowerLevel, [In] EnumFmTransmitterStandardizationBody eStdBody);
        /// <summary>
        /// Through this public member the result is typed FmTransmitterPowerSettings. Through
        /// IFmTransmitter2 or IFmTransmitter3 the same call is typed IFmTransmitterPowerSettings2,
        /// so the static type a caller gets depends on the interface it calls through.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
        public virtual extern FmTransmitterPowerSettings ReadPowerLevelSettings();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743813)]
        public virtual extern void RunAudioConnectedTest([In] EnumFmTransmitterAudioTest eAudioTest, [In] int lThreshold);
        /// <summary>
        /// All four parameters are int, so passing them in the wrong order still compiles. The
        /// order is volume, duration, silence, frequency. StopAudioTone below is the matching stop
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
        public virtual extern void StartAudioTone([In] int lVolume, [In] int lDuration, [In] int lSilence, [In] int lFrequency);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743815)]
        public virtual extern void StopAudioTone();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)]
        public virtual extern void SetAudioMode([In] EnumFmTransmitterAudioMode eAudioMode);
        /// <summary>
        /// The volume and the mute setting travel together in one call, so changing one means
        /// supplying the other as well.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743817)]
        public virtual extern void SetVolumeLevel([In] int lVolume, [In] EnumFmTransmitterMuteSetting eMuteSetting);
        /// <summary>
        /// The public member and IFmTransmitter2 both return FmTransmitterStatus, while
        /// IFmTransmitter3 returns IFmTransmitterStatus2.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743818)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FmTransmitterStatus GetStatus();
        /// <summary>
        /// Accepts an IFmTransmitterPsNames, the same type that CreatePsNames below returns. The
        /// object is passed as a COM interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743819)]
        public virtual extern void SetPsNames([In, MarshalAs(UnmanagedType.Interface)] IFmTransmitterPsNames pPsNames);
        /// <summary>
        /// Returns a managed int[] built from the COM result. Nothing on the managed side checks
        /// its length against the lFreeFrequencies argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743820)]
        public virtual extern int[] ScanFreeChannels([In] int lFreeFrequencies, [In] bool bAutoJump);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743821)]
        public virtual extern void SetFrequency([In] int lFrequency);
        /// <summary>
        /// The text is marshalled as a BSTR alongside an int template service number.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743822)]
        public virtual extern void SetRadioText([In] int lTemplateServiceNumber, [In, MarshalAs(UnmanagedType.BStr)] string bstrRadioText);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743823)]
        public virtual extern IFmTransmitterPsNames CreatePsNames();
        /// <summary>
        /// StartAudioDspToneGenerationTest and StopAudioDspToneGenerationTest, the next member,
        /// form a start/stop pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743824)]
        public virtual extern void StartAudioDspToneGenerationTest([In] EnumFmTransmitterDspDeviation eDeviation, [In] int lFrequency);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743825)]
        public virtual extern void StopAudioDspToneGenerationTest();
        /// <summary>
        /// The two bool flags and the country code are passed straight through to the COM object,
        /// with no managed validation.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743826)]
        public virtual extern void RunRegionChangeTest([In] bool bConnected, [In] bool bOffLine, [In] int lMobileCountryCode);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743827)]
        public virtual extern int RunAntennaTuneTest();
        /// <summary>
        /// Explicit implementations for IFmTransmitter2. They mirror the public members, except
        /// that ReadPowerLevelSettings returns the newer IFmTransmitterPowerSettings2 type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IFmTransmitter2.Activate([In] int lFrequency);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IFmTransmitter2.Deactivate();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IFmTransmitter2.SetPowerLevel([In] int lPowerLevel);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IFmTransmitter2.WritePowerLevel([In] int lPowerLevel, [In] EnumFmTransmitterStandardizationBody eStdBody);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern IFmTransmitterPowerSettings2 IFmTransmitter2.ReadPowerLevelSettings();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IFmTransmitter2.RunAudioConnectedTest([In] EnumFmTransmitterAudioTest eAudioTest, [In] int lThreshold);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IFmTransmitter2.StartAudioTone([In] int lVolume, [In] int lDuration, [In] int lSilence, [In] int lFrequency);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IFmTransmitter2.StopAudioTone();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IFmTransmitter2.SetAudioMode([In] EnumFmTransmitterAudioMode eAudioMode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IFmTransmitter2.SetVolumeLevel([In] int lVolume, [In] EnumFmTransmitterMuteSetting eMuteSetting);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern FmTransmitterStatus IFmTransmitter2.GetStatus();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IFmTransmitter2.SetPsNames([In, MarshalAs(UnmanagedType.Interface)] IFmTransmitterPsNames pPsNames);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int[] IFmTransmitter2.ScanFreeChannels([In] int lFreeFrequencies, [In] bool bAutoJump);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IFmTransmitter2.SetFrequency([In] int lFrequency);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IFmTransmitter2.SetRadioText([In] int lTemplateServiceNumber, [In, MarshalAs(UnmanagedType.BStr)] string bstrRadioText);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern IFmTransmitterPsNames IFmTransmitter2.CreatePsNames();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IFmTransmitter2.StartAudioDspToneGenerationTest([In] EnumFmTransmitterDspDeviation eDeviation, [In] int lFrequency);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IFmTransmitter2.StopAudioDspToneGenerationTest();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IFmTransmitter2.RunRegionChangeTest([In] bool bConnected, [In] bool bOffLine, [In] int lMobileCountryCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IFmTransmitter2.RunAntennaTuneTest();
        /// <summary>
        /// RunRdsTest is declared public here. Its only explicit counterpart is in the
        /// IFmTransmitter3 block, not in the IFmTransmitter2 block.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FmTransmitterRdsInfos RunRdsTest([In] int lTime, [In] int lThreshold);
        /// <summary>
        /// The IFmTransmitter3 block repeats the IFmTransmitter2 members, moves GetStatus to
        /// IFmTransmitterStatus2, and adds RunRdsTest.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IFmTransmitter3.Activate([In] int lFrequency);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IFmTransmitter3.Deactivate();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IFmTransmitter3.SetPowerLevel([In] int lPowerLevel);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IFmTransmitter3.WritePowerLevel([In] int lPowerLevel, [In] EnumFmTransmitterStandardizationBody eStdBody);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern IFmTransmitterPowerSettings2 IFmTransmitter3.ReadPowerLevelSettings();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IFmTransmitter3.RunAudioConnectedTest([In] EnumFmTransmitterAudioTest eAudioTest, [In] int lThreshold);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IFmTransmitter3.StartAudioTone([In] int lVolume, [In] int lDuration, [In] int lSilence, [In] int lFrequency);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IFmTransmitter3.StopAudioTone();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IFmTransmitter3.SetAudioMode([In] EnumFmTransmitterAudioMode eAudioMode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IFmTransmitter3.SetVolumeLevel([In] int lVolume, [In] EnumFmTransmitterMuteSetting eMuteSetting);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern IFmTransmitterStatus2 IFmTransmitter3.GetStatus();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IFmTransmitter3.SetPsNames([In, MarshalAs(UnmanagedType.Interface)] IFmTransmitterPsNames pPsNames);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int[] IFmTransmitter3.ScanFreeChannels([In] int lFreeFrequencies, [In] bool bAutoJump);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IFmTransmitter3.SetFrequency([In] int lFrequency);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IFmTransmitter3.SetRadioText([In] int lTemplateServiceNumber, [In, MarshalAs(UnmanagedType.BStr)] string bstrRadioText);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern IFmTransmitterPsNames IFmTransmitter3.CreatePsNames();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IFmTransmitter3.StartAudioDspToneGenerationTest([In] EnumFmTransmitterDspDeviation eDeviation, [In] int lFrequency);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IFmTransmitter3.StopAudioDspToneGenerationTest();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IFmTransmitter3.RunRegionChangeTest([In] bool bConnected, [In] bool bOffLine, [In] int lMobileCountryCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IFmTransmitter3.RunAntennaTuneTest();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern FmTransmitterRdsInfos IFmTransmitter3.RunRdsTest([In] int lTime, [In] int lThreshold);
        /// <summary>
        /// ReadHwInfo and SetChirp close the class as public virtual members. None of the explicit
        /// IFmTransmitter2 or IFmTransmitter3 blocks in this class declares either one again.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FmTransmitterChipHwInfo ReadHwInfo();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetChirp([In] bool bEnable);
    }
}
