/*
 * Calls the add-in's ribbon callbacks and button handlers directly, answering the windows they
 * open, and checks the custom UI, the layouts, hidden slides and views left by import, final
 * design and the minute modes, and the configuration saved by the toggle and the restore.
 * LaunchTests checks the handlers that start another program by putting a recording shell script
 * in that program's place.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using CaldeBex.Utility;
using Microsoft.Office.Core;
using Xunit;
using PP = Microsoft.Office.Interop.PowerPoint;

namespace CaldeBex.Tests
{
    /// <summary>The ribbon's handlers, called as PowerPoint's stand-in calls them.</summary>
    public class RibbonTests : AddInTest
    {
        /// <summary>
        /// After import this gives twelve slides: six fixed ones, then KP1, E1, D1, X1, KP2 and E2.
        /// </summary>
        private static readonly string[][] story = { new[] { "KP1", "E1", "D1", "X1" }, new[] { "KP2", "E2" } };

        private void ImportStory()
        {
            PickStory(story);
            Import(User.Press("Do nothing", "OK"));
        }

        [Fact]
        public void J2_TheRibbonNamesEveryControlWithItsLabelAndTipAndShowsTheAutomaticMode()
        {
            XElement ui = XElement.Parse(((IRibbonExtensibility)addIn).GetCustomUI("Microsoft.PowerPoint.Presentation"));
            var controls = ui.Descendants().Where(e => e.Attribute("getLabel") != null).ToList();

            Assert.Equal("getRibbon", (string)ui.Attribute("onLoad"));
            // Thirteen controls have a label callback, and seven of them take their image from
            // getLogo.
            Assert.Equal(13, controls.Count);
            Assert.All(controls, c => Assert.NotEqual(string.Empty, addIn.getLabel(RibbonControl((string)c.Attribute("id")))));
            Assert.All(controls.Where(c => c.Attribute("getSupertip") != null), c => Assert.NotEqual(string.Empty, addIn.getSupertip(RibbonControl((string)c.Attribute("id")))));
            Assert.Equal(7, controls.Count(c => (string)c.Attribute("getImage") == "getLogo"));
            // Automatic mode is on by default, so the toggle reads as pressed.
            Assert.True(addIn.getPressed(RibbonControl("button_toggleAutomaticMode")));
        }

        [Fact]
        public void J2_AnIconThatCannotBeConvertedIsReportedAndLeftOut()
        {
            // It starts non-null so that the null checked below shows getLogo ran and returned
            // null.
            object picture = "none yet";
            var seen = User.Answers(() => picture = addIn.getLogo(RibbonControl("button5Minutes")), User.Press("OK"));

            Assert.Null(picture);
            // Only the message's prefix and its closing marker are checked.
            Assert.StartsWith("IXRANO ToolBox: Message:", seen[0]);
            Assert.EndsWith("[45775033]", seen[0]);
        }

        [Fact]
        public void J4_ApplyFinalDesignGivesEachSketchItsDesignThenRunsTheFollowUp()
        {
            ImportStory();

            User.Answers(() => addIn.button_applyFinalDesign_Click(RibbonControl("button_applyFinalDesign")), User.Press("Edit slide", "OK"));

            Assert.Equal(new[] { "ACT I", "ACT I", "ACT I", "ACT I", "ACT I", "CTA", "Key Point", "Explanation", "Detail", "Detail", "Key Point", "Explanation" },
                Layouts().Select(l => l.Replace("IXRANO Final Design/", string.Empty)));
            // The first slide keeps its title layout.
            Assert.Equal(PP.PpSlideLayout.ppLayoutTitle, application.ActivePresentation.Slides[1].Layout);
            Assert.Equal(PP.PpViewType.ppViewNormal, application.ActiveWindow.ViewType);
        }

        [Fact]
        public void ApplyFinalDesignAsksAboutAnUnknownSlideOutsideAutomaticMode()
        {
            ImportStory();
            // The stray slide is the 13th, after the twelve imported ones.
            AddSlide("Stray");
            Save(c => { c.automaticMode = false; c.after_apply_final_design_choice = actAfterSetFinalDesignActions.doNothing; });

            // The answer chooses to hide the stray slide and presses Ausführen.
            User.Answers(() => addIn.button_applyFinalDesign_Click(RibbonControl("button_applyFinalDesign")), User.Press("radioButton_hideSlide", "Ausführen"));

            Assert.Equal(MsoTriState.msoTrue, application.ActivePresentation.Slides[13].SlideShowTransition.Hidden);
            // Index 10 is the 11th slide, KP2, so the design is still applied after the question.
            Assert.Equal("IXRANO Final Design/Key Point", Layouts()[10]);
            Assert.Equal(PP.PpViewType.ppViewSlideSorter, application.ActiveWindow.ViewType);
        }

        [Theory]
        [InlineData("button_setTo5MinutesMode_Click", "My Story,At the office,A manager,Lost,Found,Act now,KP1,KP2")]
        [InlineData("button_setTo15MinutesMode_Click", "My Story,At the office,A manager,Lost,Found,Act now,KP1,E1,KP2,E2")]
        [InlineData("button_setTo45MinutesMode_Click", "My Story,At the office,A manager,Lost,Found,Act now,KP1,E1,D1,X1,KP2,E2")]
        public void J5_J6_J7_MinutesShowEachCategoryOfItsVersionAndHideSectionsAndUnknownSlides(string handler, string shown)
        {
            AddSlide("ACT I");
            ImportStory();
            AddSlide("Stray");

            // The handler is found by name and invoked through reflection; only the follow-up
            // question comes, answered with Do nothing.
            User.Answers(() => addIn.GetType().GetMethod(handler).Invoke(addIn, new object[] { RibbonControl(handler) }), User.Press("Do nothing", "OK"));

            Assert.Equal(shown.Split(','), Shown());
            Assert.Equal(PP.PpViewType.ppViewSlideSorter, application.ActiveWindow.ViewType);
        }

        [Fact]
        public void MinutesAskAboutAnUnknownSlideOutsideAutomaticModeAndLaunchTheSavedShow()
        {
            ImportStory();
            AddSlide("Stray");
            // Slide 3 is selected first, so the last check shows the selection back at slide 1
            // once the saved show is launched.
            application.ActivePresentation.Slides[3].Select();
            Save(c => { c.automaticMode = false; c.after_set_to_x_minutes_choice = actAfterSetToXMinutesModeActions.launchShow; });

            User.Answers(() => addIn.button_setTo5MinutesMode_Click(RibbonControl("button5Minutes")),
                form => { User.Find(form, "comboBox_newDesignName").Text = "CTA Sketch"; User.Press("radioButton_applyNewDesign", "Ausführen")(form); });

            Assert.Equal("IXRANO Sketches/CTA Sketch", Layouts()[12]);
            Assert.Equal("Stray", Shown().Last());
            Assert.Equal(1, application.ActiveWindow.SelectedSlide.SlideIndex);
        }

        [Fact]
        public void J8_TheToggleSavesTheAutomaticModeThatItShows()
        {
            // false is the toggle's new pressed state, passed as the ribbon passes it.
            addIn.button_autoConfiguration_Click(RibbonControl("button_toggleAutomaticMode"), false);

            Assert.False(Saved().automaticMode);
            Assert.False(addIn.getPressed(RibbonControl("button_toggleAutomaticMode")));
        }

        [Fact]
        public void J10_RestoreWritesTheDefaultsAndRefreshesTheToggle()
        {
            Save(c => { c.automaticMode = false; c.defaultFont_PowerPoint = "Verdana"; });

            var seen = User.Answers(() => addIn.button_restoreConfiguration_Click(RibbonControl("button_restoreDefaultConfiguration")), User.Press("OK"));

            // The first text seen is the restore notification.
            Assert.Equal("IXRANO Toolbox Notification: The default configuration was restored", seen[0]);
            Assert.True(Saved().automaticMode);
            Assert.Equal("Arial", Saved().get_defaultFont_PowerPoint(false));
            Assert.Equal(new[] { "button_toggleAutomaticMode" }, ribbon.Invalidated);
        }
    }

    /// <summary>
    /// The launches: their program and addresses are hidden strings, so a program under the hidden
    /// program's marker name, in the current folder, stands in to record what it is handed.
    /// </summary>
    public class LaunchTests : AddInTest
    {
        /// <summary>
        /// Working folder for the recording script; it is made the current directory for each test
        /// and the previous one is restored in Dispose.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "caldebex-launch");
        private readonly string recorded;
        private readonly string previousFolder = Environment.CurrentDirectory;

        public LaunchTests()
        {
            Directory.CreateDirectory(folder);
            recorded = Path.Combine(folder, "arguments.txt");
            File.Delete(recorded);
            // Deleting a script left by an earlier test means a test that installs none sees its
            // launch fail.
            File.Delete(Path.Combine(folder, "[45776841]"));
            Environment.CurrentDirectory = folder;
        }

        public override void Dispose()
        {
            Environment.CurrentDirectory = previousFolder;
            base.Dispose();
        }

        private string Launched()
        {
            // Polls up to 100 times at 50 ms, about five seconds, for the recorded file, then
            // waits 50 ms more so the script has finished writing it.
            for (int i = 0; i < 100 && !File.Exists(recorded); i++)
                System.Threading.Thread.Sleep(50);
            System.Threading.Thread.Sleep(50);
            return File.ReadAllText(recorded).Trim();
        }

        private void InstallLauncher()
        {
            string launcher = Path.Combine(folder, "[45776841]");
            // The script writes all its arguments, joined by spaces, to the recorded file; chmod
            // makes it executable.
            File.WriteAllText(launcher, "#!/bin/sh\necho \"$@\" > '" + recorded + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x '" + launcher + "'").WaitForExit();
        }

        [Fact]
        public void J11_GiveToAFriendHandsBothAddressesEscapedToTheLaunch()
        {
            InstallLauncher();
            User.Answers(() => addIn.button_giveToAFriend_Click(RibbonControl("button_giveToAFriend")),
                form =>
                {
                    User.Find(form, "textBox_senderEmail").Text = "me@home.org";
                    User.Find(form, "textBox_recipientEmails").Text = "a@b.org; c&d@e.org";
                    User.Press("Give It Now!")(form);
                });

            Assert.Equal("[45776700]me%40home.org[45776757]a%40b.org%3B%20c%26d%40e.org[45776751]", Launched());
        }

        [Fact]
        public void J11_CancelLaunchesNothing()
        {
            InstallLauncher();
            User.Answers(() => addIn.button_giveToAFriend_Click(RibbonControl("button_giveToAFriend")), User.Press("Cancel"));

            // Gives any launch 300 ms to write before checking that none did.
            System.Threading.Thread.Sleep(300);
            Assert.False(File.Exists(recorded));
        }

        [Theory]
        [InlineData("button_shareExperience_Click", "[45776743]")]
        [InlineData("button_openWebsite_Click", "[45776532]")]
        [InlineData("button_help_Click", "[45776594]{0}[45776438]")]
        public void J12_J13_J14_EachLaunchesItsAddress(string handler, string address)
        {
            InstallLauncher();
            // The help address includes the installation folder, put into {0} below.
            addIn.GetType().GetMethod(handler).Invoke(addIn, new object[] { RibbonControl(handler) });

            Assert.Equal(string.Format(address, ConfigurationUtility.getInstallationFolder()), Launched());
        }

        [Fact]
        public void ALaunchThatFailsIsReportedInABox()
        {
            // No script is installed here, so the launch fails and is reported in a message box.
            var seen = User.Answers(() => addIn.button_openWebsite_Click(RibbonControl("button_openWebsite")), User.Press("OK"));

            Assert.StartsWith("IXRANO ToolBox: Message:", seen[0]);
            Assert.EndsWith("[45775033]", seen[0]);
        }
    }
}
