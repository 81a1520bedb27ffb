// Stand-in for Nokia.ProductApi.Firmware (COM): the firmware update interface of the Product API,
// its flash file list, options and recovery user interaction codes.
using System;

namespace Nokia.ProductApi.Firmware
{
    public delegate void FirmwareUpdateProgressEventHandler(string status, int current, int total);

    public delegate void FirmwareUpdateUserActionEventHandler(int userActionType);

    public interface IFirmwareUpdate7
    {
        event FirmwareUpdateProgressEventHandler OnProgress;

        event FirmwareUpdateProgressEventHandler OnSubProgress;

        event FirmwareUpdateUserActionEventHandler OnUserActionRequest;

        void AddAllProductData(string vplPath);

        void AddAllVariantData(string vplPath);

        void SetFlashingOptions(int options);

        void SetTimeout(int delay, TimeSpan timeout);

        void Start(EnumSoftwareUpdateMethod method, int options);

        Nokia.ProductApi.ProductData.IDataItems2 GetListOfProductDataItems(int options);

        void SetAdlLoaderSearchPath(string path);

        IFlashingFiles3 GetListOfFlashFiles();

        void ProgramPhone(IFlashingFiles3 flashingFiles);

        void RecoverPhone(IFlashingFiles3 flashingFiles, bool retry);

        void FinalizeProgramPhone(Nokia.ProductApi.ProductData.IDataItems2 dataItems, int options);

        void SetUserResponse(EnumFirmwareUpdateRecoveryUserResponse response);

        void Stop();
    }

    public interface IFlashingFiles3
    {
    }

    [Flags]
    public enum EnumFlashOptions
    {
        flashnormal = 1,
        flashallfiles = 2
    }

    public enum EnumTimeoutDelays
    {
        idelay_write_default
    }

    public enum EnumSoftwareUpdateMethod
    {
        euRefurbish,
        eFirmwareUpdateDataPackage_RefurbishedMode,
        eSoftwareUpdateMethod_USBHostCopyMode,
        ePhoneRecovery_DataPackage
    }

    public enum EnumFirmwareUpdateRecoveryUserActionType
    {
        eFirmwareUpdateRecoveryUserActionType_RemoveDefault,
        eFirmwareUpdateRecoveryUserActionType_ReconnectUsbCable,
        eFirmwareUpdateRecoveryUserActionType_RestartDeviceOptionalWholeImage,
        eFirmwareUpdateRecoveryUserActionType_RestartDevice,
        eFirmwareUpdateRecoveryUserActionType_RetryOnly,
        eFirmwareUpdateRecoveryUserActionType_ContactService,
        eFirmwareUpdateRecoveryUserActionType_ContactServicePnFoundFynotif,
        eFirmwareUpdateRecoveryUserActionType_ContactServicePnNotFoundFynotif
    }

    public enum EnumFirmwareUpdateRecoveryUserResponse
    {
        eFirmwareUpdateRecoveryUserResponse_Retry,
        eFirmwareUpdateRecoveryUserResponse_Abort
    }
}
