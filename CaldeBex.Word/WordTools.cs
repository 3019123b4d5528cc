/*
 * Reads a story outline from the first table of a Word document through Office interop.
 * loadDocument waits until the file can be opened exclusively, then starts a hidden Word instance,
 * opens the file read-only and hands the instance back through its ref parameter. getStory loads
 * the default Word configuration and passes it, with the application and document, to
 * parseDocumentTable. That method reads header fields from fixed cells and, from row 9 on, builds
 * the key point, explanation, detail and extra-detail tree by column. The caller owns the Word
 * instance and ends it with quitApplication.
 */
using System;

namespace CaldeBex.Word {
    using Word = Microsoft.Office.Interop.Word;

    public class WordTools {

        public WordTools() {}

        /// <summary>
        /// 获取故事
        /// </summary>
        /// <param name="application">Word应用程序</param>
        /// <param name="document">Word文档</param>
        /// <returns>完整的故事BOX</returns>
        public Story getStory(object application , object document) {
            Word.Application app = (Word.Application)application ;
            Word.Document doc = (Word.Document)document ;
            CaldeBex.Utility.ConfigurationUtility config = new CaldeBex.Utility.ConfigurationUtility(CaldeBex.Utility.ConfiguredApplication.WORD);
            config.loadConfiguration(config.getDefaultConfigurationName());
            return this.parseDocumentTable(app , doc , config);
        }

        /// <summary>
        /// 尝试打开文件,若文件已经打开则抛出异常,若打开则得到app和doc
        /// </summary>
        /// <param name="fileName">打开的文件名</param>
        /// <param name="wordApplication">app</param>
        public object loadDocument(string fileName , ref object wordApplication)
        {

            bool res = false;
            System.IO.FileStream fs = null;
            do {
                try {
                    // The stream is closed at once; it only tests that no other process holds the
                    // file open.
                    fs = System.IO.File.Open(fileName, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None);
                    fs.Close();
                    res = true;
                } catch (System.IO.IOException e) when (!(e is System.IO.FileNotFoundException || e is System.IO.DirectoryNotFoundException)) {
                    if (fs != null) fs.Close();
                    CaldeBex.Utility.HandleErrorUtility.DocumentAlreadyOpenedActions choice = CaldeBex.Utility.HandleErrorUtility.DocumentAlreadyOpened(fileName);
                    switch (choice) {
                        case CaldeBex.Utility.HandleErrorUtility.DocumentAlreadyOpenedActions.stopImport:
                            throw new Exception(string.Empty);
                        default:
                            res = false;
                            break;
                    }
                }
            } while (res == false);

            // A new Word instance is started on every call. It is assigned to the ref parameter
            // before Open, so the caller can still quit it if opening fails.
            Word.Application appCls = new Word.ApplicationClass();
            wordApplication = appCls;
            object nullobject = System.Reflection.Missing.Value;
            object isreadonly = true;
            object isvisible = false;
            Object myfile = fileName;
            appCls.Documents.Open(ref myfile, ref nullobject, ref isreadonly, ref nullobject, ref nullobject, ref nullobject, ref nullobject, ref nullobject, ref nullobject, ref nullobject, ref nullobject, ref isvisible, ref nullobject, ref nullobject, ref nullobject, ref nullobject);
            // In the fresh instance, the active document is the one just opened.
            return appCls.ActiveDocument;
        }

        /// <summary>
        /// 退出应用程序
        /// </summary>
        public void quitApplication(object wordApplication) {
            Word.Application app = (Word.Application)wordApplication;
            // Any changes in the documents are discarded. The cast to _Application makes the call
            // resolve to the Quit method rather than the event of the same name.
            object saveopt = Word.WdSaveOptions.wdDoNotSaveChanges;
            object nullobj = System.Reflection.Missing.Value;
            ((Word._Application)app).Quit(ref saveopt, ref nullobj, ref nullobj);
        }

