using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ElmeNia.Connectivity.Castor;
using ElmeNia.Connectivity.Castor.Exceptions;
using Nokia.CareSuite.Connectivity;
using Xunit;

namespace Tests
{
    /// <summary>Part 002: the connectivity engine started as a caller starts it, on the stand-in phone.</summary>
    public class ConnectivityTests : IDisposable
    {
        /// <summary>
        /// Papi description: battery 64 and the charging flag feed the battery test,
        /// securitySolution SD is the case in which the certification value 1 is read back, and the
        /// rofs elements are listed with id 2 first.
        /// </summary>
        private const string Papi =
            "<phone><family>Papi</family><connectionId>USB7</connectionId><productCode>0591234</productCode><modelName>Papi Classic</modelName>" +
            "<typeDesignator>RM-555</typeDesignator><softwareVersion>V 21.0.004</softwareVersion><imei>356789012345678</imei><battery>64</battery>" +
            "<charging>1</charging><basicProductCode>0590000</basicProductCode><hardwareId>2010</hardwareId><imsi>244051234567890</imsi>" +
            "<securitySolution>SD</securitySolution><rdCertification>1</rdCertification><enoSoftwareVersion>ENO 3.1</enoSoftwareVersion>" +
            "<rofsVersions><rofs id=\"2\">R2 1.0</rofs><rofs id=\"1\">R1 1.0</rofs></rofsVersions></phone>";

        private const string Murzim =
            "<phone><family>Murzim</family><connectionId>USB3</connectionId><productCode>059Q8T4</productCode><modelName>Murzim 920</modelName>" +
            "<typeDesignator>RM-821</typeDesignator><softwareVersion>3051.50009</softwareVersion><imei>357001122334455</imei><battery>42</battery>" +
            "<rdCertification>1</rdCertification></phone>";

        /// <summary>
        /// Wezen description; the required-value test removes its hardwareId element.
        /// </summary>
        private const string Wezen =
            "<phone><family>Wezen</family><connectionId>USB5</connectionId><productCode>059D1Z2</productCode><modelName>Wezen 800</modelName>" +
            "<typeDesignator>RM-801</typeDesignator><softwareVersion>8773.12</softwareVersion><imei>359998887776665</imei><battery>91</battery>" +
            "<basicProductCode>059D100</basicProductCode><hardwareId>HW-7</hardwareId></phone>";

        /// <summary>
        /// Set by StartWithPhone; null when no engine was started or a test has already stopped it.
        /// </summary>
        private CastorEngine engine;

        public void Dispose()
        {
            // A test that stops the engine itself sets this field to null, so Stop is not called a
            // second time here.
            if (engine != null)
            {
                engine.Stop();
            }

            PhoneFile.Detach();
        }

        private static string Xml(string family)
        {
            // Any family other than "Papi" or "Murzim", including a misspelt one, gets the Wezen
            // description.
            return family == "Papi" ? Papi : family == "Murzim" ? Murzim : Wezen;
        }

        /// <summary>Attaches the phone, starts the engine and waits until the phone is reported added.</summary>
        private IConnection StartWithPhone(string xml)
        {
            PhoneFile.Attach(xml);
            engine = new CastorEngine();
            engine.Start();
            // Polls at most 100 times with 50 ms between checks, about five seconds, for the
            // engine to report the phone; Single below then fails the test if no connection, or
            // more than one, was reported.
            for (int i = 0; i < 100 && engine.ConnectionSelection.GetAllConnections().Count == 0; i++)
            {
                Thread.Sleep(50);
            }

            return engine.ConnectionSelection.GetAllConnections().Single();
        }

        private IProduct SelectPhone(string xml)
        {
            IConnection connection = StartWithPhone(xml);
            engine.ConnectionSelection.SelectConnection(connection);
            // Product stays null until a connection is selected, as the selection test checks, so
            // SelectConnection must come first.
            return engine.SelectedProduct.Product;
        }

        [Theory]
        [InlineData("Papi", typeof(NccdConnectionInternal))]
        [InlineData("Wezen", typeof(Wp7ConnectionInternal))]
        [InlineData("Murzim", typeof(Wp8ConnectionInternal))]
        public void StartStop_PhoneIsAddedByItsConnectivityAndRemovedWhenTheEngineStops(string family, Type connectionType)
        {
            IConnection connection = StartWithPhone(Xml(family));
            var removed = new List<IConnection>();
            // Subscribed only after the phone was added, so the list collects just the removals
            // that Stop causes.
            engine.ConnectionSelection.ConnectionRemoved += (sender, e) => removed.Add(e.Connection);

            engine.Stop();
            // Cleared so that Dispose does not stop the engine again.
            engine = null;

            Assert.IsType(connectionType, connection);
            Assert.Equal(new[] { connection }, removed);
        }

        [Fact]
        public void PhoneUnplugged_WhileRunning_IsReportedRemovedAndUnselected()
        {
            IConnection connection = StartWithPhone(Wezen);
            engine.ConnectionSelection.SelectConnection(connection);
            using (var removed = new ManualResetEventSlim())
            {
                engine.ConnectionSelection.ConnectionRemoved += (sender, e) => removed.Set();

                // Detaching the phone while the engine runs plays its being unplugged; the removal
                // event is awaited for up to five seconds before the selection is checked.
                PhoneFile.Detach();

                Assert.True(removed.Wait(TimeSpan.FromSeconds(5)));
            }

            Assert.Null(engine.ConnectionSelection.SelectedConnection());
            Assert.Empty(engine.ConnectionSelection.GetAllConnections());
        }

