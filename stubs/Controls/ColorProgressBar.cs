// Stand-in for the ColorProgressBar control library, which cannot be had here: a small working
// replacement with only the members that ComicTray uses.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ColorProgressBar
{
	/// <summary>
	/// Draws Value between Minimum and Maximum in BarColor with a BorderColor frame; ProgressStart
	/// steps it round on a timer
	/// </summary>
	public class ColorProgressBar : Control
	{
		public enum FillStyles
		{
			Solid,
			Dashed
		}

		public int Step = 10;
		public Color BarColor = Color.LimeGreen;
		public Color BorderColor = Color.Black;
		public FillStyles FillStyle = FillStyles.Solid;
		private int minimum = 0, maximum = 100, value = 0;
		private Timer timer = new Timer();

		public ColorProgressBar()
		{
			this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
			this.timer.Tick += new EventHandler(this.timerTick);
		}

		public int Minimum
		{
			get { return this.minimum; }
			set { this.minimum = value; this.Invalidate(); }
		}

		public int Maximum
		{
			get { return this.maximum; }
			set { this.maximum = value; this.Invalidate(); }
		}

		public int Value
		{
			get { return this.value; }
			set { this.value = Math.Max(this.minimum, Math.Min(this.maximum, value)); this.Invalidate(); }
		}

		/// <summary>
		/// Steps the bar by Step every interval milliseconds, wrapping round at Maximum
		/// </summary>
		public void ProgressStart(int interval)
		{
			this.timer.Interval = Math.Max(1, interval);
			this.timer.Start();
		}

		public void ProgressStop()
		{
			this.timer.Stop();
		}

		private void timerTick(object sender, EventArgs e)
		{
			this.Value = this.value + this.Step > this.maximum ? this.minimum : this.value + this.Step;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			int range = Math.Max(1, this.maximum - this.minimum);
			int width = (this.Width - 2) * (this.value - this.minimum) / range;
			SolidBrush brush = new SolidBrush(this.BarColor);
			if (this.FillStyle == FillStyles.Dashed)
			{
				int dash = Math.Max(2, this.Height / 2);
				for (int x = 1; x < width; x += dash + 2)
				{
					e.Graphics.FillRectangle(brush, x + 1, 2, Math.Min(dash, width - x), this.Height - 4);
				}
			}
			else
			{
				e.Graphics.FillRectangle(brush, 1, 1, width, this.Height - 2);
			}
			brush.Dispose();
			Pen pen = new Pen(this.BorderColor);
			e.Graphics.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
			pen.Dispose();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.timer.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
