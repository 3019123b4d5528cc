/*
 * Keeps one application's settings in memory as pairs of setting name and text, and reads and
 * writes them as an XML file in the folder of this assembly. The fixed list of setting names
 * governs each step: loading keeps only root child elements with those names, saving writes one
 * element per name in list order, and restoring fills every name with its default. A setting that
 * is not held reads as the default that getDefault computes, unless a caller uses the form that
 * gives null instead. The typed properties store their values as text through set and parse them
 * again on every read, so bools, ints and enums pass through their string forms.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace CaldeBex.Utility
{
    /// <summary>
    /// The configuration of one application, kept as an XML file in the installation folder. Each
    /// setting is held once it is loaded or set; a setting that is not held reads as its default.
    /// </summary>
    public class ConfigurationUtility
    {
        /// <summary>
        /// The 25 setting names, in the order saveConfiguration writes them; a name outside this
        /// list is neither loaded from a file nor written to one. Each name has its own case in
        /// getDefault, except the four actIIScene titles, whose defaults the default branch
        /// derives.
        /// </summary>
        private static readonly string[] settingNames =
        {
            "automaticMode", "mastersGroupedAsLayouts", "defaultFont_Word", "defaultFont_PowerPoint",
            "topMaster_sketchDesignName", "topMaster_designLayoutName",
            "actI_sketchDesignName", "CTA_sketchDesignName", "keyPoint_sketchDesignName", "explanation_sketchDesignName", "detail_sketchDesignName",
            "actI_designLayoutName", "CTA_designLayoutName", "keyPoint_designLayoutName", "explanation_designLayoutName", "detail_designLayoutName",
            "actI_slideTitle", "actIIScene1_slideTitle", "actIIScene2_slideTitle", "actIIScene3_slideTitle", "actIIScene4_slideTitle",
            "nbDefaultSlides_inDefaultTemplate", "after_import_choice", "after_set_to_x_minutes_choice", "after_apply_final_design_choice"
        };

        /// <summary>
        /// Picks the default file name and the default of mastersGroupedAsLayouts.
        /// </summary>
        private readonly ConfiguredApplication application;
        /// <summary>
        /// Holds only the settings that were loaded, merged, restored or set; a missing key is what
        /// makes get fall back to the default.
        /// </summary>
        private readonly Dictionary<string, string> settings = new Dictionary<string, string>();

        public ConfigurationUtility(ConfiguredApplication application)
        {
            this.application = application;
        }

        /// <summary>
        /// The folder that the product's assemblies are in.
        /// </summary>
        public static string getInstallationFolder()
        {
            // Uses the Location of this class's assembly, so configuration files and ribbon files
            // resolve against the folder the assembly was loaded from, not the process's working
            // folder.
            return Path.GetDirectoryName(typeof(ConfigurationUtility).Assembly.Location);
        }

        public string getDefaultConfigurationName()
        {
            // The enum value prints as its member name, so PowerPoint2003 gives
            // CaldeBex.PowerPoint2003.config.xml.
            return "CaldeBex." + application + ".config.xml";
        }

        public bool doesConfigurationExist(string name)
        {
            return File.Exists(getPath(name));
        }

        /// <summary>
        /// Reads the file; a missing file leaves every setting at its default.
        /// </summary>
        public void loadConfiguration(string name)
        {
            // Clearing first means a setting that was held before but is absent from the file goes
            // back to its default. If Load then throws on malformed XML, the settings stay
            // cleared.
            settings.Clear();
            if (!doesConfigurationExist(name))
                return;
            XmlDocument document = new XmlDocument();
            document.Load(getPath(name));
            foreach (XmlNode node in document.DocumentElement.ChildNodes)
            {
                // Keeps only element children of the root that carry a listed name, so comments,
                // text and unknown elements are skipped. If a name appears twice, the later
                // element's text wins, and an empty element holds an empty string, not the
                // default.
                if (node is XmlElement && Array.IndexOf(settingNames, node.Name) >= 0)
                    settings[node.Name] = node.InnerText;
            }
        }

        /// <summary>
        /// Merges: each setting that the old configuration holds replaces this one's.
        /// </summary>
        public void loadConfiguration(ConfigurationUtility oldConfiguration)
        {
            // Nothing is cleared: a setting that the old configuration does not hold keeps
            // whatever state it has here.
            foreach (KeyValuePair<string, string> setting in oldConfiguration.settings)
                settings[setting.Key] = setting.Value;
        }

        /// <summary>
        /// Writes every setting.
        /// </summary>
        public void saveConfiguration(string name)
        {
            XmlDocument document = new XmlDocument();
            document.AppendChild(document.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlElement root = document.CreateElement("configuration");
            document.AppendChild(root);
            // get with useDefault true supplies a default for each setting that is not held, so
            // the file lists all 25 names even when only some were loaded or set.
            foreach (string setting in settingNames)
                root.AppendChild(document.CreateElement(setting)).InnerText = get(setting, true);
            // Save overwrites any existing file of that name.
            document.Save(getPath(name));
        }

        public void restoreDefaultConfiguration(string name)
        {
            // Shows the message and writes the file.
            restoreDefaultConfiguration(name, true);
        }

        public void restoreDefaultConfiguration(string name, bool showMessage)
        {
            // Writes the file.
            restoreDefaultConfiguration(name, showMessage, false);
        }

        /// <summary>
        /// Back to the defaults, written to the file unless inMemoryOnly.
        /// </summary>
        public void restoreDefaultConfiguration(string name, bool showMessage, bool inMemoryOnly)
        {
            settings.Clear();
            // Every listed name is held afterwards, so get with useDefault false no longer returns
            // null for any of them.
            foreach (string setting in settingNames)
                settings[setting] = getDefault(setting);
            // With inMemoryOnly, the file keeps its old contents until the next saveConfiguration.
            if (!inMemoryOnly)
                saveConfiguration(name);
            if (showMessage)
                MessageBox.Show("The default configuration was restored", "IXRANO Toolbox Notification");
        }

        /// <summary>
        /// Shows the configuration dialog on the default configuration with the presentation's
        /// designs; onClosed runs when it closes.
        /// </summary>
        public void editPowerPointConfiguration(bool canMastersBeGroupedAsLayouts, ArrayList designs, FormClosedEventHandler onClosed)
        {
            // Reloading from the default file first drops any in-memory changes that were never
            // saved. The dialog therefore starts from what is on disk, or from the defaults when
            // no file exists.
            loadConfiguration(getDefaultConfigurationName());
            EditPowerPointConfiguration dialog = new EditPowerPointConfiguration(this, canMastersBeGroupedAsLayouts, designs);
            dialog.FormClosed += onClosed;
            // ShowDialog blocks until the dialog closes, so onClosed has run before Dispose is
            // called.
            dialog.ShowDialog();
            dialog.Dispose();
        }

        private string getPath(string name)
        {
            // A rooted name makes Path.Combine return the name itself, so a full path bypasses the
            // installation folder.
            return Path.Combine(getInstallationFolder(), name);
        }

        private string getDefault(string setting)
        {
            switch (setting)
            {
                case "automaticMode": return "true";
                // Only PowerPoint2003 defaults to false; every other application value defaults to
                // true.
                case "mastersGroupedAsLayouts": return application == ConfiguredApplication.PowerPoint2003 ? "false" : "true";
                case "defaultFont_Word":
                case "defaultFont_PowerPoint": return "Arial";
                case "topMaster_sketchDesignName": return "IXRANO Sketches";
                case "topMaster_designLayoutName": return "IXRANO Final Design";
                case "actI_sketchDesignName": return "ACT I Sketch";
                case "CTA_sketchDesignName": return "CTA Sketch";
                case "keyPoint_sketchDesignName": return "Key Point Sketch";
                case "explanation_sketchDesignName": return "Explanation Sketch";
                case "detail_sketchDesignName": return "Detail Sketch";
                case "actI_designLayoutName": return "ACT I";
                case "CTA_designLayoutName": return "CTA";
                case "keyPoint_designLayoutName": return "Key Point";
                case "explanation_designLayoutName": return "Explanation";
                case "detail_designLayoutName": return "Detail";
                case "actI_slideTitle": return "ACT I";
                case "nbDefaultSlides_inDefaultTemplate": return "5";
                case "after_import_choice":
                case "after_set_to_x_minutes_choice":
                // These values are read back through Enum.Parse, so this text must name a member
                // of each of the three choice enums.
                case "after_apply_final_design_choice": return "noChoice";
                // Only the four actIIScene titles reach this branch. The character after the
                // ten-letter prefix actIIScene is the scene number, so actIIScene3_slideTitle
                // gives ACT II - Scene 3.
                default: return "ACT II - Scene " + setting.Substring("actIIScene".Length, 1);
            }
        }

        /// <summary>
        /// The held value; with useDefault, the default where none is held (else null).
        /// </summary>
        private string get(string setting, bool useDefault)
        {
            string value;
            if (settings.TryGetValue(setting, out value))
                return value;
            // Without useDefault, a setting that is not held gives null. This lets a caller tell
            // whether a file or a set call supplied the value.
            return useDefault ? getDefault(setting) : null;
        }

        private bool getBool(string setting, bool useDefault)
        {
            // Only the exact lowercase text true counts: True, 1, or a null from get all read as
            // false. With useDefault false, a setting that is not held and one held as false
            // therefore look the same.
            return get(setting, useDefault) == "true";
        }

        private void set(string setting, object value)
        {
            // bool.ToString gives True or False, so the text is lowered to match getBool's test.
            // Other values keep their ToString form, such as 5 for an int or the member name for
            // an enum, which Enum.Parse reads back. A null value throws, because ToString is
            // called on it.
            settings[setting] = value is bool ? value.ToString().ToLower() : value.ToString();
        }

        public bool automaticMode { get { return getBool("automaticMode", true); } set { set("automaticMode", value); } }
        public bool mastersGroupedAsLayouts { get { return get_mastersGroupedAsLayouts(true); } set { set("mastersGroupedAsLayouts", value); } }
        public bool get_mastersGroupedAsLayouts(bool useDefault) { return getBool("mastersGroupedAsLayouts", useDefault); }

        /// <summary>
        /// Each paired get_ method lets a caller read only the held value, which is null when the
        /// setting is not held. The property passes true and gets the default instead.
        /// </summary>
        public string defaultFont_Word { get { return get_defaultFont_Word(true); } set { set("defaultFont_Word", value); } }
        public string get_defaultFont_Word(bool useDefault) { return get("defaultFont_Word", useDefault); }
        public string defaultFont_PowerPoint { get { return get_defaultFont_PowerPoint(true); } set { set("defaultFont_PowerPoint", value); } }
        public string get_defaultFont_PowerPoint(bool useDefault) { return get("defaultFont_PowerPoint", useDefault); }

        public string topMaster_sketchDesignName { get { return get_topMaster_sketchDesignName(true); } set { set("topMaster_sketchDesignName", value); } }
        public string get_topMaster_sketchDesignName(bool useDefault) { return get("topMaster_sketchDesignName", useDefault); }
        public string topMaster_designLayoutName { get { return get_topMaster_designLayoutName(true); } set { set("topMaster_designLayoutName", value); } }
        public string get_topMaster_designLayoutName(bool useDefault) { return get("topMaster_designLayoutName", useDefault); }

        public string actI_sketchDesignName { get { return get_actI_sketchDesignName(true); } set { set("actI_sketchDesignName", value); } }
        public string get_actI_sketchDesignName(bool useDefault) { return get("actI_sketchDesignName", useDefault); }
        public string CTA_sketchDesignName { get { return get_CTA_sketchDesignName(true); } set { set("CTA_sketchDesignName", value); } }
        public string get_CTA_sketchDesignName(bool useDefault) { return get("CTA_sketchDesignName", useDefault); }
        public string keyPoint_sketchDesignName { get { return get_keyPoint_sketchDesignName(true); } set { set("keyPoint_sketchDesignName", value); } }
        public string get_keyPoint_sketchDesignName(bool useDefault) { return get("keyPoint_sketchDesignName", useDefault); }
        public string explanation_sketchDesignName { get { return get_explanation_sketchDesignName(true); } set { set("explanation_sketchDesignName", value); } }
        public string get_explanation_sketchDesignName(bool useDefault) { return get("explanation_sketchDesignName", useDefault); }
        public string detail_sketchDesignName { get { return get_detail_sketchDesignName(true); } set { set("detail_sketchDesignName", value); } }
        public string get_detail_sketchDesignName(bool useDefault) { return get("detail_sketchDesignName", useDefault); }

        public string actI_designLayoutName { get { return get_actI_designLayoutName(true); } set { set("actI_designLayoutName", value); } }
        public string get_actI_designLayoutName(bool useDefault) { return get("actI_designLayoutName", useDefault); }
        public string CTA_designLayoutName { get { return get_CTA_designLayoutName(true); } set { set("CTA_designLayoutName", value); } }
        public string get_CTA_designLayoutName(bool useDefault) { return get("CTA_designLayoutName", useDefault); }
        public string keyPoint_designLayoutName { get { return get_keyPoint_designLayoutName(true); } set { set("keyPoint_designLayoutName", value); } }
        public string get_keyPoint_designLayoutName(bool useDefault) { return get("keyPoint_designLayoutName", useDefault); }
        public string explanation_designLayoutName { get { return get_explanation_designLayoutName(true); } set { set("explanation_designLayoutName", value); } }
        public string get_explanation_designLayoutName(bool useDefault) { return get("explanation_designLayoutName", useDefault); }
        public string detail_designLayoutName { get { return get_detail_designLayoutName(true); } set { set("detail_designLayoutName", value); } }
        public string get_detail_designLayoutName(bool useDefault) { return get("detail_designLayoutName", useDefault); }

        public string actI_slideTitle { get { return get("actI_slideTitle", true); } set { set("actI_slideTitle", value); } }
        public string actIIScene1_slideTitle { get { return get_actIISceneN_slideTitle(1); } set { set("actIIScene1_slideTitle", value); } }
        public string actIIScene2_slideTitle { get { return get_actIISceneN_slideTitle(2); } set { set("actIIScene2_slideTitle", value); } }
        public string actIIScene3_slideTitle { get { return get_actIISceneN_slideTitle(3); } set { set("actIIScene3_slideTitle", value); } }
        public string actIIScene4_slideTitle { get { return get_actIISceneN_slideTitle(4); } set { set("actIIScene4_slideTitle", value); } }

        /// <summary>
        /// Scene n's section title; null for a scene past the four that the template holds.
        /// </summary>
        public string get_actIISceneN_slideTitle(int n)
        {
            // For example, n = 2 reads actIIScene2_slideTitle and falls back to ACT II - Scene 2;
            // n = 0 or n = 5 gives null without a lookup.
            return n >= 1 && n <= 4 ? get("actIIScene" + n + "_slideTitle", true) : null;
        }

        /// <summary>
        /// The text is parsed on every read, so file text that is not an integer throws
        /// FormatException here rather than at load time.
        /// </summary>
        public int nbDefaultSlides_inDefaultTemplate { get { return int.Parse(get("nbDefaultSlides_inDefaultTemplate", true)); } set { set("nbDefaultSlides_inDefaultTemplate", value); } }

        public actAfterImportStoryActions after_import_choice
        {
            // Enum.Parse is case-sensitive and throws ArgumentException for text that names no
            // member; it also accepts numeric text.
            get { return (actAfterImportStoryActions)Enum.Parse(typeof(actAfterImportStoryActions), get("after_import_choice", true)); }
            set { set("after_import_choice", value); }
        }

        public actAfterSetToXMinutesModeActions after_set_to_x_minutes_choice
        {
            get { return (actAfterSetToXMinutesModeActions)Enum.Parse(typeof(actAfterSetToXMinutesModeActions), get("after_set_to_x_minutes_choice", true)); }
            set { set("after_set_to_x_minutes_choice", value); }
        }

        public actAfterSetFinalDesignActions after_apply_final_design_choice
        {
            get { return (actAfterSetFinalDesignActions)Enum.Parse(typeof(actAfterSetFinalDesignActions), get("after_apply_final_design_choice", true)); }
            set { set("after_apply_final_design_choice", value); }
        }
    }
}
