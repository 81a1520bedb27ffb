// Stand-in for Nokia.Wezen.Product.OperatingMode and Nokia.Wezen.Product.Programming.FirmwareUpdate:
// the mode control and firmware update components of a Wezen phone. The mode is the phone's
// wezenMode (normal or flash; a dead phone starts in flash). A firmware update (Recovery) puts
// the phone into flash mode, programs the images of the variant configuration's package and
// brings it back to normal mode; a missing image fails (FileNotFoundException) and leaves the
// phone as it was, in flash mode.
using System;
using System.ComponentModel;
using System.Linq;
using Nokia.CareSuite.Connectivity;
using Nokia.Wezen.VariantPackage.DataPackage20;
using Nokia.WindowsPhone7.Definitions.OperatingMode;
using Stubs;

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
            return new ModeComponent(connection);
        }

        private sealed class ModeComponent : PhoneComponent, IWezenMode
        {
            internal ModeComponent(Nokia.Wezen.Connectivity.IWezenConnection connection)
                : base(connection, "Wezen", "IWezenMode", "No Wezen phone on the connection.")
            {
            }

            public WindowsPhone7ProductOperatingMode GetMode()
            {
                StubPhone phone = Phone();
                string mode = phone["wezenMode"] ?? (phone.Dead ? "flash" : "normal");
                return string.Equals(mode.Trim(), "flash", StringComparison.OrdinalIgnoreCase)
                    ? WindowsPhone7ProductOperatingMode.Flash
                    : WindowsPhone7ProductOperatingMode.Normal;
            }

            public void SetMode(WindowsPhone7ProductOperatingMode mode)
            {
                if (mode == WindowsPhone7ProductOperatingMode.Unknown)
                {
                    throw new ArgumentException("Unknown mode", "mode");
                }

                Phone()["wezenMode"] = mode == WindowsPhone7ProductOperatingMode.Flash ? "flash" : "normal";
            }
        }
    }
}

namespace Nokia.Wezen.Product.Programming.FirmwareUpdate
{
    using Nokia.Wezen.Product.OperatingMode;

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
            IWezenVariantConfiguration variantConfiguration,
            IWezenMode mode)
        {
            var link = connection as IPhoneLink;
            if (link == null)
            {
                throw new ArgumentException("Not a Wezen connection", "connection");
            }

            return new FirmwareUpdateComponent(link, (WezenVariantConfiguration.Configuration)variantConfiguration, mode);
        }

        private sealed class FirmwareUpdateComponent : IWezenFirmwareUpdate
        {
            private readonly WezenVariantConfiguration.Configuration variantConfiguration;
            private readonly IWezenMode mode;
            private IPhoneLink link;

            internal FirmwareUpdateComponent(IPhoneLink link, WezenVariantConfiguration.Configuration variantConfiguration, IWezenMode mode)
            {
                this.link = link;
                this.variantConfiguration = variantConfiguration;
                this.mode = mode;
            }

            public event EventHandler<ProgressChangedEventArgs> ProgressChanged;

            public void Initialize()
            {
                if (link == null || link.Phone == null)
                {
                    throw new InvalidOperationException("No Wezen phone on the connection.");
                }
            }

            public void Release()
            {
                link = null;
            }

            public void Recovery()
            {
                StubPhone phone = link != null ? link.Phone : null;
                if (phone == null)
                {
                    throw new InvalidOperationException("No Wezen phone on the connection.");
                }

                StubPackage package = variantConfiguration.Package;
                mode.SetMode(WindowsPhone7ProductOperatingMode.Flash);
                phone.Program(
                    package.Files.Select(f => f.Path).ToList(),
                    package.SoftwareVersion,
                    percent => ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(percent, null)));
                mode.SetMode(WindowsPhone7ProductOperatingMode.Normal);
            }
        }
    }
}
