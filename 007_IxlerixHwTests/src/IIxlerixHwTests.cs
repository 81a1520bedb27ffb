/*
 * Declares the checks that report SD card presence, SD card initialization and SIM card state.
 */
using System;

namespace Ixlerix.HwTests
{
    public interface IIxlerixHwTests
    {
        void Initialize();
        bool IsSdCardInserted();
        bool IsSdCardInitialized();
        Int32 IsSimCardInitialized();
    }
}
