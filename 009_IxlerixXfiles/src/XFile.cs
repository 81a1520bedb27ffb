/*
 * Describes an external file by its short and full name, with an internal descriptor and size.
 */
namespace Ixlerix.Xfiles
{
  public class XFile
  {
    /// <summary>
    /// Both names start empty, not null.
    /// </summary>
    public XFile()
    {
      Name = string.Empty;
      FullName = string.Empty;
    }

    public XFile(string fileName, string fullName)
    {
      Name = fileName;
      FullName = fullName;
    }

    public string FullName { get; internal set; }
    public string Name { get; internal set; }

    internal uint FileDescriptor { get; set; }
    internal uint FileSize { get; set; }
  }
}
