using System;
using System.Windows.Forms;

namespace ComicTray.Components.AlertWindows
{
	/// <summary>
	/// A LinkLabel that tells when the mouse enters and leaves one of its links
	/// </summary>
	public class LinkLabelHover : LinkLabel
	{
		public event EventHandler LinkEnter;
		public event EventHandler LinkLeave;

		private bool overLink = false;

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			setOverLink(this.PointInLink(e.X, e.Y) != null);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			setOverLink(false);
		}

		private void setOverLink(bool over)
		{
			if (over == overLink)
				return;
			overLink = over;
			EventHandler handler = over ? LinkEnter : LinkLeave;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}
	}
}
