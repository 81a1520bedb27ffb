/*
 * Exercises the mode jobs of IxlerixMode against a phone description whose family and starting
 * mode are set per test. PhoneFile.Attach runs before the Connection is built, and Dispose
 * detaches it afterwards. Some tests read the result back through the interface; others inspect
 * StubPhone.Current directly to see what a call changed.
 */
using System;
using Ixlerix.Connectivity;
using Ixlerix.Mode;
using Stubs;
using Xunit;

namespace Tests
{
    /// <summary>Part 008: the mode jobs over a real Connection to the stand-in phone.</summary>
    public class IxlerixModeTests : IDisposable
    {
        /// <summary>
        /// The int mode is written as the text of the mode element. Writing 0 is expected to read
        /// back as ProductMode.Local.
        /// </summary>
        private static IIxlerixMode Attach(string family, int mode)
        {
            PhoneFile.Attach("<phone><family>" + family + "</family><connectionId>COM1</connectionId><mode>" + mode + "</mode></phone>");
            return IxlerixMode.CreateInstance(new Connection());
        }

        public void Dispose()
        {
            PhoneFile.Detach();
        }

        [Fact]
        public void ModeQuery_ReadsTheModeOfThePhone()
        {
            Assert.Equal(ProductMode.Local, Attach("Ixlerix", 0).ModeQuery());
        }

        [Fact]
        public void ModeChange_NextQueryReturnsTheNewMode()
        {
            IIxlerixMode mode = Attach("Ixlerix", 0);
            mode.ModeChange(ProductMode.Normal);
            Assert.Equal(ProductMode.Normal, mode.ModeQuery());
        }

        [Fact]
        public void Restart_SwitchesToTheOtherMode()
        {
            Attach("Ixlerix", 1).Restart();
            // Starting from mode 1, Restart is expected to leave the stored mode at "0". The value
            // is compared as the raw string StubPhone holds.
            Assert.Equal("0", StubPhone.Current["mode"]);
        }

        [Fact]
        public void PowerOff_PowersThePhoneOff()
        {
            Attach("Ixlerix", 1).PowerOff();
            Assert.True(StubPhone.Current.Flag("poweredOff"));
        }

        [Fact]
        public void ModeQuery_DeviceAnsweringError_Throws()
        {
            // Only the family differs from the other tests, and the Murzim family is expected to
            // make ModeQuery throw InvalidResponseException.
            Assert.Throws<InvalidResponseException>(() => Attach("Murzim", 1).ModeQuery());
        }
    }
}
