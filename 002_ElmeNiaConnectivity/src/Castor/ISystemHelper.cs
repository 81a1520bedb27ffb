/*
 * Wraps system access behind one interface: registry value lookup, file existence and streams,
 * process start, and bringing a window forward.
 */
using System;
using System.IO;

namespace ElmeNia.Connectivity.Castor
{
    public interface ISystemHelper
    {
        string GetRegistryValue(string registryKey, string registryValue);

        bool FileExists(string filePath);
        Stream GetFileStream(string filePath, FileMode mode, FileAccess access, FileShare share);

        void StartProcess(string path);
        void BringToFront(IntPtr handle);
    }
}
