// Stand-in for Nokia.Wezen.Product.OperatingMode and Nokia.Wezen.Product.Programming.FirmwareUpdate:
// the mode control and firmware update components of a Wezen phone.
using System;
using System.ComponentModel;
using Nokia.WindowsPhone7.Definitions.OperatingMode;

namespace Nokia.Wezen.Product.OperatingMode
{
    public interface IWezenMode
    {
        void Initialize();

        void Release();

        WindowsPhone7ProductOperatingMode GetMode();

        void SetMode(WindowsPhone7ProductOperatingMode mode);
    }

    public static class WezenMode
    {
        public static IWezenMode CreateInstance(Nokia.Wezen.Connectivity.IWezenConnection connection)
        {
            throw new NotImplementedException("Wezen mode control comes with recovery.");
        }
    }
}

namespace Nokia.Wezen.Product.Programming.FirmwareUpdate
{
    public interface IWezenFirmwareUpdate
    {
        event EventHandler<ProgressChangedEventArgs> ProgressChanged;

        void Initialize();

        void Release();

        void Recovery();
    }

    public static class WezenFirmwareUpdate
    {
        public static IWezenFirmwareUpdate CreateInstance(
            Nokia.Wezen.Connectivity.IWezenConnection connection,
            Nokia.Wezen.VariantPackage.DataPackage20.IWezenVariantConfiguration variantConfiguration,
            Nokia.Wezen.Product.OperatingMode.IWezenMode mode)
        {
            throw new NotImplementedException("Wezen firmware update comes with flashing and recovery.");
        }
    }
}
