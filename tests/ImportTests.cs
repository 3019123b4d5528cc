using System.Linq;
using CaldeBex.Utility;
using Xunit;
using PP = Microsoft.Office.Interop.PowerPoint;

namespace CaldeBex.Tests
{
    public class ImportTests : AddInTest
    {
        private static readonly string[][] story =
        {
            new[] { "KP1", "E1", "D1", "X1" },
            new[] { null, null, "D2" },
            new[] { null, "E2" },
            new[] { "KP2", "E3" }
        };

        [Fact]
        public void J3_ImportMakesTheMastersAndTheSlidesInOrderThenRunsTheChosenFollowUp()
        {
            PickStory(story);

            Import(User.Press("Write narration", "checkBox_saveChoice", "OK"));

            Assert.Equal(new[] { "My Story", "At the office", "A manager", "Lost", "Found", "Act now", "KP1", "E1", "D1", "X1", "D2", "E2", "KP2", "E3" }, Titles());
            Assert.Equal(PP.PpSlideLayout.ppLayoutTitle, application.ActivePresentation.Slides[1].Layout);
            Assert.Equal(new[] { "ACT I Sketch", "ACT I Sketch", "ACT I Sketch", "ACT I Sketch", "ACT I Sketch", "CTA Sketch", "Key Point Sketch", "Explanation Sketch", "Detail Sketch", "Detail Sketch", "Detail Sketch", "Explanation Sketch", "Key Point Sketch", "Explanation Sketch" },
                Layouts().Select(l => l.Replace("IXRANO Sketches/", string.Empty)));
            Assert.Equal("IXRANO Final Design", application.ActivePresentation.Designs[3].Name);
            Assert.Equal(PP.PpViewType.ppViewNotesPage, application.ActiveWindow.ViewType);
            Assert.Equal(actAfterImportStoryActions.writeNarration, Saved().after_import_choice);
        }
    }
}
