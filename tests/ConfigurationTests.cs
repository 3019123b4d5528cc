/*
 * Checks that ConfigurationUtility, for the Word application, reads a missing file as defaults,
 * writes every setting and reads it back, and that restoring defaults can change the object in
 * memory alone or the file as well. xUnit makes a new instance for each test, so the constructor
 * deletes the default-named file in the installation folder before every test and each test starts
 * with no file.
 */
using System.IO;
using CaldeBex.Utility;
using Xunit;

namespace CaldeBex.Tests
{
    public class ConfigurationTests
    {
        private readonly ConfigurationUtility configuration = new ConfigurationUtility(ConfiguredApplication.WORD);
        private readonly string name;

        public ConfigurationTests()
        {
            name = configuration.getDefaultConfigurationName();
            File.Delete(Path.Combine(ConfigurationUtility.getInstallationFolder(), name));
        }

        [Fact]
        public void AMissingFileReadsAsDefaultsThatAreNotHeldAndASavedOneReadsBackEverySetting()
        {
            configuration.loadConfiguration(name);
            Assert.True(configuration.automaticMode);
            Assert.Equal("Arial", configuration.defaultFont_Word);
            // With no file the field holds "Arial" yet the getter given false yields null; after
            // the save below it yields "Arial", so saving also writes defaults that were not held.
            Assert.Null(configuration.get_defaultFont_Word(false));
            Assert.Equal("ACT II - Scene 3", configuration.get_actIISceneN_slideTitle(3));
            // Scene 3 has a default title and scene 5 has none.
            Assert.Null(configuration.get_actIISceneN_slideTitle(5));

            configuration.automaticMode = false;
            configuration.nbDefaultSlides_inDefaultTemplate = 7;
            configuration.actIIScene4_slideTitle = "Finale";
            configuration.after_set_to_x_minutes_choice = actAfterSetToXMinutesModeActions.launchShow;
            configuration.saveConfiguration(name);
            ConfigurationUtility read = new ConfigurationUtility(ConfiguredApplication.WORD);
            read.loadConfiguration(name);

            Assert.False(read.automaticMode);
            Assert.Equal(7, read.nbDefaultSlides_inDefaultTemplate);
            Assert.Equal("Finale", read.get_actIISceneN_slideTitle(4));
            Assert.Equal(actAfterSetToXMinutesModeActions.launchShow, read.after_set_to_x_minutes_choice);
            Assert.Equal("Arial", read.get_defaultFont_Word(false));
        }

        [Fact]
        public void RestoreWritesTheDefaultsUnlessInMemoryOnly()
        {
            configuration.automaticMode = false;
            configuration.saveConfiguration(name);

            // With true as the third argument only the object in memory is reset, so it reads
            // automatic mode as on while a fresh load still finds the saved false; the
            // two-argument call below also rewrites the file.
            configuration.restoreDefaultConfiguration(name, false, true);
            Assert.True(configuration.automaticMode);
            ConfigurationUtility read = new ConfigurationUtility(ConfiguredApplication.WORD);
            read.loadConfiguration(name);
            Assert.False(read.automaticMode);

            configuration.restoreDefaultConfiguration(name, false);
            read.loadConfiguration(name);
            Assert.True(read.automaticMode);
        }
    }
}
