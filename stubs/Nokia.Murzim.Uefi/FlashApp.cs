// Stand-in for Nokia.Murzim.Uefi.FlashApp and its core programmer adaptation: the UEFI flash
// application of a Murzim phone, its security status and programming errors.
using System;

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
        public static IMurzimFlashApp CreateInstance(Nokia.Murzim.Connectivity.IMurzimConnection connection)
        {
            throw new NotImplementedException("The Murzim flash application comes with flashing.");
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
