namespace Nokia.ProductApi.HardwareTest
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of PathfinderEarpieceClass: it stands for the default interface
    /// IPathfinderEarpiece, the type the other interfaces hand the object back as. It takes the Guid of
    /// its default interface, IPathfinderEarpiece, which the files do not give (fresh, see there).
    /// </summary>
    [ComImport, Guid("11C9DB32-A662-4165-8F9C-D447E552E906"), CoClass(typeof(PathfinderEarpieceClass))]
    public interface PathfinderEarpiece : IPathfinderEarpiece
    {
    }
}
