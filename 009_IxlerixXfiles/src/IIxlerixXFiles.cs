using System;
using System.Collections.ObjectModel;

namespace Ixlerix.Xfiles
{
  /// <summary>
  /// Defines a contract for interaction with a directory of external files. External files are files manipulated via Xfiles functionality
  /// </summary>
  public interface IIxlerixXFiles : IInitializable, IReleasable
  {
    /// <summary>
    /// Reads the external file information, including size.
    /// </summary>
    /// <param name="directory">The directory</param>
    ReadOnlyCollection<XFile> ReadXFiles(String directory);

    /// <summary>
    /// Erases the XFiles.
    /// </summary>
    void EraseXFiles(); 
  }
}
