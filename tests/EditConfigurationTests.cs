/*
 * Drives the configuration dialog through the ribbon's edit handler, answering each window it
 * opens in turn, and checks the values it loads, what OK and restore save, and which ribbon
 * control is refreshed afterwards. The saved configuration is read back with Saved.
 */
using System.Windows.Forms;
using CaldeBex.Utility;
using Xunit;

namespace CaldeBex.Tests
{
    public class EditConfigurationTests : AddInTest
    {
        private static ComboBox Combo(Form form, string name)
        {
            return (ComboBox)User.Find(form, name);
        }

        /// <summary>
        /// Each answer acts on one window the handler opens, in the order given.
        /// </summary>
        private void Edit(params System.Action<Form>[] answers)
        {
            User.Answers(() => addIn.button_editConfiguration_Click(RibbonControl("button_editConfiguration")), answers);
        }

        [Fact]
        public void J9_TheDialogOpensOnTheSavedChoicesAndOkSavesEveryFieldThenRefreshesTheToggle()
        {
            Save(c =>
            {
                c.after_import_choice = actAfterImportStoryActions.sketchScreen;
                c.after_set_to_x_minutes_choice = actAfterSetToXMinutesModeActions.launchShow;
                c.after_apply_final_design_choice = actAfterSetFinalDesignActions.editSlide;
            });
            int[] loaded = null;

            // The first answer reads the three combo boxes, changes them and presses the dialog's
            // OK button; the second presses OK on the box that follows.
            Edit(form =>
                {
                    loaded = new[] { Combo(form, "afterImportCombo").SelectedIndex, Combo(form, "afterSetToXMinutesMasterCombo").SelectedIndex, Combo(form, "afterFinalDesignCombo").SelectedIndex };
                    Combo(form, "afterImportCombo").SelectedIndex = 2;
                    Combo(form, "afterSetToXMinutesMasterCombo").SelectedIndex = 1;
                    Combo(form, "afterFinalDesignCombo").SelectedIndex = 1;
                    User.Find(form, "defaultFontTextBox_PowerPoint").Text = "Verdana";
                    User.Press("okButton")(form);
                },
                User.Press("OK"));

            // The saved sketchScreen, launchShow and editSlide show as indices 1, 0 and 0; the
            // indices 2, 1 and 1 set above are saved as writeNarration, doNothing and doNothing.
            Assert.Equal(new[] { 1, 0, 0 }, loaded);
            ConfigurationUtility saved = Saved();
            Assert.Equal(actAfterImportStoryActions.writeNarration, saved.after_import_choice);
            Assert.Equal(actAfterSetToXMinutesModeActions.doNothing, saved.after_set_to_x_minutes_choice);
            Assert.Equal(actAfterSetFinalDesignActions.doNothing, saved.after_apply_final_design_choice);
            Assert.Equal("Verdana", saved.defaultFont_PowerPoint);
            // Only the automatic-mode toggle is refreshed.
            Assert.Equal(new[] { "button_toggleAutomaticMode" }, ribbon.Invalidated);
        }

        [Fact]
        public void GroupingMastersListsTheMastersLayoutsAndOtherwiseTheDesigns()
        {
            // The import brings in the sketch and final design masters, so the dialog has layouts
            // and designs to list.
            PickStory(new[] { "KP1" });
            Import(User.Press("Do nothing", "OK"));
            object[] grouped = null, ungrouped = null;

            Edit(form =>
            {
                grouped = new object[Combo(form, "actILayoutComboBox").Items.Count];
                Combo(form, "actILayoutComboBox").Items.CopyTo(grouped, 0);
                ((CheckBox)User.Find(form, "groupMastersAction1")).Checked = false;
                ungrouped = new object[Combo(form, "actILayoutComboBox").Items.Count];
                Combo(form, "actILayoutComboBox").Items.CopyTo(ungrouped, 0);
                User.Press("cancelButton")(form);
            });

            Assert.Equal(new object[] { "ACT I Sketch", "CTA Sketch", "Detail Sketch", "Explanation Sketch", "Key Point Sketch" }, grouped);
            Assert.Equal(new object[] { "IXRANO Final Design", "IXRANO Sketches", "Office Theme" }, ungrouped);
            // Cancel leaves the saved grouping setting true.
            Assert.True(Saved().mastersGroupedAsLayouts);
        }

        [Fact]
        public void RestoreDefaultsRewritesTheFileAndReloadsTheDialog()
        {
            Save(c => c.after_apply_final_design_choice = actAfterSetFinalDesignActions.editSlide);
            int reloaded = -1;

            // The restore button asks for confirmation, answered with OK, and the dialog then
            // shows again with the reloaded values, which the third answer reads before
            // cancelling.
            Edit(form => User.Press("restoreDefaultButton")(form),
                User.Press("OK"),
                form => { reloaded = Combo(form, "afterFinalDesignCombo").SelectedIndex; User.Press("cancelButton")(form); });

            // Index 2 of the final design combo box stands for the restored noChoice.
            Assert.Equal(2, reloaded);
            Assert.Equal(actAfterSetFinalDesignActions.noChoice, Saved().after_apply_final_design_choice);
        }
    }
}
