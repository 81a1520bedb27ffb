/*
 * Decides whether a memory card content image should be flashed by comparing the image's sector
 * count with the sector count the device reports for its card. The outcome is packed into a
 * MemoryCardCheckResult. CheckMemoryCard returns SkipFlashing when no image path is given and
 * FlashMemoryCard when the card can hold the image. Otherwise it returns UserInteractionNeeded
 * with a localized reason and a longer user message, which the two private helpers build from the
 * reason and the image size in GB.
 */
using System;
using Nokia.Murzim.Uefi.FlashApp;
using Nokia.WindowsPhone8.MemoryCardImageFile;
using CommonLocalization;

namespace ElmeNia.Connectivity.Murzim
{
    /// <summary>
    /// Carries the decision and, for UserInteractionNeeded, the text to show, the short reason and
    /// the image size in GB in RequriedCapacity.
    /// </summary>
    public struct MemoryCardCheckResult
    {
        public MemoryCardStatus CheckResult;
        public string UserInteractionMessage;
        public string Reason;
        public double RequriedCapacity;

        /// <summary>
        /// Used for the two outcomes that need no text: both strings are empty and RequriedCapacity
        /// is 0.
        /// </summary>
        public MemoryCardCheckResult(MemoryCardStatus memoryCardStatus)
        {
            CheckResult = memoryCardStatus;
            UserInteractionMessage = string.Empty;
            Reason = string.Empty;
            RequriedCapacity = 0;
        }

        /// <summary>
        /// A null message or reason is stored as an empty string, so this constructor never leaves
        /// null in the struct.
        /// </summary>
        public MemoryCardCheckResult(MemoryCardStatus memoryCardStatus, string message, string reason, double requiredCapacity)
        {
            CheckResult = memoryCardStatus;
            UserInteractionMessage = string.IsNullOrEmpty(message) ? string.Empty : message;
            Reason = string.IsNullOrEmpty(reason) ? string.Empty : reason;
            RequriedCapacity = requiredCapacity;
        }

        public enum MemoryCardStatus
        {
            SkipFlashing,
            FlashMemoryCard,
            UserInteractionNeeded
        };
    }

    public class SdCardHelper
    {
        public MemoryCardCheckResult CheckMemoryCard(IMurzimFlashApp deviceFlasher,string memoryCardContentPath)
        {
            // A null or empty path means no card content is listed, so neither the file nor the
            // device is read.
            if (string.IsNullOrEmpty(memoryCardContentPath))
            {
                //There is no specified sd content image in VPL
                return new MemoryCardCheckResult(MemoryCardCheckResult.MemoryCardStatus.SkipFlashing);
            }

            int memoryCardFreeSectors;
            int memoryCardContentSectors;
            double imageFileContentSize = 0;

            MemoryCardImageFileInfo sdCardInfo;

            try
            {
                //read sd content size from file            
                sdCardInfo = new MemoryCardImageFileInfo(memoryCardContentPath);
                // The sector count is divided by 2097152 to give the GB figure used only in
                // messages, e.g. 3145728 sectors gives 1.5; the capacity check below still
                // compares raw sectors.
                memoryCardContentSectors = sdCardInfo.ReadImageContentSize();

                //convert sectors to GB
                imageFileContentSize = memoryCardContentSectors / 2097152d;
                
                //read sd card size from device
                memoryCardFreeSectors = deviceFlasher.ReadSdCardSize();
            }
            catch (Exception)
            {
                // Any failure in reading the image or the device card size ends here. If the image
                // read failed, imageFileContentSize is still 0 and the message shows 0.00; if only
                // the device read failed, the real image size is shown.
                var failedToReadMemoryCardSize = LocalizationManager.Instance().Translate("FailedToReadMemoryCardSize").ToString();
                return new MemoryCardCheckResult(
                    MemoryCardCheckResult.MemoryCardStatus.UserInteractionNeeded,
                    PrepareUserInteractionMessage(failedToReadMemoryCardSize, imageFileContentSize),
                    failedToReadMemoryCardSize,
                    imageFileContentSize);
            }

            // A reported card size of 0 is taken to mean no card is in the device.
            if (memoryCardFreeSectors == 0)
            {
                //There is no memory card installed to the device
                var memoryCardIsNotAvailable = LocalizationManager.Instance().Translate("MemoryCardIsNotAvailable").ToString();
                return new MemoryCardCheckResult(
                    MemoryCardCheckResult.MemoryCardStatus.UserInteractionNeeded,
                    PrepareUserInteractionMessage(memoryCardIsNotAvailable, imageFileContentSize),
                    memoryCardIsNotAvailable,
                    imageFileContentSize);
            }
            
            // Equal sector counts pass this check, so a card exactly as large as the image is
            // flashed.
            if (memoryCardFreeSectors < memoryCardContentSectors)
            {
                //Memory card size is samller than image content.
                var memoryCardSizeIsTooSmall = LocalizationManager.Instance().Translate("MemoryCardSizeIsTooSmall").ToString();
                return new MemoryCardCheckResult(
                    MemoryCardCheckResult.MemoryCardStatus.UserInteractionNeeded,
                    PrepareUserInteractionMessage(memoryCardSizeIsTooSmall, imageFileContentSize),
                    memoryCardSizeIsTooSmall,
                    imageFileContentSize);
            }

            return new MemoryCardCheckResult(MemoryCardCheckResult.MemoryCardStatus.FlashMemoryCard);
        }

        /// <summary>
        /// The user text is the reason, a blank line, then the translated MemoryCardWarningMessage
        /// with the formatted size passed as its single format argument.
        /// </summary>
        private string PrepareUserInteractionMessage(string message, double contentSize)
        {
            string warning = string.Format(LocalizationManager.Instance().Translate("MemoryCardWarningMessage").ToString(),
                                           ConvertFileContentSizeIntoString(contentSize));
            return string.Format("{0}" + Environment.NewLine + Environment.NewLine + "{1}", message, warning);
        }

        private string ConvertFileContentSizeIntoString(double memoryCardSize)
        {
            // N2 gives two decimals with the current culture's separators, e.g. 1.5 becomes "1.50"
            // under an English culture, and that text is placed into the translated GBUnit format.
            return string.Format(LocalizationManager.Instance().Translate("GBUnit").ToString(), string.Format("{0:N2}", memoryCardSize));
        }
    }
}
