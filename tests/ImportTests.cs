/*
 * Imports a story picked as a table of texts and checks the order of the new slides, their layouts
 * and designs, the view each follow-up answer leaves, and how a formatting error or an already
 * opened file stops the import or lets it go on.
 */
using System.IO;
using System.Linq;
using CaldeBex.Utility;
using Xunit;
using PP = Microsoft.Office.Interop.PowerPoint;

namespace CaldeBex.Tests
{
    public class ImportTests : AddInTest
    {
        /// <summary>
        /// The story's rows; the expected titles below read the texts row by row, left to right,
        /// with no slide for a null.
        /// </summary>
        private static readonly string[][] story =
        {
            new[] { "KP1", "E1", "D1", "X1" },
            new[] { null, null, "D2" },
            new[] { null, "E2" },
            new[] { "KP2?", "E3" }
        };

        [Fact]
        public void J3_ImportMakesTheMastersAndTheSlidesInOrderThenRunsTheChosenFollowUp()
        {
            PickStory(story);

            Import(User.Press("Write narration", "checkBox_saveChoice", "OK"));

            Assert.Equal(new[] { "My Story", "At the office", "A manager", "Lost", "Found", "Act now", "KP1", "E1", "D1", "X1", "D2", "E2", "KP2?", "E3" }, Titles());
            Assert.Equal(PP.PpSlideLayout.ppLayoutTitle, application.ActivePresentation.Slides[1].Layout);
            Assert.Equal(new[] { "ACT I Sketch", "ACT I Sketch", "ACT I Sketch", "ACT I Sketch", "ACT I Sketch", "CTA Sketch", "Key Point Sketch", "Explanation Sketch", "Detail Sketch", "Detail Sketch", "Detail Sketch", "Explanation Sketch", "Key Point Sketch", "Explanation Sketch" },
                Layouts().Select(l => l.Replace("IXRANO Sketches/", string.Empty)));
            Assert.Equal("IXRANO Final Design", application.ActivePresentation.Designs[3].Name);
            // Write narration ends in the notes page view, and the checked save box stores that
            // choice.
            Assert.Equal(PP.PpViewType.ppViewNotesPage, application.ActiveWindow.ViewType);
            Assert.Equal(actAfterImportStoryActions.writeNarration, Saved().after_import_choice);
        }

        [Fact]
        public void ImportMovesTheTemplatesSectionSlidesIntoPlaceSkipsEmptyTextsAndDropsTheFourthScene()
        {
            foreach (string section in new[] { "ACT I", "ACT II - Scene 1", "ACT II - Scene 2", "ACT II - Scene 3", "ACT II - Scene 4" })
                AddSlide(section);
            PickStory(new[] { "KP1", "E1" }, new[] { "", "E2" }, new[] { "KP2", "" });

            Import(User.Press("Do nothing", "OK"));

            Assert.Equal(new[] { "My Story", "ACT I", "At the office", "A manager", "Lost", "Found", "Act now", "ACT II - Scene 1", "KP1", "E1", "ACT II - Scene 3", "KP2", "ACT II - Scene 2" }, Titles());
            Assert.Equal(PP.PpViewType.ppViewSlideSorter, application.ActiveWindow.ViewType);
        }

        [Fact]
        public void OnAnUnknownDesignTheFormattingErrorRemovesOnlyTheNewSlides()
        {
            // Outside automatic mode the import asks instead of choosing, so three answers follow:
            // update the configuration, do nothing, then delete the slides.
            Save(c => c.automaticMode = false);
            AddSlide("Keep me");
            PickStory(story);

            Import(User.Press("updateConfiguration", "OK"),
                User.Press("radioButton_doNothing", "OK"),
                User.Press("deleteSlides", "OK"));

            Assert.Equal(new[] { "Keep me" }, Titles());
            // The single slide present before the import is saved as the template's default slide
            // count.
            Assert.Equal(1, Saved().nbDefaultSlides_inDefaultTemplate);
        }

        [Fact]
        public void ADocumentAlreadyOpenedStopsTheImportOrGoesOnOnceItIsClosed()
        {
            PickStory(story);
            // A second reader holding the file with FileShare.Read keeps it open; answering Stop
            // import leaves no slides.
            using (File.Open(storyFile, FileMode.Open, FileAccess.Read, FileShare.Read))
                Import(User.Press("Stop import"));
            Assert.Empty(Titles());

            FileStream opened = File.Open(storyFile, FileMode.Open, FileAccess.Read, FileShare.Read);
            Import(form => { opened.Close(); User.Press("I understand")(form); }, User.Press("Sketch on paper", "OK"));
            Assert.Equal(14, Titles().Count);
            // Sketch on paper ends in the print preview of six-slide handouts.
            Assert.Equal(PP.PpViewType.ppViewPrintPreview, application.ActiveWindow.ViewType);
            Assert.Equal(PP.PpPrintOutputType.ppPrintOutputSixSlideHandouts, application.ActivePresentation.PrintOptions.OutputType);
        }
    }
}
