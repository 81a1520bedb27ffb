// Typed members of the stand-in phone for flashing and recovery (part 002's stand-ins): the dead
// (flash) mode, programming with the images of a package, the USB ids the phone shows in each
// mode, and re-enumeration on the USB bus when the phone restarts into another mode.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Stubs
{
    public partial class StubPhone
    {
        private const string UsbVendor = "0421";

        /// <summary>The stand-in's USB product ids: Papi running / dead, Murzim by boot mode.</summary>
        private static readonly Dictionary<string, string> UsbProducts = new Dictionary<string, string>
        {
            { "papi", "0106" }, { "papi-dead", "0105" }, { "ncsd", "0661" }, { "label", "0662" }, { "uefi", "0663" }
        };

        /// <summary>Raised when the phone restarts into another mode: it leaves the bus and comes back.</summary>
        internal static event EventHandler Reenumerated;

        /// <summary>The phone's software is broken: it waits in its flash mode until it is programmed.</summary>
        public bool Dead
        {
            get { return Flag("dead"); }
        }

        /// <summary>"VID PID" of the phone's USB device now (Papi and Murzim phones), else null.</summary>
        internal string UsbIds
        {
            get
            {
                string key = IsFamily("Papi") ? (Dead ? "papi-dead" : "papi") : IsFamily("Murzim") ? MurzimMode : null;
                return key != null && UsbProducts.ContainsKey(key) ? UsbVendor + " " + UsbProducts[key] : null;
            }
        }

        /// <summary>The Murzim boot mode ("ncsd", "label", "uefi") a USB id "VID_xxxx&amp;PID_xxxx" stands for; null if none.</summary>
        internal static string MurzimModeOfUsbIds(string vidAndPid)
        {
            return new[] { "ncsd", "label", "uefi" }.FirstOrDefault(
                mode => string.Equals(vidAndPid, "VID_" + UsbVendor + "&PID_" + UsbProducts[mode], StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The phone restarts: Fuse reports it removed and added again.</summary>
        internal void Reenumerate()
        {
            Reenumerated?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Reads the images (all are opened first, so a missing one fails before anything is
        /// written), reporting 0..100 by bytes read. Returns the bytes read.
        /// </summary>
        internal long WriteImages(IList<string> images, Action<int> progress)
        {
            var streams = new List<FileStream>();
            try
            {
                foreach (string image in images)
                {
                    streams.Add(File.OpenRead(image));
                }

                long total = streams.Sum(s => s.Length);
                long done = 0;
                int reported = 0;
                var buffer = new byte[64 * 1024];
                progress(0);
                foreach (FileStream stream in streams)
                {
                    int read;
                    while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        done += read;
                        int percent = (int)(done * 100 / total);
                        if (percent > reported && percent < 100)
                        {
                            reported = percent;
                            progress(percent);
                        }
                    }
                }

                progress(100);
                return total;
            }
            finally
            {
                streams.ForEach(s => s.Dispose());
            }
        }

        /// <summary>
        /// Programs the phone's software with the images: afterwards it runs the given version
        /// (kept when null) and is no longer dead.
        /// </summary>
        internal void Program(IList<string> images, string softwareVersion, Action<int> progress)
        {
            WriteImages(images, progress);
            if (softwareVersion != null)
            {
                this["softwareVersion"] = softwareVersion;
            }

            this["dead"] = null;
        }
    }
}