        /// <summary>
        /// 从word中的第一个表格获取书写书
        /// </summary>
        /// <param name="document">当前的word文档</param>
        /// <param name="configuration">xml配置文档</param>
        /// <returns>完整的故事BOX</returns>
        protected Story parseDocumentTable(Word.Application application , Word.Document document, CaldeBex.Utility.ConfigurationUtility configuration) {
            
            // Word tables are indexed from 1, so Tables[1] is the first table.
            if (document.Tables.Count < 1) {
                throw new Exception("当前活动word文档中不存在表格.");
            }
            Word.Table active_table = document.Tables[1];

            Story story = new Story();

            // parse title
            try {
                // Each header cell is read in its own try. A cell that cannot be read leaves its
                // field at the empty string set by the Story constructor.
                story.title = cleanString(active_table.Cell(1, 1).Range.Text);
            } catch {}

            try {
                story.setting = cleanString(active_table.Cell(3, 2).Range.Text);
            } catch {}

            try {
                story.role = cleanString(active_table.Cell(4, 2).Range.Text);
            } catch {}

            try {
                story.pointA = cleanString(active_table.Cell(6, 1).Range.Text);
            } catch {}

            try {
                story.pointB = cleanString(active_table.Cell(6, 3).Range.Text);
            } catch {}

            try {
                story.CTA = cleanString(active_table.Cell(6, 2).Range.Text);
            } catch {}

            // parse keypoints
            
            // parse starts from the 9th row
            int keyPointsIdx = -1,
                explanationsIdx = -1,
                detailsIdx = -1,
                extraDetailsIdx = -1;
            // Each index points at the last item added at its level, and -1 means none yet. A
            // readable cell in a column adds an item at that level and resets the child index.
            // Later columns in the row, and later rows, therefore attach to it. If Cell throws for
            // a column, that level is skipped for the row. Example: row 9 fills all four columns;
            // row 10 yields cells only in columns 3 and 4. Then row 10 adds detail 1 under
            // explanation 0 of key point 0, with one extra detail.
            for (int row = 9; row <= active_table.Rows.Count; row ++ ) {

                string cellText;

                try {
                    cellText = cleanString(active_table.Cell(row, 1).Range.Text);
                    keyPointsIdx++;
                    explanationsIdx = -1;
                    story.keyPoints.Add(new KeyPoint(cellText));
                } catch {}

                try {
                    cellText = cleanString(active_table.Cell(row, 2).Range.Text);
                    // The index advances before the Add. If the parent lookup fails (keyPointsIdx
                    // is still -1), the index stays advanced even though nothing was added.
                    explanationsIdx ++;
                    detailsIdx = -1;
                    ((KeyPoint)story.keyPoints[keyPointsIdx]).explanations.Add(new Explanation(cellText));
                } catch {}

                try {
                    cellText = cleanString(active_table.Cell(row, 3).Range.Text);
                    detailsIdx ++;
                    extraDetailsIdx = -1;
                    ((Explanation)((KeyPoint)story.keyPoints[keyPointsIdx]).explanations[explanationsIdx]).details.Add(new Detail(cellText));
                } catch{ }

                try {
                    cellText = cleanString(active_table.Cell(row, 4).Range.Text);
                    extraDetailsIdx ++ ;
                    ((Detail)((Explanation)((KeyPoint)story.keyPoints[keyPointsIdx]).explanations[explanationsIdx]).details[detailsIdx]).extraDetails.Add(cellText) ;
                } catch { }

            }

            return story;
        }

        /// <summary>
        /// 截断字符串
        /// </summary>
        private string subStr(string str, int maxLength) {
            if (maxLength < 0) {
                return string.Empty;
            }
            // A negative or zero maxLength, or an empty string, gives the empty string. Otherwise
            // the result is a prefix of at most maxLength characters, for example ("abcdef", 4)
            // gives "abcd".
            if (maxLength == 0 || str.Length == 0) {
                return string.Empty;
            }
            if (str.Length <= maxLength) {
                return str;
            } else {
                return str.Substring(0, maxLength);
            }
        }

        /// <summary>
        /// 清除表格中产生的莫名其妙的换行符
        /// </summary>
        private string cleanString(string str) {
            string res;
            // Word ends cell text with the "\r\a" cell marker. Every bell, CR, LF and tab is
            // removed, so a cell holding "Line1\rLine2\r\a" becomes "Line1Line2", with no
            // separator between the lines.
            res = str.Replace("\a", string.Empty);
            res = res.Replace("\r", string.Empty);
            res = res.Replace("\n", string.Empty);
            res = res.Replace("\t", string.Empty);
            return res ;
        }

    }

}
