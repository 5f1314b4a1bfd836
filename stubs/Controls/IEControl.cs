// Stand-in for the Internet Explorer control, a renderer that is not here: a plain scrolling
// panel that fetches a URL and shows the image that comes back, or its text when it is not an
// image.
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace IEControl
{
	public class HtmlControl : Panel
	{
		public string LocationURL = "";
		/// <summary>
		/// Raised when a page starts loading
		/// </summary>
		public event EventHandler BeforeNavigate;
		/// <summary>
		/// Raised when a page has loaded or failed to load
		/// </summary>
		public event EventHandler DocumentComplete;

		private PictureBox picture = new PictureBox();
		private Label text = new Label();
		private WebRequest request = null;
		private int loadNumber = 0;

		public HtmlControl()
		{
			this.AutoScroll = true;
			this.BackColor = Color.White;
			this.picture.SizeMode = PictureBoxSizeMode.AutoSize;
			this.text.AutoSize = true;
			this.text.Visible = false;
			this.Controls.Add(this.picture);
			this.Controls.Add(this.text);
		}

		public void Navigate(string url)
		{
			this.Stop();
			this.LocationURL = url;
			int number = ++this.loadNumber;
			if (this.BeforeNavigate != null)
			{
				this.BeforeNavigate(this, EventArgs.Empty);
			}
			try
			{
				this.request = WebRequest.Create(url);
			}
			catch (Exception e)
			{
				this.show(number, null, "The page cannot be displayed: " + e.Message);
				return;
			}
			WebRequest current = this.request;
			Thread thread = new Thread(delegate() { this.fetch(current, number); });
			thread.IsBackground = true;
			thread.Start();
		}

		public void Stop()
		{
			if (this.request != null)
			{
				this.loadNumber++;
				this.request.Abort();
				this.request = null;
			}
		}

		/// <summary>
		/// Loads the current page again
		/// </summary>
		public override void Refresh()
		{
			if (this.LocationURL.Length > 0)
			{
				this.Navigate(this.LocationURL);
			}
		}

		private void fetch(WebRequest current, int number)
		{
			Image image = null;
			string message = null;
			try
			{
				WebResponse response = current.GetResponse();
				Stream stream = response.GetResponseStream();
				MemoryStream data = new MemoryStream();
				stream.CopyTo(data);
				response.Close();
				data.Position = 0;
				if (("" + response.ContentType).StartsWith("image/"))
					image = new Bitmap(data);
				else
					message = new StreamReader(data).ReadToEnd();
			}
			catch (Exception e)
			{
				message = "The page cannot be displayed: " + e.Message;
			}
			MethodInvoker show = delegate() { this.show(number, image, message); };
			if (this.IsHandleCreated)
				this.BeginInvoke(show);
			else
				show();
		}

		private void show(int number, Image image, string message)
		{
			if (number != this.loadNumber)
			{
				return;
			}
			this.request = null;
			this.picture.Image = image;
			this.picture.Visible = image != null;
			this.text.Text = "" + message;
			this.text.Visible = message != null;
			if (this.DocumentComplete != null)
			{
				this.DocumentComplete(this, EventArgs.Empty);
			}
		}
	}
}
