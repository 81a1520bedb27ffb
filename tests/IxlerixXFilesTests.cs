/*
 * Tests IxlerixXFiles over a FuseMessaging layer. Attach writes a file list into the phone
 * description, opens a Connection, initializes the messaging and then the xfiles object, in that
 * order. The messaging object is kept in a field because it is disposable and has to outlive the
 * test body; Dispose releases it before detaching the description.
 */
using System;
using System.Linq;
using Ixlerix;
using Ixlerix.Connectivity;
using Ixlerix.Xfiles;
using Xunit;

namespace Tests
{
    public class IxlerixXFilesTests : IDisposable
    {
        /// <summary>
        /// Null until Attach runs. Dispose uses ?. so that a test that failed before Attach still
        /// cleans up.
        /// </summary>
        private FuseMessaging messaging;

        public void Dispose()
        {
            messaging?.Dispose();
            PhoneFile.Detach();
        }

        private IIxlerixXFiles Attach(string files)
        {
            PhoneFile.Attach("<phone><connectionId>COM5</connectionId><files>" + files + "</files></phone>");
            messaging = new FuseMessaging(new Connection());
            messaging.Initialize();
            IIxlerixXFiles xfiles = IxlerixXFiles.CreateInstance(messaging);
            xfiles.Initialize();
            return xfiles;
        }

        [Fact]
        public void ReadXFilesListsTheFilesOfTheDirectoryWithSizes()
        {
            IIxlerixXFiles xfiles = Attach("<file name='crash/p1.bin' size='70000'/><file name='other/x.bin' size='1'/><file name='crash\\w.log' size='9'/>");

            var files = xfiles.ReadXFiles("crash");

            // Only the files under crash come back, in list order, and both slash styles count as
            // that directory. Name drops the directory part while FullName keeps the path as
            // given, so crash\\w.log yields w.log with size 9.
            Assert.Equal(new[] { "p1.bin:crash/p1.bin:70000", "w.log:crash\\w.log:9" }, files.Select(f => f.Name + ":" + f.FullName + ":" + f.FileSize));
        }

        [Fact]
        public void EraseXFilesLeavesNone()
        {
            IIxlerixXFiles xfiles = Attach("<file name='a.bin' size='1'/><file name='b.bin' size='2'/>");

            xfiles.EraseXFiles();

            // After the erase, reading with an empty directory string is expected to yield
            // nothing.
            Assert.Empty(xfiles.ReadXFiles(""));
        }

        [Fact]
        public void FailedStatusThrows()
        {
            // A locked file is expected to make the erase report a failed status, which surfaces
            // as InvalidResponseException.
            IIxlerixXFiles xfiles = Attach("<file name='a.bin' size='1' locked='1'/>");

            Assert.Throws<InvalidResponseException>(() => xfiles.EraseXFiles());
        }

        [Fact]
        public void CorruptedFileThrowsCrashFileException()
        {
            IIxlerixXFiles xfiles = Attach("<file name='d/a.bin' size='1'/><file name='d/b.bin' size='2' corrupted='1'/>");

            // Directory d holds one good file and one corrupted file. The read is expected to
            // throw rather than return only the good file.
            Assert.Throws<CrashFileException>(() => xfiles.ReadXFiles("d"));
        }
    }
}
