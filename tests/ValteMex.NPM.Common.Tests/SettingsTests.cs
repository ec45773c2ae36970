/*
 * Checks that ConfigSettingHelper reads typed settings from the calling assembly's config and
 * falls back to the given default. It also checks that HostHelper recognises the local host and
 * certain device identifiers from the library's own config. The last test edits that config on
 * disk so InterfaceHelper reads a discovery exception from it, then restores the file.
 */
using System;
using System.IO;
using Xunit;

namespace ValteMex.NPM.Common.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void ReadsTheCallingAssemblysOwnSettings()
        {
            // These values come from the test assembly's own config, since it is the caller.
            Assert.True(ConfigSettingHelper.GetBool("PollingEnabled", false));
            Assert.Equal(3, ConfigSettingHelper.GetInt("Retries", 0));
            Assert.Equal("hello", ConfigSettingHelper.GetString("Greeting", "x"));
        }

        [Fact]
        public void BooleansAcceptOneAndZeroAndElseTakeTheDefault()
        {
            Assert.True(ConfigSettingHelper.GetBool("LegacyEnabled", false));
            Assert.False(ConfigSettingHelper.GetBool("LegacyDisabled", true));
            // A value that is not a boolean returns the default, which is why this case passes
            // true.
            Assert.True(ConfigSettingHelper.GetBool("NotABool", true));
            Assert.False(ConfigSettingHelper.GetBool("Missing", false));
        }

        [Fact]
        public void AMissingOrMalformedSettingTakesTheDefault()
        {
            Assert.Equal(7, ConfigSettingHelper.GetInt("Missing", 7));
            // A present but unparsable value behaves the same as a missing one.
            Assert.Equal(7, ConfigSettingHelper.GetInt("NotAnInt", 7));
            Assert.Equal("fallback", ConfigSettingHelper.GetString("Missing", "fallback"));
        }

        [Fact]
        public void ApresiaDevicesAreRecognisedByTheLibrarysOwnSetting()
        {
            // the tests' config has its own AppresiaDevices; the library reads its own config, not its caller's
            Assert.True(HostHelper.IsBuggyAppresia("1.3.6.1.4.1.278.1.27.12"));
            Assert.False(HostHelper.IsBuggyAppresia("9.9"));
            Assert.False(HostHelper.IsBuggyAppresia("1.3.6.1.4.1.9.1.1208"));
            // Assert.Throws needs the exact type, so an empty identifier must raise
            // ArgumentNullException, not a plain ArgumentException.
            Assert.Throws<ArgumentNullException>(() => HostHelper.IsBuggyAppresia(""));
        }

        [Fact]
        public void KnowsTheLocalHost()
        {
            Assert.True(HostHelper.IsLocal("localhost"));
            Assert.True(HostHelper.IsLocal(Environment.MachineName));
            // Names under the reserved .invalid domain never resolve, so this cannot match the
            // local machine.
            Assert.False(HostHelper.IsLocal("no-such-host.invalid"));
            // Here the exact type expected is ArgumentException, unlike the empty-string case of
            // the device check.
            Assert.Throws<ArgumentException>(() => HostHelper.IsLocal(""));
        }

        [Fact]
        public void DiscoveryExceptionsComeFromTheLibrarysConfig()
        {
            // the library reads the collection once per process, and this test is the only caller
            string file = new Uri(typeof(InterfaceHelper).Assembly.CodeBase).LocalPath + ".config";
            string original = File.ReadAllText(file);
            try
            {
                // Inserts an entry right after the opening discoveryExceptions tag; if that exact
                // tag is absent, Replace changes nothing and the next assertion fails.
                File.WriteAllText(file, original.Replace("<discoveryExceptions>",
                    "<discoveryExceptions><add key=\"1.3.6.1.4.1.9.1.516\" value=\"1.3.6.1.2.1.31.1.1.1.1\" />"));
                Assert.Equal("1.3.6.1.2.1.31.1.1.1.1", InterfaceHelper.GetOIDForDiscovery("1.3.6.1.4.1.9.1.516"));
                // An identifier with no entry returns null.
                Assert.Null(InterfaceHelper.GetOIDForDiscovery("1.3.6.1.4.1.9.1.1208"));
            }
            finally
            {
                // Restoring the file in finally leaves it unchanged for later runs, even when an
                // assertion fails.
                File.WriteAllText(file, original);
            }
        }
    }
}
