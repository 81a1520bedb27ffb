/*
 * Tests the connection logic behind the login screen by starting the program's top-level logic in
 * a fresh temporary folder made current for each test instance. Start writes a usergroups.cfg with
 * two configurations, plus one folder per configuration, and then starts the logic.
 * StartWithoutServers starts the logic with no config file at all. The started logic is kept in a
 * field so that Dispose can stop it. Dispose then restores the directory, deletes the folder and
 * resets the saved server index and user name, because those saved settings would otherwise reach
 * the next test.
 */
using System;
using System.IO;
using System.Linq;
using ElmeNia.Logics;
using ElmeNia.Logics.InternetConnection;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Part 003's login screen rests on FireConnectionLogic: these run it on the real engine, started by
    /// RecoveryToolLogic as the program starts it, with usergroups.cfg and the stand-in server folders.
    /// No WPF type is loaded.
    /// </summary>
    public class FireConnectionLogicTests : IDisposable
    {
        /// <summary>
        /// Captured as the instance is built, before the constructor switches the current
        /// directory, so that Dispose can put it back.
        /// </summary>
        private readonly string previousDirectory = Environment.CurrentDirectory;
        /// <summary>
        /// A unique folder per test instance, so no two runs ever read each other's usergroups.cfg.
        /// </summary>
        private readonly string directory = Path.Combine(Path.GetTempPath(), "firelogin-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Null until a test starts the logic. A test that stops the logic itself sets it back to
        /// null, so Dispose does not stop it a second time.
        /// </summary>
        private RecoveryToolLogic logic;

        public FireConnectionLogicTests()
        {
            // The engine reads usergroups.cfg from the current directory.
            Directory.CreateDirectory(directory);
            Environment.CurrentDirectory = directory;
        }

        public void Dispose()
        {
            if (logic != null)
            {
                logic.Stop();
            }

            // Restored before the delete, so that the folder being removed is no longer the
            // process's current directory.
            Environment.CurrentDirectory = previousDirectory;
            Directory.Delete(directory, true);
            // The tests change the saved server index and user name through the program's
            // settings. Resetting and saving both keeps one test's choice from being read when the
            // next test starts.
            var settings = ElmeNia.Settings.Properties.Settings.Default;
            settings.SelectedFireServerConfiguration = 0;
            settings.FireServerUserName = string.Empty;
            settings.Save();
        }

        /// <summary>
        /// Starts the program's logic with two configurations in usergroups.cfg: "Open" needs no login,
        /// "Closed" needs one and accepts only tester/secret.
        /// </summary>
        private FireConnectionLogic Start()
        {
            // Index 0 is "Open", whose folder gets no users.txt. Index 1 is "Closed", whose folder
            // gets a users.txt holding tester:secret.
            WriteServers(new[] { "Open", "Closed" }, new[] { false, true }, "tester:secret");
            return StartWithoutServers();
        }

        private FireConnectionLogic StartWithoutServers()
        {
            // A new logic object is built on every call. The selection test relies on this to show
            // that a choice survives through the saved settings rather than through memory.
            logic = new RecoveryToolLogic();
            logic.Start();
            return logic.FireConnectionLogic;
        }

        [Fact]
        public void ServerList_ComesFromUsergroupsCfgAndTheSavedIndexIsSelected()
        {
            // Set before Start so that the engine reads index 1 at startup. Index 1 is "Closed",
            // the second section written to usergroups.cfg.
            ElmeNia.Settings.Properties.Settings.Default.SelectedFireServerConfiguration = 1;

            FireConnectionLogic fire = Start();

            // The names come back in the same order as the sections in the file.
            Assert.Equal(new[] { "Open", "Closed" }, fire.GetServerConfigurationNames());
            Assert.Equal(2, fire.GetServerConfigurationCount());
            Assert.True(fire.ChannelCanBeChanged);
            Assert.Equal("Closed", fire.GetSelectedConfigurationName());
        }

        [Fact]
        public void WithoutUsergroupsCfg_TheChannelCannotChangeAndNoServerIsSelected()
        {
            // WriteServers is not called, so the temporary folder is empty when the engine looks
            // for usergroups.cfg.
            FireConnectionLogic fire = StartWithoutServers();

            Assert.False(fire.ChannelCanBeChanged);
            Assert.Equal(0, fire.GetServerConfigurationCount());
            Assert.Null(fire.GetSelectedConfigurationName());
        }

        [Fact]
        public void CredentialsNeededToLogin_FollowsTheNamedServersConfiguration()
        {
            FireConnectionLogic fire = Start();

            Assert.True(fire.CredentialsNeededToLogin("Closed"));
            Assert.False(fire.CredentialsNeededToLogin("Open"));
            // A name that is not in the file reports that no login is needed, instead of throwing.
            Assert.False(fire.CredentialsNeededToLogin("Unknown"));
        }

        [Fact]
        public void SelectingAServer_DropsTheCredentialsAndIsSavedForTheNextStart()
        {
            FireConnectionLogic fire = Start();
            // Credentials are set before the switch, so the false AreCredentialsSet below shows
            // that selecting a configuration clears them.
            fire.SetCredentials("tester", "secret");

            fire.SetNewServerConfigurationBy("Closed");

            Assert.Equal("Closed", fire.GetSelectedConfigurationName());
            Assert.False(fire.AreCredentialsSet);
            // The logic is stopped and the field cleared, then a new logic is started; Start
            // rewrites the same files into the same folder. The selection seen afterwards can
            // therefore only come from the saved setting.
            logic.Stop();
            logic = null;
            Assert.Equal("Closed", Start().GetSelectedConfigurationName());
        }

        [Fact]
        public void SetCredentials_SavesTheUserNameForTheLoginScreen()
        {
            FireConnectionLogic fire = Start();
            // The server is selected first, because selecting a server drops any credentials set
            // before it.
            fire.SetNewServerConfigurationBy("Closed");

            fire.SetCredentials("tester", "secret");

            Assert.True(fire.AreCredentialsSet);
            // The user name comes back from the saved settings, which Dispose clears afterwards.
            Assert.Equal("tester", fire.GetFireServerUserNameSettings());
        }

        [Fact]
        public void CheckConnection_RefusesWrongCredentialsAndAcceptsRightOnes()
        {
            FireConnectionLogic fire = Start();
            fire.SetNewServerConfigurationBy("Closed");
            fire.SetCredentials("tester", "wrong");

            // Any exception type passes. The test only requires that a wrong password fails and
            // leaves the connection unestablished.
            Assert.ThrowsAny<Exception>(() => fire.CheckConnection());
            Assert.False(fire.IsConnectionEstablished);

            // The same logic object retries the check, so an earlier failure must not block a
            // later success.
            fire.SetCredentials("tester", "secret");
            fire.CheckConnection();
            Assert.True(fire.IsConnectionEstablished);
        }

        /// <summary>
        /// Writes usergroups.cfg and a stand-in server folder per configuration; a folder whose
        /// configuration needs a login holds the accepted user:password (README: the stand-in firmware server).
        /// </summary>
        private void WriteServers(string[] names, bool[] loginNeeded, string accepted)
        {
            // names and loginNeeded are paired by index, so loginNeeded must be at least as long
            // as names.
            for (int i = 0; i < names.Length; i++)
            {
                Directory.CreateDirectory(Path.Combine(directory, names[i]));
                if (loginNeeded[i])
                {
                    // A single user:password line, written only into the folders of configurations
                    // that need a login.
                    File.WriteAllText(Path.Combine(directory, names[i], "users.txt"), accepted + "\n");
                }
            }

            // Each configuration becomes three lines, for example "[Closed]", "repositoryUrl =
            // <folder>\Closed" and "authenticationRequired = yes".
            File.WriteAllLines(Path.Combine(directory, "usergroups.cfg"),
                names.SelectMany((name, i) => new[] { "[" + name + "]", "repositoryUrl = " + Path.Combine(directory, name), "authenticationRequired = " + (loginNeeded[i] ? "yes" : "no") }));
        }
    }
}
