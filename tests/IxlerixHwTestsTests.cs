/*
 * Checks the SD card and SIM queries of IxlerixHwTests. Each test writes a phone description
 * through PhoneFile, builds the object over a new Connection, and asserts on the answer to one
 * query. Dispose detaches the description after every test, so no test sees another test's
 * elements.
 */
using System;
using Ixlerix.Connectivity;
using Ixlerix.HwTests;
using Xunit;

namespace Tests
{
    /// <summary>Part 007: the SD card and SIM checks over a real Connection to the stand-in phone.</summary>
    public class IxlerixHwTestsTests : IDisposable
    {
        /// <summary>
        /// The elements string is spliced into the phone element after the fixed family and
        /// connectionId. It therefore has to be a well-formed XML fragment.
        /// </summary>
        private static IxlerixHwTests Attach(string elements)
        {
            PhoneFile.Attach("<phone><family>Ixlerix</family><connectionId>COM1</connectionId>" + elements + "</phone>");
            return IxlerixHwTests.CreateInstance(new Connection());
        }

        public void Dispose()
        {
            PhoneFile.Detach();
        }

        [Fact]
        public void IsSdCardInserted_CardInThePhone_True()
        {
            Assert.True(Attach("<sdCard>1</sdCard>").IsSdCardInserted());
        }

        [Fact]
        public void IsSdCardInitialized_InitializedCard_True()
        {
            Assert.True(Attach("<sdCard>1</sdCard><sdCardInitialized>1</sdCardInitialized>").IsSdCardInitialized());
        }

        [Fact]
        public void IsSdCardInitialized_NoCard_ErrorReplyMeansFalse()
        {
            // With sdCard set to 0 and no sdCardInitialized element, the test expects false rather
            // than an exception.
            Assert.False(Attach("<sdCard>0</sdCard>").IsSdCardInitialized());
        }

        [Fact]
        public void IsSimCardInitialized_ReturnsTheSimState()
        {
            // The result is compared as an int, so the text of the sim element comes back as the
            // number 2.
            Assert.Equal(2, Attach("<sim>2</sim>").IsSimCardInitialized());
        }
    }
}
