/*
 * Warning dialog whose buttons record continue or stop import in actionResult, then close.
 */
using System.Windows.Forms;

namespace CaldeBex.Utility {
    public partial class HandleError_DocumentAlreadyOpened : Form {
        public HandleError_DocumentAlreadyOpened() {
            InitializeComponent();
        }
    }
}
