// Stand-in for FuseULib, the user-mode Fuse library that loading Fuse brings into the process.
// The engine watches it load and compares its version with the one the Fuse loader reports.
namespace FuseULib
{
    public static class FuseUserLibrary
    {
        /// <summary>The version of this library, which is the version of the stand-in Fuse.</summary>
        public static string Version
        {
            get { return typeof(FuseUserLibrary).Assembly.GetName().Version.ToString(); }
        }
    }
}
