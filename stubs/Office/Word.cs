// Stand-in of Word's object model (Microsoft.Office.Interop.Word) with only the members that WordTools
// calls. It is no Word: it reads the tables of a .docx through DocumentFormat.OpenXml.
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Microsoft.Office.Interop.Word
{
    public enum WdSaveOptions { wdDoNotSaveChanges }

    public interface _Application
    {
        Documents Documents { get; }
        Document ActiveDocument { get; }
        void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
    }

    public interface Application : _Application
    {
    }

    public class ApplicationClass : Application
    {
        private readonly Documents documents = new Documents();

        public Documents Documents { get { return documents; } }

        /// <summary>The document opened last.</summary>
        public Document ActiveDocument { get { return documents.active; } }

        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            documents.active = null;
        }
    }

    public class Documents
    {
        internal Document active;

        /// <summary>Reads the file (read only whatever is asked): only FileName is used.</summary>
        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
                             ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
                             ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible,
                             ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            using (WordprocessingDocument file = WordprocessingDocument.Open((string)FileName, false))
            {
                active = new Document(file.MainDocumentPart.Document.Body.Descendants<W.Table>().Select(t => new Table(t)).ToList());
            }
            return active;
        }
    }

    public class Document
    {
        public readonly Tables Tables;

        internal Document(List<Table> tables)
        {
            Tables = new Tables(tables);
        }
    }

    public class Tables
    {
        private readonly List<Table> list;

        internal Tables(List<Table> list)
        {
            this.list = list;
        }

        public int Count { get { return list.Count; } }

        public Table this[int Index] { get { return list[Index - 1]; } }
    }

    public class Rows
    {
        public int Count;
    }

    public class Range
    {
        public string Text;
    }

    public class Cell
    {
        public readonly Range Range = new Range();
    }

    public class Table
    {
        /// <summary>
        /// Per row, its cells' texts, each ending as Word's with the end-of-cell mark ("\r\a"); null
        /// for a cell that a vertical merge carries on.
        /// </summary>
        private readonly List<List<string>> cells = new List<List<string>>();
        public readonly Rows Rows = new Rows();

        internal Table(W.Table table)
        {
            foreach (W.TableRow row in table.Elements<W.TableRow>())
            {
                List<string> texts = new List<string>();
                foreach (W.TableCell cell in row.Elements<W.TableCell>())
                {
                    W.VerticalMerge merge = cell.TableCellProperties == null ? null : cell.TableCellProperties.VerticalMerge;
                    bool continued = merge != null && (merge.Val == null || merge.Val.Value != W.MergedCellValues.Restart);
                    texts.Add(continued ? null : string.Join("\r", cell.Elements<W.Paragraph>().Select(p => p.InnerText)) + "\r\a");
                }
                cells.Add(texts);
            }
            Rows.Count = cells.Count;
        }

        /// <summary>
        /// As Word's: the column counts the cells of the row; a cell that a vertical merge carries on
        /// from the row above does not exist, nor does one past the row's cells, and asking for it throws.
        /// </summary>
        public Cell Cell(int Row, int Column)
        {
            if (Row < 1 || Row > cells.Count || Column < 1 || Column > cells[Row - 1].Count || cells[Row - 1][Column - 1] == null)
                throw new ArgumentException("The requested member of the collection does not exist.");
            Cell cell = new Cell();
            cell.Range.Text = cells[Row - 1][Column - 1];
            return cell;
        }
    }
}
