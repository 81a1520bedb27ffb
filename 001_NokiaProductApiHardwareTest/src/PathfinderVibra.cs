namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of PathfinderVibraClass: it stands for the default interface IPathfinderVibra,
    /// the type the other interfaces hand the object back as. It takes the Guid of its default
    /// interface, IPathfinderVibra, which the files do not give (fresh, see there).
    /// </summary>
    [ComImport, Guid("294456FB-CF19-42D9-94C5-9647B641C847"), CoClass(typeof(PathfinderVibraClass))]
    public interface PathfinderVibra : IPathfinderVibra
    {
    }
}
