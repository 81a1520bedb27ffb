// Stand-in for Nokia.WindowsPhone8.MemoryCardImageFile: reads the content size of a memory card image
// (the stand-in's image content is the whole file).
using System;

namespace Nokia.WindowsPhone8.MemoryCardImageFile
{
    public sealed class MemoryCardImageFileInfo
    {
        private readonly string path;

        public MemoryCardImageFileInfo(string path)
        {
            this.path = path;
        }

        /// <summary>The image's content size in 512-byte sectors.</summary>
        public int ReadImageContentSize()
        {
            return (int)((new System.IO.FileInfo(path).Length + 511) / 512);
        }
    }
}
