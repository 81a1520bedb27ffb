namespace Ixlerix.Xfiles
{
  /// <summary>
  /// Holds only documentation for the namespace and is never instantiated.
  /// </summary>
  internal class NamespaceDoc
  {
    /// <summary>
    /// This namespace embeds protocol and services for Xfile operations.
    /// Contains external API and helper classes.
    /// 
    /// Following protocols are supported:
    /// File, File2, FM and MC
    /// </summary>
  }
}
