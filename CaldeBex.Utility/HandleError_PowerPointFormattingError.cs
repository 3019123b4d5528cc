/*
 * Formatting-error dialog whose OK handler records delete-slides or abort in actionResult.
 */
using System.Windows.Forms;

namespace CaldeBex.Utility {
    public partial class HandleError_PowerPointFormattingError : Form {
        public HandleError_PowerPointFormattingError() {
            InitializeComponent();
        }
    }
}
