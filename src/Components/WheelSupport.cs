using System;
using System.Drawing;
using System.Windows.Forms;

namespace ComicTray.Components
{
	/// <summary>
	/// Sends the mouse wheel over a form to the control that OnGetChildControl names for the
	/// control under the pointer, so that the wheel scrolls it even when it has no focus
	/// </summary>
	public class WheelSupport : IMessageFilter
	{
		private const int WM_MOUSEWHEEL = 0x020A;

		public delegate Control OnGetChildControlHandler(Control control);
		public event OnGetChildControlHandler OnGetChildControl;

		private Form form;

		public WheelSupport(Form form, Control control)
		{
			this.form = form;
			Application.AddMessageFilter(this);
			this.form.Disposed += new EventHandler(this.form_Disposed);
		}

		private void form_Disposed(object sender, EventArgs e)
		{
			Application.RemoveMessageFilter(this);
		}

		public bool PreFilterMessage(ref Message m)
		{
			if (m.Msg != WM_MOUSEWHEEL || this.OnGetChildControl == null || Form.ActiveForm != this.form)
			{
				return false;
			}
			// the control under the pointer, or the nearest of its parents that is routed
			Control target = null;
			for (Control under = this.childAt(this.form, Cursor.Position); under != null && target == null; under = under.Parent)
			{
				target = this.OnGetChildControl(under);
			}
			ScrollableControl scrollable = target as ScrollableControl;
			if (scrollable == null)
			{
				return false;
			}
			int delta = (short)((m.WParam.ToInt64() >> 16) & 0xFFFF);
			Point position = scrollable.AutoScrollPosition;
			scrollable.AutoScrollPosition = new Point(-position.X, -position.Y - delta * SystemInformation.MouseWheelScrollLines * 16 / 120);
			return true;
		}

		private Control childAt(Control parent, Point screenPoint)
		{
			Control child = parent.GetChildAtPoint(parent.PointToClient(screenPoint));
			return child == null ? parent : this.childAt(child, screenPoint);
		}
	}
}
