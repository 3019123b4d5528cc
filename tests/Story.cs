using System.Collections.Generic;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace CaldeBex.Tests
{
    /// <summary>A Word FDR story: the first table of a .docx, laid out as the README says.</summary>
    public static class Story
    {
        /// <summary>
        /// Each key point row holds the texts of columns 1 to 4; null is a cell that a vertical
        /// merge carries on from the row above.
        /// </summary>
        public static void Write(string path, params string[][] keyPointRows)
        {
            List<string[]> rows = new List<string[]>
            {
                new[] { "My Story" }, new[] { "Story" }, new[] { "Setting", "At the office" }, new[] { "Role", "A manager" },
                new[] { "Point A", "Call to action", "Point B" }, new[] { "Lost", "Act now", "Found" },
                new[] { "ACT II" }, new[] { "Key point", "Explanation", "Detail", "Extra detail" }
            };
            rows.AddRange(keyPointRows);
            using (WordprocessingDocument document = WordprocessingDocument.Create(path, WordprocessingDocumentType.Document))
            {
                Table table = new Table();
                for (int r = 0; r < rows.Count; r++)
                {
                    TableRow row = new TableRow();
                    for (int c = 0; c < rows[r].Length; c++)
                    {
                        bool merged = rows[r][c] == null;
                        bool mergeStarts = !merged && r + 1 < rows.Count && rows[r + 1].Length > c && rows[r + 1][c] == null;
                        TableCell cell = new TableCell(new Paragraph(new Run(new Text(rows[r][c] ?? string.Empty))));
                        if (merged || mergeStarts)
                            cell.PrependChild(new TableCellProperties(new VerticalMerge { Val = merged ? MergedCellValues.Continue : MergedCellValues.Restart }));
                        row.Append(cell);
                    }
                    table.Append(row);
                }
                document.AddMainDocumentPart().Document = new Document(new Body(new Paragraph(new Run(new Text("IXRANO story"))), table));
            }
        }
    }
}
