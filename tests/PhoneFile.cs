/*
 * Lets tests set and clear the phone that StubPhone reads. Attach writes the XML to a uniquely
 * named temp file, points STUB_PHONE at it and reloads. Detach clears the variable and reloads.
 */
using System;
using System.IO;
using Stubs;

namespace Tests
{
    /// <summary>Writes a phone description to a temporary file and attaches it through STUB_PHONE.</summary>
    internal static class PhoneFile
    {
        public static string Attach(string xml)
        {
            // A fresh Guid per call keeps the files written by different tests apart.
            string path = Path.Combine(Path.GetTempPath(), "stubphone-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(path, xml);
            Environment.SetEnvironmentVariable("STUB_PHONE", path);
            // Reload follows the variable change so that StubPhone picks up the new path before
            // the next Connection is made.
            StubPhone.Reload();
            return path;
        }

        public static void Detach()
        {
            Environment.SetEnvironmentVariable("STUB_PHONE", null);
            StubPhone.Reload();
        }
    }
}
