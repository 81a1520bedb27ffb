// Part of the stand-in phone (StubPhone.cs): the contents of its flash memory, as the boot-ROM
// stand-in (stubs/Brom/BromWrapper.cs) writes, erases and reads them back. Bytes never written read
// as 0xFF, like erased flash. The contents last for the life of the loaded description.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Stubs
{
    public partial class StubPhone
    {
        // Writes and erases in the order they were made; an erase has no data.
        private readonly List<(long Address, long Length, byte[] Data)> flash = new List<(long Address, long Length, byte[] Data)>();

        public void WriteFlash(long address, byte[] data)
        {
            lock (Sync) { this.flash.Add((address, data.Length, data)); }
        }

        public void EraseFlash(long address, long length)
        {
            lock (Sync) { this.flash.Add((address, length, null)); }
        }

        public void EraseFlash()
        {
            lock (Sync) { this.flash.Clear(); }
        }

        public byte[] ReadFlash(long address, int length)
        {
            byte[] result = Enumerable.Repeat((byte)0xFF, length).ToArray();
            lock (Sync)
            {
                foreach (var w in this.flash)
                {
                    long to = Math.Min(address + length, w.Address + w.Length);
                    for (long i = Math.Max(address, w.Address); i < to; i++)
                    {
                        result[i - address] = w.Data == null ? (byte)0xFF : w.Data[i - w.Address];
                    }
                }
            }
            return result;
        }
    }
}
