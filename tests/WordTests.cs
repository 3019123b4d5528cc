/*
 * Writes a story whose key point rows use vertical merges, reads it back through WordTools, and
 * checks how the merged cells are folded into the key point tree.
 */
using System.IO;
using CaldeBex.Word;
using Xunit;

namespace CaldeBex.Tests
{
    public class WordTests
    {
        [Fact]
        public void AMergedCellCarriesTheKeyPointOrExplanationOfTheRowAbove()
        {
            string file = Path.Combine(Path.GetTempPath(), "caldebex-merged.docx");
            // Null cells continue the cell above: the second row carries on KP1, E1 and D1, adding
            // only X2; the third carries on KP1 with a new explanation E2.
            Tests.Story.Write(file, new[] { "KP1", "E1", "D1", "X1" }, new[] { null, null, null, "X2" }, new[] { null, "E2", "D2" }, new[] { "KP2" });
            WordTools word = new WordTools();
            object application = null;

            CaldeBex.Word.Story story = word.getStory(application, word.loadDocument(file, ref application));
            // Quitting before the asserts means a failing assert leaves no application open.
            word.quitApplication(application);

            Assert.Equal(new object[] { "My Story", "At the office", "A manager", "Lost", "Found", "Act now" }, new object[] { story.title, story.setting, story.role, story.pointA, story.pointB, story.CTA });
            Assert.Equal(2, story.keyPoints.Count);
            KeyPoint first = (KeyPoint)story.keyPoints[0];
            Assert.Equal(2, first.explanations.Count);
            Detail detail = (Detail)((Explanation)first.explanations[0]).details[0];
            // X2's detail cell merges into D1, so both extra details belong to one detail.
            Assert.Equal(new object[] { "X1", "X2" }, detail.extraDetails.ToArray());
            Assert.Equal("D2", ((Detail)((Explanation)first.explanations[1]).details[0]).detail);
            // The KP2 row has only its first cell, so it gets no explanation.
            Assert.Empty(((KeyPoint)story.keyPoints[1]).explanations);
        }
    }
}
