namespace Nokia.ProductApi.HardwareTest {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Dispatch interface for PathfinderSpeaker Class
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("A453488F-9DE6-4C60-A3AC-5D1157E00118")]
    public class PathfinderSpeakerClass : IPathfinderSpeaker, PathfinderSpeaker {
        /// <summary>
        /// Set all default values
        /// </summary>
        /// <param name="eAction">See type definition for details</param>
        [DispId(0x60020000)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetState([In()] EnumPathfinderAction eAction);
        
        /// <summary>
        /// Set parameter and enable output immediately
        /// </summary>
        /// <param name="lMasterVolume">Master volume</param>
        /// <param name="lDuration">Signal duration in milliseconds</param>
        /// <param name="lFrequency">Signal frequency in Hz</param>
        /// <param name="lAmplitude">Signal amplitude</param>
        [DispId(0x60020001)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetParameters([In()] int lMasterVolume, [In()] int lDuration, [In()] int lFrequency, [In()] int lAmplitude);
    }
    
    /// <summary>
    /// Dispatch interface for PathfinderEarpiece Class
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("219F22F2-C56D-4B61-8D72-C837F1E6251B")]
    public class PathfinderEarpieceClass : IPathfinderEarpiece, PathfinderEarpiece {
        /// <summary>
        /// The earpiece uses the same DispIds and signatures as the speaker class, so the speaker's
        /// documentation applies here.
        /// </summary>
        [DispId(0x60020000)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetState([In()] EnumPathfinderAction eAction);
        
        /// <summary>
        /// As with the speaker, the duration is in milliseconds and the frequency in Hz, and output
        /// starts immediately.
        /// </summary>
        [DispId(0x60020001)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetParameters([In()] int lMasterVolume, [In()] int lDuration, [In()] int lFrequency, [In()] int lAmplitude);
    }
    
    /// <summary>
    /// Dispatch interface for PathfinderVibra Class
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("FC4FC1B3-FF2A-4A56-8EC0-CF0AC471794E")]
    public class PathfinderVibraClass : IPathfinderVibra, PathfinderVibra {
        /// <summary>
        /// The vibra keeps the same SetState DispId as the speaker and earpiece.
        /// </summary>
        [DispId(0x60020000)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetState([In()] EnumPathfinderAction eAction);
        
        /// <summary>
        /// Same DispId as the audio SetParameters, but a different argument list of intensity, mode
        /// and channel. Late-bound callers must pass three arguments here, not four.
        /// </summary>
        [DispId(0x60020001)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetParameters([In()] int lIntensity, [In()] int lMode, [In()] int lChannel);
    }
}
