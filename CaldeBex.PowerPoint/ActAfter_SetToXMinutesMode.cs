/*
 * Dialog whose OK handler, wired in InitializeComponent, stores the chosen follow-up action in
 * actionResult.
 */
using System.Windows.Forms;

namespace CaldeBex.PowerPoint
{
    public partial class ActAfter_SetToXMinutesMode : Form
    {
        public CaldeBex.Utility.actAfterSetToXMinutesModeActions actionResult;

        public ActAfter_SetToXMinutesMode()
        {
            InitializeComponent();
        }
    }
}
