/*
 * Declares a panel state enum, with Expanded as 0 and Collapsed as 1, and a handler delegate that
 * receives PanelEventArgs.
 */
using System.Drawing.Text;
using System.Security.Permissions;
using System.Security.Principal;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.VisualStyles;

namespace Salamander.Windows.Forms
{
	public enum PanelState{
		Expanded = 0,
		Collapsed = 1
	}
	public delegate void PanelStateChangedEventHandler(object sender, PanelEventArgs e);
}
