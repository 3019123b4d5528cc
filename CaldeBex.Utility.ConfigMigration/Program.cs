/*
 * Migrates the saved default configuration of the application chosen by the first argument into a
 * fresh default configuration and saves the merge under the default name. The exit code is 0 when
 * nothing is done or when migration succeeds, and 1 only when an exception is thrown inside the
 * try block.
 */
using System;
using System.Linq;

namespace CaldeBex.Utility.ConfigMigration
{
    class Program
    {
        static int Main(string[] args)
        {
            // determine application from application parameter:
            ConfiguredApplication application;
            // Matching is exact and case-sensitive, and any other or missing argument exits with 0
            // without changing anything.
            if (args.Length > 0 && args[0].Equals("PPT2003"))
            {
                application = ConfiguredApplication.PowerPoint2003;
            }
            else if (args.Length > 0 && args[0].Equals("PPT2007"))
            {
                application = ConfiguredApplication.PowerPoint2007;
            }
            else
            {
                Console.Out.WriteLine("Invalid parameters - No migration action taken");
                return 0;
            }

            // perform migration actions
            ConfigurationUtility configUtility = new ConfigurationUtility(application);

            // Without a saved default configuration there is nothing to merge, so the program
            // stops before building a new one.
            if (!configUtility.doesConfigurationExist(
                    configUtility.getDefaultConfigurationName()))
            {
                Console.Out.WriteLine("No existing configuration - No migration action taken");
                return 0;
            }

            try
            {
                // load existing configuration:
                configUtility.loadConfiguration(
                    configUtility.getDefaultConfigurationName());

                // construct new default configuration
                ConfigurationUtility newConfigUtility = new ConfigurationUtility(application);

                // A second instance is needed so the old settings stay loaded in configUtility
                // while the defaults are rebuilt here.
                newConfigUtility.restoreDefaultConfiguration(
                    newConfigUtility.getDefaultConfigurationName(), false, true);

                // merge existing into new configuration
                newConfigUtility.loadConfiguration(configUtility);
                // Set after the merge, so this value overrides whatever the old configuration
                // held.
                newConfigUtility.automaticMode = false;

                // save merged configuration
                newConfigUtility.saveConfiguration(newConfigUtility.getDefaultConfigurationName());
                Console.Out.WriteLine("Existing configuration migrated successfully");
                return 0;
            }
            catch (Exception ex)
            {
                Console.Out.WriteLine("Error while migrating existing configuration: " + ex.Message);
                return 1;
            }
        }
    }
}
