/*
 * Warning dialog offering three radio choices when slides do not match the configuration; OK
 * copies the checked choice into actionResult and closes.
 */
using System;
using System.Windows.Forms;

namespace CaldeBex.Utility {
    public partial class HandleError_PowerPointDefaultSlidesMismatch : Form {
        public HandleError_PowerPointDefaultSlidesMismatch() {
            InitializeComponent();
            // Deleting slides starts selected, so OK normally has a choice to map.
            deleteSlides.Checked = true;
        }

        private void OnSave_Click(object sender, EventArgs e) {
            // With nothing checked, a prompt is shown and the dialog stays open, leaving
            // actionResult unset.
            if(!updateConfiguration.Checked && !deleteSlides.Checked && !doNothing.Checked) {
                MessageBox.Show("Please select one of the listed options", "Warning");
                return;
            }
            // deleteSlides is tested first, then updateConfiguration, and doNothing is the
            // fallback.
            if(deleteSlides.Checked) {
                actionResult = HandleErrorUtility.PowerPointDefaultSlidesMismatchActions.deleteExistingSlides;
            }
            else if(updateConfiguration.Checked) {
                actionResult = HandleErrorUtility.PowerPointDefaultSlidesMismatchActions.updateConfiguration;
            }
            else {
                actionResult = HandleErrorUtility.PowerPointDefaultSlidesMismatchActions.doNothing;
            }
            this.Close();
        }
    }
}
