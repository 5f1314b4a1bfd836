using System;
using System.Windows.Forms;

namespace ComicTray.Utility
{
	/// <summary>
	/// Sets tooltips on controls
	/// </summary>
	public class TooltipHelper
	{
		/// <summary>
		/// Shows the text as the control's tooltip; an empty text removes it
		/// </summary>
		public static void SetToolTip(Control control, string text, ToolTip toolTip)
		{
			toolTip.SetToolTip(control, text);
		}
	}
}
