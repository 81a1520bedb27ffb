// Stand-in for the phone on the USB cable: one small model read from the XML file whose path is in
// the environment variable STUB_PHONE (unset: no phone is attached). The stand-ins of the device
// libraries read and change this model, so results come from the description. Changes stay in
// memory until the file appears, disappears or is rewritten: that is the phone plugged in, unplugged,
// or unplugged and plugged in again (a new phone, read afresh).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Stubs
{
    public partial class StubPhone
    {
        private static readonly object Sync = new object();
        private static StubPhone current;
        private static bool loaded;
        private static bool unplugged;
        private static string loadedStamp;

        private readonly XElement root;

        private StubPhone(XElement root)
        {
            this.root = root;
        }

        /// <summary>The attached phone, or null when STUB_PHONE is unset or names no file; a new one when the file was rewritten.</summary>
        public static StubPhone Current
        {
            get
            {
                lock (Sync)
                {
                    if (unplugged)
                    {
                        return null;
                    }

                    string path = Environment.GetEnvironmentVariable("STUB_PHONE");
                    var file = string.IsNullOrEmpty(path) ? null : new System.IO.FileInfo(path);
                    string stamp = file == null || !file.Exists ? null : path + "|" + file.LastWriteTimeUtc.Ticks + "|" + file.Length;
                    if (!loaded || stamp != loadedStamp)
                    {
                        try
                        {
                            current = stamp == null ? null : new StubPhone(XElement.Load(path));
                        }
                        catch (System.Xml.XmlException) when (loaded)
                        {
                            // Caught while being written: read it at the next look.
                            return current;
                        }

                        loadedStamp = stamp;
                        loaded = true;
                    }

                    return current;
                }
            }
        }

        /// <summary>Reads STUB_PHONE again on the next use (a phone plugged in or taken away).</summary>
        public static void Reload()
        {
            lock (Sync)
            {
                loaded = false;
                unplugged = false;
                current = null;
            }
        }

        /// <summary>Detaches the phone until the next Reload.</summary>
        public static void Unplug()
        {
            lock (Sync)
            {
                unplugged = true;
                current = null;
            }
        }

        /// <summary>A value of the description by element name; null when it is not there.</summary>
        public string this[string name]
        {
            get { lock (Sync) { return root.Element(name)?.Value; } }
            set { lock (Sync) { root.SetElementValue(name, value); } }
        }

        public string Family => this["family"];

        public string ConnectionId => this["connectionId"];

        public int Int(string name, int fallback = 0)
        {
            return int.TryParse(this[name], NumberStyles.Integer, CultureInfo.InvariantCulture, out int v) ? v : fallback;
        }

        public long Long(string name, long fallback = 0)
        {
            return long.TryParse(this[name], NumberStyles.Integer, CultureInfo.InvariantCulture, out long v) ? v : fallback;
        }

        public bool Flag(string name)
        {
            string v = this[name];
            return v != null && (v.Trim() == "1" || v.Trim().Equals("true", StringComparison.OrdinalIgnoreCase) || v.Trim().Equals("yes", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The &lt;file&gt; elements under &lt;files&gt;.</summary>
        public List<XElement> Files
        {
            get { lock (Sync) { return root.Element("files")?.Elements("file").ToList() ?? new List<XElement>(); } }
        }

        public void RemoveFiles(IEnumerable<XElement> files)
        {
            lock (Sync)
            {
                foreach (XElement f in files)
                {
                    f.Remove();
                }
            }
        }
    }
}
