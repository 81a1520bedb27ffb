/*
 * Opens an NCSD-mode session on a connected device and reads identity and status values from it.
 * The constructor creates and initializes the session; if either step fails, it releases the
 * session before rethrowing. Each getter forwards one read and traces and rethrows failures,
 * except RdCertificationInfo, which folds errors into a return code. Callers end the session with
 * Release.
 */
using System;
using Nokia.CareSuite.Diagnostics;
using Nokia.Murzim.Connectivity;
using Nokia.Murzim.Ncsd;

namespace ElmeNia.Connectivity.Murzim
{
    public class MurzimDeviceInfoReader
    {
        /// <summary>
        /// Null after Release or after a failed construction.
        /// </summary>
        private IMurzimNcsd productInformation;

        public MurzimDeviceInfoReader(IMurzimConnection murzimConnection)
        {
            try
            {
                productInformation = MurzimNcsd.CreateInstance(murzimConnection);
                productInformation.Initialize();
            }
            catch (Exception exception)
            {
                Tracer<MurzimDeviceInfoReader>.WriteError(exception);
                // An instance that was made but failed to initialize is released here, as no
                // caller gets an object to release it through.
                Release();
                throw;
            }
        }

        /// <summary>
        /// Repeated calls do nothing, because the field is cleared after the first release.
        /// </summary>
        public void Release()
        {
            if (productInformation != null)
            {
                productInformation.Release();
                productInformation = null;
            }
        }

        /// <summary>
        /// Failures are traced here and rethrown with throw;, so callers still see the original
        /// exception and stack trace; the other string and battery getters follow the same pattern.
        /// </summary>
        public string ProductCode()
        {
            try
            {
                return productInformation.ReadProductCode();
            }
            catch (Exception exception)
            {
                Tracer<MurzimDeviceInfoReader>.WriteError(exception);
                throw;
            }
        }

        public string ProductName()
        {
            try
            {
                return productInformation.ReadModelName();
            }
            catch (Exception exception )
            {
                Tracer<MurzimDeviceInfoReader>.WriteError(exception);
                throw;
            }
        }

        public int GetBatteryLevel()
        {
            try
            {
                return productInformation.ReadBatteryLevel();
            }
            catch (Exception exception)
            {
                Tracer<MurzimDeviceInfoReader>.WriteError(exception);
                throw;
            }
        }

        public string ProductType()
        {
            try
            {
                return productInformation.ReadTypeDesignator();
            }
            catch (Exception exception)
            {
                Tracer<MurzimDeviceInfoReader>.WriteError(exception);
                throw;
            }
        }

        public string Imei()
        {
            try
            {
                return productInformation.ReadImei();
            }
            catch (Exception exception)
            {
                Tracer<MurzimDeviceInfoReader>.WriteError(exception);
                throw;
            }
        }

        public string SwVersion()
        {
            try
            {
                return productInformation.ReadSwVersion();
            }
            catch (Exception exception)
            {
                Tracer<MurzimDeviceInfoReader>.WriteError(exception);
                throw;
            }
        }

        /// <summary>
        /// Returns 1 when an RD certificate is reported available, 0 when it is not, and -1 instead
        /// of throwing when the read fails.
        /// </summary>
        public int RdCertificationInfo()
        {
            try
            {
                return productInformation.ReadRdCertificateAvailable() ? 1 : 0;
            }
            catch (Exception exception)
            {
                Tracer<MurzimDeviceInfoReader>.WriteError(exception);
                return -1;
            }
        }
    }
}
