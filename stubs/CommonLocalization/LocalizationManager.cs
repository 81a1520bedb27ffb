// Stand-in for CommonLocalization: the program's translated user texts, here the English ones of
// the keys the flashing and recovery code asks for. An unknown key translates to itself.
using System.Collections.Generic;

namespace CommonLocalization
{
    public sealed class LocalizationManager
    {
        private static readonly LocalizationManager Manager = new LocalizationManager();

        private static readonly Dictionary<string, string> English = new Dictionary<string, string>
        {
            { "WaitingForDevice", "Waiting for the phone..." },
            { "FlashingFirmware", "Flashing the phone software..." },
            { "FlashingMemoryCard", "Flashing the memory card content..." },
            { "FailedToReadMemoryCardSize", "The size of the memory card could not be read." },
            { "MemoryCardIsNotAvailable", "There is no memory card in the phone." },
            { "MemoryCardSizeIsTooSmall", "The memory card is too small for the memory card content." },
            { "MemoryCardWarningMessage", "The memory card content ({0}) will not be flashed. Continue without it?" },
            { "GBUnit", "{0} GB" },
            { "MurzimUserInteraction", "The phone was not found. Connect the phone with the USB cable; if it does not start, hold the power and volume down keys. Keep waiting?" },
            { "WezenRecoveryUserInteracion", "The phone could not be recovered. Reconnect the phone and try again?" },
            { "PapiRecoveryUserActionTypeRemoveDefault", "Remove the battery and the USB cable, put the battery back and reconnect the cable." },
            { "PapiRecoveryUserActionTypeReconnectUsbCable", "Reconnect the USB cable." },
            { "PapiRecoveryUserActionTypeRestartDevice", "Restart the phone." },
            { "PapiRecoveryUserActionTypeRetry", "Try again." },
            { "PapiRecoveryUserActionTypeLongPressPowerAndHome", "Press and hold the power and home keys until the phone restarts." }
        };

        public static LocalizationManager Instance()
        {
            return Manager;
        }

        public object Translate(string key)
        {
            string text;
            return English.TryGetValue(key, out text) ? text : key;
        }
    }
}
