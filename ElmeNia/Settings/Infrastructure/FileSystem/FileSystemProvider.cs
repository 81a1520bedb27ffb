using System.IO;

namespace ElmeNia.Infrastructure.FileSystem
{
    /// <summary>
    /// File system access behind one object, so callers can be given another in tests.
    /// </summary>
    public class FileSystemProvider
    {
        public virtual Stream GetFileStream(string path, FileMode mode, FileAccess access, FileShare share)
        {
            return File.Open(path, mode, access, share);
        }

        public virtual byte[] ReadAllBytes(string path)
        {
            return File.ReadAllBytes(path);
        }

        public virtual string GetDirectoryName(string path)
        {
            return Path.GetDirectoryName(path);
        }

        public virtual string Combine(string path1, string path2)
        {
            return Path.Combine(path1, path2);
        }
    }
}
