namespace ComicTray.Client
{
	using System;
	using System.Text.RegularExpressions;
	using System.Windows.Forms;
	using Lybra.Forms.Controls;

	/// <summary>
	/// The panel of the viewer that shows the strip in the browser control, with its back and
	/// forward buttons moving by date and a progress bar while a page loads
	/// </summary>
	public class ComicBrowser : System.Windows.Forms.Panel
	{
		public IEControl.HtmlControl Html = new IEControl.HtmlControl();
		/// <summary>
		/// Date IDs of the next and previous strips, set from the thumbnails; empty when none
		/// </summary>
		public string NextDate = "";
		public string PreviousDate = "";

		private HoverGradientButton backButton;
		private HoverGradientButton forwardButton;
		private HoverGradientButton stopButton;
		private Panel progressPanel;
		private ColorProgressBar.ColorProgressBar progress;

		public ComicBrowser(Form parent)
		{
			this.Html.Dock = DockStyle.Fill;
			this.Html.BeforeNavigate += new EventHandler(this.Html_BeforeNavigate);
			this.Html.DocumentComplete += new EventHandler(this.Html_DocumentComplete);
			this.Controls.Add(this.Html);
		}

		/// <summary>
		/// Wires the back and forward buttons and keeps the buttons and progress bar that show
		/// the loading; stop and refresh are wired by the viewer
		/// </summary>
		public void Initialize(Form parent, HoverGradientButton back, HoverGradientButton forward, HoverGradientButton stop,
			HoverGradientButton refresh, Panel progressPanel, ColorProgressBar.ColorProgressBar progress, ToolTip toolTips)
		{
			this.backButton = back;
			this.forwardButton = forward;
			this.stopButton = stop;
			this.progressPanel = progressPanel;
			this.progress = progress;
			this.backButton.Click += new EventHandler(this.backButton_Click);
			this.forwardButton.Click += new EventHandler(this.forwardButton_Click);
			this.SetBackForwardButtons();
		}

		/// <summary>
		/// Loads the strip's page
		/// </summary>
		public void Navigate(string url, string comicDate)
		{
			this.Html.Navigate(url);
		}

		public void Stop()
		{
			this.Html.Stop();
			this.showProgress(false);
		}

		/// <summary>
		/// Loads the strip again
		/// </summary>
		public override void Refresh()
		{
			this.Html.Refresh();
		}

		public void SetBackForwardButtons()
		{
			this.backButton.Enabled = this.PreviousDate.Length > 0;
			this.forwardButton.Enabled = this.NextDate.Length > 0;
		}

		private void backButton_Click(object sender, EventArgs e)
		{
			this.openDate(this.PreviousDate);
		}

		private void forwardButton_Click(object sender, EventArgs e)
		{
			this.openDate(this.NextDate);
		}

		/// <summary>
		/// Opens another date of the subscription that the current page shows
		/// </summary>
		private void openDate(string dateID)
		{
			Match subscription = Regex.Match(this.Html.LocationURL, "subscriptionid=([0-9]+)");
			if (dateID.Length > 0 && subscription.Success)
			{
				ComicViewer.OpenComic(int.Parse(subscription.Groups[1].Value), dateID);
			}
		}

		private void Html_BeforeNavigate(object sender, EventArgs e)
		{
			this.showProgress(true);
		}

		private void Html_DocumentComplete(object sender, EventArgs e)
		{
			this.showProgress(false);
		}

		private void showProgress(bool visible)
		{
			if (this.progress == null)
			{
				return;
			}
			this.progressPanel.Visible = visible;
			this.stopButton.Enabled = visible;
			if (visible)
			{
				this.progress.ProgressStart(100);
			}
			else
			{
				this.progress.ProgressStop();
				this.progress.Value = this.progress.Minimum;
			}
		}
	}
}
