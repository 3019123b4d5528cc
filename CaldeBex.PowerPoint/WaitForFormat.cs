/*
 * Builds a small fixed-size dialog, centred on screen and kept off the taskbar, whose only content
 * is a label that fills it with a centred wait message.
 */
using System.Windows.Forms;

namespace CaldeBex.PowerPoint
{
	/// <summary>
	/// Wait window shown while the slides are made and formatted.
	/// </summary>
	public class WaitForFormat : Form
	{
		public WaitForFormat()
		{
			Label label=new Label();
			label.Text="Please wait while IXRANO creates and formats the slides...";
			label.Dock=DockStyle.Fill;
			label.TextAlign=System.Drawing.ContentAlignment.MiddleCenter;
			this.Controls.Add(label);
			this.ClientSize=new System.Drawing.Size(360,80);
			this.FormBorderStyle=FormBorderStyle.FixedDialog;
			// With no control box, the title bar shows no close button.
			this.ControlBox=false;
			this.ShowInTaskbar=false;
			this.StartPosition=FormStartPosition.CenterScreen;
			this.Text="IXRANO ToolBox";
		}
	}
}
