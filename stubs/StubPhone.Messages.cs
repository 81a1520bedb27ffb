// The stand-in phone's side of the binary messages that part 006 carries (through the Nokia.Fuse
// stand-in) and part 009 speaks: the phone's crash-file (SosMc) server, serving the <file> elements
// of the description. Layout (numbers big-endian, a text is one length byte then ASCII):
//   request: server id, transaction id, message id, fields
//   reply:   server id, transaction id, message id (request id + 16), status, fields
//   17 ReadNumberOfFiles  (directory)         -> 33 (status, count: 2 bytes)
//   18 ReadFileInfo       (directory, index:2) -> 34 (status, size: 4 bytes, full name)
//   20 EraseAllFiles      ()                  -> 36 (status)
// A file's directory is its name up to the last '/' or '\'. A file with corrupted="1" answers
// FileCorrupted; one with locked="1" is not erased and makes EraseAllFiles answer NotOk. Other
// message ids answer NotOk; other servers, or a powered-off phone, do not answer.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace Stubs
{
    public partial class StubPhone
    {
        private const byte SosMcServer = 0xE0;
        private const byte StatusOk = 0xE0;
        private const byte StatusNotOk = 0xE1;
        private const byte StatusFileCorrupted = 0xE2;
        private const byte StatusInvalidIndex = 0xE3;

        /// <summary>The phone's reply to one binary message, or null when it gives none.</summary>
        public byte[] AnswerMessage(byte[] request)
        {
            if (this.Flag("poweredOff") || request == null || request.Length < 3 || request[0] != SosMcServer)
            {
                return null;
            }
            List<byte> reply = new List<byte> { request[0], request[1], (byte)(request[2] + 16) };
            int pos = 3;
            switch (request[2])
            {
                case 17:
                    {
                        string directory = ReadText(request, ref pos);
                        if (directory == null)
                        {
                            break;
                        }
                        int count = this.FilesIn(directory).Count;
                        reply.Add(StatusOk);
                        reply.Add((byte)(count >> 8));
                        reply.Add((byte)count);
                        return reply.ToArray();
                    }
                case 18:
                    {
                        string directory = ReadText(request, ref pos);
                        if (directory == null || pos + 2 > request.Length)
                        {
                            break;
                        }
                        int index = (request[pos] << 8) | request[pos + 1];
                        List<XElement> files = this.FilesIn(directory);
                        if (index >= files.Count)
                        {
                            reply.Add(StatusInvalidIndex);
                            return reply.ToArray();
                        }
                        XElement file = files[index];
                        if (IsSet((string)file.Attribute("corrupted")))
                        {
                            reply.Add(StatusFileCorrupted);
                            return reply.ToArray();
                        }
                        uint size = uint.TryParse((string)file.Attribute("size"), NumberStyles.Integer, CultureInfo.InvariantCulture, out uint s) ? s : 0;
                        byte[] name = Encoding.ASCII.GetBytes((string)file.Attribute("name") ?? "");
                        reply.Add(StatusOk);
                        reply.AddRange(new[] { (byte)(size >> 24), (byte)(size >> 16), (byte)(size >> 8), (byte)size });
                        reply.Add((byte)name.Length);
                        reply.AddRange(name);
                        return reply.ToArray();
                    }
                case 20:
                    {
                        List<XElement> erasable = this.Files.Where(f => !IsSet((string)f.Attribute("locked"))).ToList();
                        this.RemoveFiles(erasable);
                        reply.Add(this.Files.Count == 0 ? StatusOk : StatusNotOk);
                        return reply.ToArray();
                    }
            }
            reply.Add(StatusNotOk);
            return reply.ToArray();
        }

        private List<XElement> FilesIn(string directory)
        {
            string wanted = directory.Replace('\\', '/').TrimEnd('/');
            return this.Files.Where(f =>
            {
                string name = ((string)f.Attribute("name") ?? "").Replace('\\', '/');
                int slash = name.LastIndexOf('/');
                return string.Equals(slash < 0 ? "" : name.Substring(0, slash), wanted, StringComparison.OrdinalIgnoreCase);
            }).ToList();
        }

        private static string ReadText(byte[] data, ref int pos)
        {
            if (pos >= data.Length || pos + 1 + data[pos] > data.Length)
            {
                return null;
            }
            string text = Encoding.ASCII.GetString(data, pos + 1, data[pos]);
            pos += 1 + data[pos];
            return text;
        }

        private static bool IsSet(string value)
        {
            return value != null && (value.Trim() == "1" || value.Trim().Equals("true", StringComparison.OrdinalIgnoreCase) || value.Trim().Equals("yes", StringComparison.OrdinalIgnoreCase));
        }
    }
}
