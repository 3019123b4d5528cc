/*
 * Dialog that asks which of four follow-up actions to take after a story import. The OK handler
 * rejects an empty selection and otherwise stores the chosen action in actionResult, then closes
 * the form.
 */
using System.Windows.Forms;

namespace CaldeBex.PowerPoint
{
    public partial class ActAfter_ImportStory : Form
    {
        /// <summary>
        /// Keeps the enum's default value until OK passes the selection check.
        /// </summary>
        public CaldeBex.Utility.actAfterImportStoryActions actionResult;

        public ActAfter_ImportStory()
        {
            InitializeComponent();
        }

        private void button_OK_Click(object sender, System.EventArgs e)
        {
            // With no option checked, a message is shown and the form stays open.
            if (!(radioButton_writeNarration.Checked || radioButton_sketchPaper.Checked || radioButton_doNothing.Checked || radioButton_sketchScreen.Checked))
            {
                System.Windows.Forms.MessageBox.Show(Res.TwNo01, Res.TwNo02);
                return;
            }

            // "Do nothing" falls through to doNothing.
            if (radioButton_sketchPaper.Checked)
                actionResult = CaldeBex.Utility.actAfterImportStoryActions.sketchPaper;
            else if (radioButton_sketchScreen.Checked)
                actionResult = CaldeBex.Utility.actAfterImportStoryActions.sketchScreen;
            else if (radioButton_writeNarration.Checked)
                actionResult = CaldeBex.Utility.actAfterImportStoryActions.writeNarration;
            else
                actionResult = CaldeBex.Utility.actAfterImportStoryActions.doNothing;

            // Closing comes after the assignment, so actionResult is already set once the form
            // closes.
            this.Close();
        }
    }
}
