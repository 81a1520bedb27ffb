namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of PathfinderSpeakerClass: it stands for the default interface
    /// IPathfinderSpeaker, the type the other interfaces hand the object back as. It takes the Guid of
    /// its default interface, IPathfinderSpeaker, which the files do not give (fresh, see there).
    /// </summary>
    [ComImport, Guid("21B16C28-9393-4804-8B1D-ED253C332022"), CoClass(typeof(PathfinderSpeakerClass))]
    public interface PathfinderSpeaker : IPathfinderSpeaker
    {
    }
}
