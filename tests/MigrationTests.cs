/*
 * Runs the configuration migration executable under mono from the installation folder, as an
 * upgrade does, with a version argument, and checks its output line, its exit code and the
 * PowerPoint 2003 configuration file it leaves. The constructor deletes that file so each test
 * starts without one.
 */
using System.Diagnostics;
using System.IO;
using CaldeBex.Utility;
using Xunit;

namespace CaldeBex.Tests
{
    /// <summary>The migration run as the upgrade runs it: its executable in the installation folder.</summary>
    public class MigrationTests
    {
        private readonly ConfigurationUtility configuration = new ConfigurationUtility(ConfiguredApplication.PowerPoint2003);
        private readonly string file;

        public MigrationTests()
        {
            file = Path.Combine(ConfigurationUtility.getInstallationFolder(), configuration.getDefaultConfigurationName());
            File.Delete(file);
        }

        private static string Migrate(string arguments, out int exitCode)
        {
            // Redirecting standard output needs UseShellExecute false; the output is read to the
            // end before WaitForExit so a full pipe cannot stall the process.
            ProcessStartInfo start = new ProcessStartInfo("mono", "CaldeBex.Utility.ConfigMigration.exe " + arguments)
            {
                WorkingDirectory = ConfigurationUtility.getInstallationFolder(),
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using (Process process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd().Trim();
                process.WaitForExit();
                exitCode = process.ExitCode;
                return output;
            }
        }

        [Fact]
        public void J1_MigrateMergesTheSavedConfigurationOverDefaultsAndSwitchesAutomaticModeOff()
        {
            File.WriteAllText(file, "<configuration><automaticMode>true</automaticMode><defaultFont_Word>Verdana</defaultFont_Word>"
                + "<after_import_choice>sketchScreen</after_import_choice></configuration>");
            int exitCode;

            Assert.Equal("Existing configuration migrated successfully", Migrate("PPT2003", out exitCode));

            Assert.Equal(0, exitCode);
            configuration.loadConfiguration(configuration.getDefaultConfigurationName());
            // The saved true is turned off, the saved font and choice are kept, and the settings
            // the file lacked take their defaults.
            Assert.False(configuration.automaticMode);
            Assert.Equal("Verdana", configuration.get_defaultFont_Word(false));
            Assert.Equal(actAfterImportStoryActions.sketchScreen, configuration.after_import_choice);
            Assert.Equal("Detail", configuration.get_detail_designLayoutName(false));
            Assert.False(configuration.get_mastersGroupedAsLayouts(false));
        }

        /// <summary>
        /// No file gives a message and exit code 0; the lower-case "ppt2003" or an empty argument
        /// is refused, also with 0; unclosed XML exits with 1 and an error text followed by its
        /// detail, hence StartsWith.
        /// </summary>
        [Theory]
        [InlineData("PPT2003", null, "No existing configuration - No migration action taken", 0)]
        [InlineData("ppt2003", "<configuration/>", "Invalid parameters - No migration action taken", 0)]
        [InlineData("", "<configuration/>", "Invalid parameters - No migration action taken", 0)]
        [InlineData("PPT2003", "<configuration>", "Error while migrating existing configuration: ", 1)]
        public void J1_MigrateTakesNoActionWithoutAValidVersionOrConfigurationAndLeavesAnUnreadableOneAsItWas(string arguments, string saved, string output, int expectedExitCode)
        {
            if (saved != null)
                File.WriteAllText(file, saved);
            int exitCode;

            Assert.StartsWith(output, Migrate(arguments, out exitCode));

            Assert.Equal(expectedExitCode, exitCode);
            // A null saved means no file existed and the migration must not create one; otherwise
            // the file must hold exactly the text written.
            Assert.Equal(saved, File.Exists(file) ? File.ReadAllText(file) : null);
        }
    }
}
