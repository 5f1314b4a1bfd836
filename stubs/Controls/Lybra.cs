// Stand-in for the Lybra gradient controls (HoverGradientButton, GradientPanelXP), which cannot be
// had here: small working replacements with only the members that ComicTray uses.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Lybra.Forms.Controls
{
	public class LybraEnums
	{
		public enum TextRendering
		{
			SystemDefault = 0,
			SingleBitPerPixelGridFit = 1,
			SingleBitPerPixel = 2,
			AntiAliasGridFit = 3,
			Antialiased = 4,
			ClearTypeGridFit = 5,
			ClearText = 6,
			TargetHErasetHinting = 7
		}
	}

	/// <summary>
	/// A panel painted with a gradient from BackColor1 to BackColor2 in the Gradient direction
	/// </summary>
	public class GradientPanelXP : Panel
	{
		public Color BackColor1 = SystemColors.Control;
		public Color BackColor2 = SystemColors.Control;
		public LinearGradientMode Gradient = LinearGradientMode.Vertical;

		public GradientPanelXP()
		{
			this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			GradientPainter.Fill(e.Graphics, this.ClientRectangle, this.BackColor1, this.BackColor2, this.Gradient, this.BackColor);
		}
	}

	/// <summary>
	/// A button painted with a gradient that changes while the mouse is over it, while it is pressed
	/// and while it has the focus, with its image and text placed by ImageAlign and TextAlign
	/// </summary>
	public class HoverGradientButton : Control
	{
		public Color BackColor1 = Color.Transparent, BackColor2 = Color.Transparent;
		public Color HoverColor1 = Color.Transparent, HoverColor2 = Color.Transparent;
		public Color SelectedColor1 = Color.Transparent, SelectedColor2 = Color.Transparent;
		public Color SelectedHoverColor1 = Color.Transparent, SelectedHoverColor2 = Color.Transparent;
		public Color ClickColor1 = Color.Transparent, ClickColor2 = Color.Transparent;
		public bool BorderHover = false;
		public Color BorderHoverColor = Color.Black, BorderNormalColor = Color.Transparent, BorderSelectedColor = Color.Black;
		public Color HoverForeColor = Color.Empty;
		public ContentAlignment ImageAlign = ContentAlignment.MiddleCenter;
		public ContentAlignment TextAlign = ContentAlignment.MiddleCenter;
		public LybraEnums.TextRendering TextQuality = LybraEnums.TextRendering.SystemDefault;

		private Image image;
		private bool hover, pressed;

		public HoverGradientButton()
		{
			this.SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
		}

		public Image Image
		{
			get { return this.image; }
			set { this.image = value; this.Invalidate(); }
		}

		protected override void OnTextChanged(EventArgs e) { this.Invalidate(); base.OnTextChanged(e); }
		protected override void OnMouseEnter(EventArgs e) { this.hover = true; this.Invalidate(); base.OnMouseEnter(e); }
		protected override void OnMouseLeave(EventArgs e) { this.hover = false; this.pressed = false; this.Invalidate(); base.OnMouseLeave(e); }
		protected override void OnMouseDown(MouseEventArgs e) { this.pressed = true; this.Invalidate(); base.OnMouseDown(e); }
		protected override void OnMouseUp(MouseEventArgs e) { this.pressed = false; this.Invalidate(); base.OnMouseUp(e); }
		protected override void OnGotFocus(EventArgs e) { this.Invalidate(); base.OnGotFocus(e); }
		protected override void OnLostFocus(EventArgs e) { this.Invalidate(); base.OnLostFocus(e); }

		protected override void OnPaint(PaintEventArgs e)
		{
			Color color1 = this.BackColor1, color2 = this.BackColor2, border = this.BorderNormalColor;
			if (this.pressed)
			{
				color1 = this.ClickColor1; color2 = this.ClickColor2; border = this.BorderHoverColor;
			}
			else if (this.hover)
			{
				color1 = this.Focused ? this.SelectedHoverColor1 : this.HoverColor1;
				color2 = this.Focused ? this.SelectedHoverColor2 : this.HoverColor2;
				border = this.BorderHoverColor;
			}
			else if (this.Focused)
			{
				color1 = this.SelectedColor1; color2 = this.SelectedColor2; border = this.BorderSelectedColor;
			}
			GradientPainter.Fill(e.Graphics, this.ClientRectangle, color1, color2, LinearGradientMode.Vertical, Color.Transparent);
			if (this.image != null)
			{
				e.Graphics.DrawImage(this.image, GradientPainter.Place(this.ClientRectangle, this.image.Size, this.ImageAlign));
			}
			if (this.Text.Length > 0)
			{
				e.Graphics.TextRenderingHint = (TextRenderingHint)Math.Min((int)this.TextQuality, 5);
				Size size = Size.Ceiling(e.Graphics.MeasureString(this.Text, this.Font));
				Color fore = (this.hover && this.HoverForeColor.A > 0) ? this.HoverForeColor : this.ForeColor;
				Brush brush = new SolidBrush(this.Enabled ? fore : SystemColors.GrayText);
				e.Graphics.DrawString(this.Text, this.Font, brush, GradientPainter.Place(this.ClientRectangle, size, this.TextAlign).Location);
				brush.Dispose();
			}
			if ((this.BorderHover && (this.hover || this.Focused)) || border != this.BorderNormalColor)
			{
				if (border.A > 0)
				{
					Pen pen = new Pen(border);
					e.Graphics.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
					pen.Dispose();
				}
			}
		}
	}

	internal class GradientPainter
	{
		public static void Fill(Graphics g, Rectangle area, Color color1, Color color2, LinearGradientMode mode, Color fallback)
		{
			if (area.Width <= 0 || area.Height <= 0)
			{
				return;
			}
			if (color1.A == 0 && color2.A == 0)
			{
				if (fallback.A > 0)
				{
					g.Clear(fallback);
				}
				return;
			}
			LinearGradientBrush brush = new LinearGradientBrush(area, color1, color2, mode);
			g.FillRectangle(brush, area);
			brush.Dispose();
		}

		public static Rectangle Place(Rectangle area, Size size, ContentAlignment align)
		{
			int x = area.X + (area.Width - size.Width) / 2, y = area.Y + (area.Height - size.Height) / 2;
			if (align == ContentAlignment.TopLeft || align == ContentAlignment.MiddleLeft || align == ContentAlignment.BottomLeft)
				x = area.X + 2;
			else if (align == ContentAlignment.TopRight || align == ContentAlignment.MiddleRight || align == ContentAlignment.BottomRight)
				x = area.Right - size.Width - 2;
			if (align == ContentAlignment.TopLeft || align == ContentAlignment.TopCenter || align == ContentAlignment.TopRight)
				y = area.Y + 2;
			else if (align == ContentAlignment.BottomLeft || align == ContentAlignment.BottomCenter || align == ContentAlignment.BottomRight)
				y = area.Bottom - size.Height - 2;
			return new Rectangle(new Point(x, y), size);
		}
	}
}
