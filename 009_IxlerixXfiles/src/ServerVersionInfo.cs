/*
 * Holds a server's major and minor version bytes, fixed by the constructor since the setters are
 * private.
 */
namespace Ixlerix.Xfiles
{
  internal class ServerVersionInfo
  {
    public ServerVersionInfo(byte versionMajor, byte versionMinor)
    {
      VersionMajor = versionMajor;
      VersionMinor = versionMinor;
    }

    public byte VersionMajor { get; private set; }
    public byte VersionMinor { get; private set; }
  }
}
