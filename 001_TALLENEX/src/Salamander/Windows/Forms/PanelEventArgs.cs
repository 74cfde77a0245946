using System;

namespace Salamander.Windows.Forms
{
	/// <summary>
	/// Carries the state a panel has changed to.
	/// </summary>
	public class PanelEventArgs : EventArgs
	{
		public PanelEventArgs(PanelState state)
		{
			PanelState = state;
		}

		public PanelState PanelState { get; }
	}
}
