using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace ElmeNia.Connectivity.Castor
{
    /// <summary>
    /// The system information the engine asks for: registry values, files and processes.
    /// </summary>
    public class SystemHelperNativeMethods : ISystemHelper
    {
        /// <summary>
        /// Reads a value under HKEY_LOCAL_MACHINE, or under HKEY_CURRENT_USER when the machine has
        /// none; null when neither has it.
        /// </summary>
        public string GetRegistryValue(string registryKey, string registryValue)
        {
            foreach (RegistryKey hive in new[] { Registry.LocalMachine, Registry.CurrentUser })
            {
                using (RegistryKey key = hive.OpenSubKey(registryKey))
                {
                    object value = key != null ? key.GetValue(registryValue) : null;
                    if (value != null)
                    {
                        return value.ToString();
                    }
                }
            }

            return null;
        }

        public bool FileExists(string filePath)
        {
            return File.Exists(filePath);
        }

        public Stream GetFileStream(string filePath, FileMode mode, FileAccess access, FileShare share)
        {
            return File.Open(filePath, mode, access, share);
        }

        public void StartProcess(string path)
        {
            Process.Start(path);
        }

        public void BringToFront(IntPtr handle)
        {
            SetForegroundWindow(handle);
        }

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool SetForegroundWindow(IntPtr hWnd);
    }
}
