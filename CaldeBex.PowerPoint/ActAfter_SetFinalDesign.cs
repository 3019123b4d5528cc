using System;
using System.Windows.Forms;

namespace CaldeBex.PowerPoint
{
    public partial class ActAfter_SetFinalDesign : Form
    {
        /// <summary>
        /// Stays at its default until OK succeeds, because the form has no control box and OK is
        /// the only close path.
        /// </summary>
        public CaldeBex.Utility.actAfterSetFinalDesignActions actionResult;

        public ActAfter_SetFinalDesign()
        {
            InitializeComponent();
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            if (!radioButton_editSlide.Checked && !radioButton_doNothing.Checked)
            {
                System.Windows.Forms.MessageBox.Show(Res.TwNo01, Res.TwNo02);
                return;
            }

            // Any state other than "Edit slide" maps to doNothing, which is safe only because the
            // guard above requires one of the two.
            if (radioButton_editSlide.Checked)
                actionResult = CaldeBex.Utility.actAfterSetFinalDesignActions.editSlide;
            else
                actionResult = CaldeBex.Utility.actAfterSetFinalDesignActions.doNothing;

            this.Close();
        }
    }
}