        [Theory]
        [InlineData("Papi")]
        [InlineData("Wezen")]
        [InlineData("Murzim")]
        public void Select_TheSelectedPhoneIsConnectedOnlyForItsFamilysProduct(string family)
        {
            IConnection connection = StartWithPhone(Xml(family));
            Assert.Null(engine.SelectedProduct.Product);

            engine.ConnectionSelection.SelectConnection(connection);

            Assert.Same(connection, engine.ConnectionSelection.SelectedConnection());
            Assert.Equal(family, engine.SelectedProduct.Product.AdaptationName());
        }

        [Fact]
        public void Info_Papi_ReadsTheDescriptionThroughTheProductApi()
        {
            ProductInfo info = SelectPhone(Papi).Info();

            Assert.Equal(
                new[] { "0591234", "Papi Classic", "RM-555", "356789012345678", "V 21.0.004", "0590000", "2010", "244051234567890", "ENO 3.1" },
                new[] { info.ProductCode, info.Name, info.Type, info.Imei, info.SwVersion, info.BasicProductCode, info.HardwareId, info.Imsi, info.EnoSoftwareVersion });
            Assert.Equal(1, info.RdCertificationInfo);
            // The description lists rofs id 2 before id 1, yet the keys are expected in ascending
            // order, 1 then 2.
            Assert.Equal(new[] { 1, 2 }, info.RofsVersions.Keys.ToArray());
        }

        [Fact]
        public void Info_Papi_OptionalValuesMissing_AreEmptyAndCertificationIsNotAskedOutsideSd()
        {
            ProductInfo info = SelectPhone(
                "<phone><family>Papi</family><connectionId>USB7</connectionId><productCode>0591234</productCode><modelName>P</modelName>" +
                "<typeDesignator>RM-1</typeDesignator><softwareVersion>1</softwareVersion><imei>1</imei><securitySolution>DCT4</securitySolution></phone>").Info();

            Assert.Equal(new[] { string.Empty, string.Empty, string.Empty, string.Empty }, new[] { info.BasicProductCode, info.HardwareId, info.Imsi, info.EnoSoftwareVersion });
            // With securitySolution DCT4 instead of SD, the certification value read back is -2.
            Assert.Equal(-2, info.RdCertificationInfo);
            Assert.Empty(info.RofsVersions);
        }

        [Fact]
        public void Info_Murzim_ReadsTheDescriptionOverNcsd()
        {
            ProductInfo info = SelectPhone(Murzim).Info();

            Assert.Equal(
                new[] { "059Q8T4", "Murzim 920", "RM-821", "357001122334455", "3051.50009" },
                new[] { info.ProductCode, info.Name, info.Type, info.Imei, info.SwVersion });
            Assert.Equal(1, info.RdCertificationInfo);
        }

        [Fact]
        public void Info_Wezen_ReadsTheDescriptionThroughTheWezenReader()
        {
            ProductInfo info = SelectPhone(Wezen).Info();

            Assert.Equal(
                new[] { "059D1Z2", "Wezen 800", "RM-801", "359998887776665", "8773.12", "059D100", "HW-7" },
                new[] { info.ProductCode, info.Name, info.Type, info.Imei, info.SwVersion, info.BasicProductCode, info.HardwareId });
        }

        [Fact]
        public void Info_RequiredValueMissing_FailsAsADeviceInfoError()
        {
            // The Wezen description without hardwareId; Info is expected to fail with
            // ConnReadingDeviceInfoException instead of returning partial values.
            IProduct product = SelectPhone(Wezen.Replace("<hardwareId>HW-7</hardwareId>", string.Empty));

            Assert.Throws<ConnReadingDeviceInfoException>(() => product.Info());
        }

        [Fact]
        public void Battery_Papi_IsTheBatteryBarAndTheChargerState()
        {
            ProductBatteryInfo battery = SelectPhone(Papi.Replace("<charging>1</charging>", string.Empty)).BatteryInfo();

            // A battery value of 64 gives a level of 0.64, compared to three decimal places; with
            // the charging element removed, Charging is false.
            Assert.Equal(0.64f, battery.Level, 3);
            Assert.False(battery.Charging);
        }

        [Theory]
        [InlineData("Murzim", 0.42f)]
        [InlineData("Wezen", 0.91f)]
        public void Battery_MurzimAndWezen_IsTheLevelReadFromThePhone(string family, float level)
        {
            // The description's battery value over 100 is the expected level: 42 gives 0.42 and 91
            // gives 0.91.
            ProductBatteryInfo battery = SelectPhone(Xml(family)).BatteryInfo();

            Assert.Equal(level, battery.Level, 3);
        }

        [Theory]
        [InlineData("Papi")]
        [InlineData("Murzim")]
        public void Info_PhoneHasGone_ThrowsDeviceNotSelected(string family)
        {
            // The product is taken while the phone is still attached, and after Detach the same
            // object must throw ConnDeviceNotSelectedException.
            IProduct product = SelectPhone(Xml(family));

            PhoneFile.Detach();

            Assert.Throws<ConnDeviceNotSelectedException>(() => product.Info());
        }
    }
}
