// Stand-in for Nokia.Murzim.Uefi.FlashApp and its core programmer adaptation: the UEFI flash
// application of a Murzim phone, its security status and programming errors. It programs the
// stand-in phone in UEFI with an FFU image, taking the software version from the package (VPL)
// beside the image that names it; it writes a memory card image onto the phone's card
// (memoryCardSize bytes); a reboot starts the phone normally (a dead one back into UEFI).
// Failures are ProgrammingExceptions carrying the error's HRESULT (a missing file 0x80070002).
using System;
using System.IO;
using Nokia.Murzim.Uefi.FlashApp.CoreProgrammerAdaptation;
using Stubs;

namespace Nokia.Murzim.Uefi.FlashApp
{
    public interface IMurzimFlashApp
    {
        event EventHandler<Nokia.Murzim.ProgressionEventArgs> ProgressChanged;

        void Initialize();

        void Release();

        void Reboot();

        int ReadSdCardSize();

        SecurityStatus ReadSecurityStatus();

        Nokia.WindowsPhone8.Definitions.Uefi.WindowsPhone8SecureFfuMode ReadSecureFfuMode();

        void Program(string ffuPath, bool option1, bool option2, bool option3, bool option4, bool option5, bool erase);

        void ProgramSdCard(string imagePath);

        void FactoryReset();
    }

    public static class MurzimFlashApp
    {
        private const int DiskFull = unchecked((int)0x80070070);

        public static IMurzimFlashApp CreateInstance(Nokia.Murzim.Connectivity.IMurzimConnection connection)
        {
            return new FlashAppComponent(connection);
        }

        private sealed class FlashAppComponent : UefiComponent, IMurzimFlashApp
        {
            internal FlashAppComponent(Nokia.Murzim.Connectivity.IMurzimConnection connection) : base(connection, "IMurzimFlashApp")
            {
            }

            public event EventHandler<Nokia.Murzim.ProgressionEventArgs> ProgressChanged;

            /// <summary>The phone restarts: normally, or into UEFI again while it is dead.</summary>
            public void Reboot()
            {
                StubPhone phone = Phone();
                phone["murzimMode"] = phone.Dead ? "uefi" : "ncsd";
                phone.Reenumerate();
            }

            /// <summary>The memory card's size in 512-byte sectors; 0 without a card.</summary>
            public int ReadSdCardSize()
            {
                return (int)(Phone().Long("memoryCardSize") / 512);
            }

            public SecurityStatus ReadSecurityStatus()
            {
                StubPhone phone = Phone();
                bool secure = SecureFfu(phone);
                return new SecurityStatus
                {
                    SecureFfuEfuseStatus = secure,
                    PlatformSecureBootStatus = secure,
                    UefiSecureBootStatus = secure,
                    RdcStatus = phone.Flag("rdCertification")
                };
            }

            public Nokia.WindowsPhone8.Definitions.Uefi.WindowsPhone8SecureFfuMode ReadSecureFfuMode()
            {
                return SecureFfu(Phone())
                    ? Nokia.WindowsPhone8.Definitions.Uefi.WindowsPhone8SecureFfuMode.SecureFfu
                    : Nokia.WindowsPhone8.Definitions.Uefi.WindowsPhone8SecureFfuMode.None;
            }

            /// <summary>Programs the FFU image; with erase the user's files go too.</summary>
            public void Program(string ffuPath, bool option1, bool option2, bool option3, bool option4, bool option5, bool erase)
            {
                StubPhone phone = Phone();
                phone["murzimMode"] = "uefi";
                Run(() =>
                {
                    StubPackage package = StubPackage.Naming(ffuPath);
                    phone.Program(new[] { ffuPath }, package != null ? package.SoftwareVersion : null, Report);
                });
                if (erase)
                {
                    phone.RemoveFiles(phone.Files);
                }
            }

            public void ProgramSdCard(string imagePath)
            {
                StubPhone phone = Phone();
                Run(() =>
                {
                    if (new FileInfo(imagePath).Length > phone.Long("memoryCardSize"))
                    {
                        throw new ProgrammingException("The memory card is too small for " + imagePath, DiskFull);
                    }

                    phone.WriteImages(new[] { imagePath }, Report);
                });
            }

            /// <summary>Erases the user's files.</summary>
            public void FactoryReset()
            {
                StubPhone phone = Phone();
                phone.RemoveFiles(phone.Files);
            }

            private static bool SecureFfu(StubPhone phone)
            {
                return phone["secureFfu"] == null || phone.Flag("secureFfu");
            }

            private static void Run(Action programming)
            {
                try
                {
                    programming();
                }
                catch (IOException exception)
                {
                    throw new ProgrammingException(exception.Message, exception.HResult);
                }
            }

            private void Report(int percent)
            {
                ProgressChanged?.Invoke(this, new Nokia.Murzim.ProgressionEventArgs(percent));
            }
        }
    }

    public sealed class SecurityStatus
    {
        public bool SecureFfuEfuseStatus { get; set; }

        public bool PlatformSecureBootStatus { get; set; }

        public bool UefiSecureBootStatus { get; set; }

        public bool DebugStatus { get; set; }

        public bool RdcStatus { get; set; }

        public bool AuthenticationStatus { get; set; }
    }
}

namespace Nokia.Murzim.Uefi.FlashApp.CoreProgrammerAdaptation
{
    [Serializable]
    public class ProgrammingException : Exception
    {
        public ProgrammingException(string message, int errorCode) : base(message)
        {
            HResult = errorCode;
        }

        public int ErrorCode
        {
            get { return HResult; }
        }
    }
}
