/*
 * Lets a logged-in user post a note, either on a whole subscription or on one dated comic of it,
 * through the external comic web service. LoadForm must be called first, because it stores the
 * subscription and the optional date ID that the later steps read. Submit aborts any earlier send
 * and starts a background thread that calls the service. On success that thread marshals
 * finishSend onto the UI thread, which refreshes the open comic viewer's rating when it shows the
 * same subscription and then closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

using ComicTray.Data;
using ComicTray.Data.ComicWebServices;
using ComicTray.Utility;

namespace ComicTray.Client
{
	/// <summary>
	/// Summary description for AddNoteForm.
	/// </summary>
	public class AddNoteForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox noteText;
		private System.Windows.Forms.LinkLabel loginFirstLink;
		private Lybra.Forms.Controls.HoverGradientButton closeButton;
		private Lybra.Forms.Controls.HoverGradientButton submitButton;
		private Lybra.Forms.Controls.HoverGradientButton comicTitleText;
		private ColorProgressBar.ColorProgressBar progressBar;

		private System.ComponentModel.Container components = null;
		
		/// <summary>
		/// Set by LoadForm; sendNote and finishSend dereference it, so it must be set before Submit
		/// is clicked.
		/// </summary>
		SubscriptionInstance subscription = null;
		/// <summary>
		/// Date ID of the comic being noted; an empty string means the note applies to the whole
		/// subscription.
		/// </summary>
		string comicDate = "";
		/// <summary>
		/// The send currently in flight, if any; cancelAll aborts it before a new one starts.
		/// </summary>
		Thread sendNoteThread = null;

		public AddNoteForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}

		/// <summary>
		/// Opens the form for a subscription-level note by passing an empty date.
		/// </summary>
		public void LoadForm(SubscriptionInstance initSubscription)
		{
			LoadForm(initSubscription,"");
		}

		public void LoadForm(SubscriptionInstance initSubscription, string initComicDate)
		{
			subscription = initSubscription;
			comicDate = initComicDate;

			comicTitleText.Text = subscription.SubscriptionName;
			// With an empty date the title is the bare subscription name; otherwise the ID is
			// converted to a date and its long form is appended after a dash.
			if (comicDate.Length > 0)
			{
				comicTitleText.Text += string.Format(" - {0}", Dates.FormatLongDate(Dates.GetDateFromID(comicDate)));
			}

			checkLoggedIn();
		}

		/// <summary>
		/// Shows either the submit button or the login link, never both, and returns the login
		/// state so callers can stop early.
		/// </summary>
		private bool checkLoggedIn()
		{
			submitButton.Visible = Config.Singleton.LoggedIn;
			loginFirstLink.Visible = !Config.Singleton.LoggedIn;
			return Config.Singleton.LoggedIn;
		}

		private void loginFirstLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			LoginForm loginForm = new LoginForm();
			loginForm.ShowDialog(this);
			// Re-reads the login state after the modal dialog closes, so the submit button appears
			// once login has succeeded.
			checkLoggedIn();		
		}

		private void closeButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AddNoteForm));
			this.noteText = new System.Windows.Forms.TextBox();
			this.loginFirstLink = new System.Windows.Forms.LinkLabel();
			this.submitButton = new Lybra.Forms.Controls.HoverGradientButton();
			this.closeButton = new Lybra.Forms.Controls.HoverGradientButton();
			this.progressBar = new ColorProgressBar.ColorProgressBar();
			this.comicTitleText = new Lybra.Forms.Controls.HoverGradientButton();
			this.SuspendLayout();
			// 
			// noteText
			// 
			this.noteText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.noteText.Location = new System.Drawing.Point(4, 28);
			this.noteText.Multiline = true;
			this.noteText.Name = "noteText";
			this.noteText.Size = new System.Drawing.Size(300, 80);
			this.noteText.TabIndex = 0;
			this.noteText.Text = "";
			// 
			// loginFirstLink
			// 
			this.loginFirstLink.LinkArea = new System.Windows.Forms.LinkArea(7, 5);
			this.loginFirstLink.Location = new System.Drawing.Point(4, 120);
			this.loginFirstLink.Name = "loginFirstLink";
			this.loginFirstLink.Size = new System.Drawing.Size(192, 16);
			this.loginFirstLink.TabIndex = 21;
			this.loginFirstLink.TabStop = true;
			this.loginFirstLink.Text = "Please Login before posting notes";
			this.loginFirstLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.loginFirstLink_LinkClicked);
			// 
			// submitButton
			// 
			this.submitButton.BackColor = System.Drawing.Color.Transparent;
			this.submitButton.BackColor1 = System.Drawing.Color.Transparent;
			this.submitButton.BackColor2 = System.Drawing.Color.Transparent;
			this.submitButton.BorderHover = true;
			this.submitButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.submitButton.Image = ((System.Drawing.Image)(resources.GetObject("submitButton.Image")));
			this.submitButton.Location = new System.Drawing.Point(156, 112);
			this.submitButton.Name = "submitButton";
			this.submitButton.Size = new System.Drawing.Size(72, 32);
			this.submitButton.TabIndex = 23;
			this.submitButton.Text = "      Submit   ";
			this.submitButton.Click += new System.EventHandler(this.submitButton_Click);
			// 
			// closeButton
			// 
			this.closeButton.BackColor = System.Drawing.Color.Transparent;
			this.closeButton.BackColor1 = System.Drawing.Color.Transparent;
			this.closeButton.BackColor2 = System.Drawing.Color.Transparent;
			this.closeButton.BorderHover = true;
			this.closeButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.closeButton.Image = ((System.Drawing.Image)(resources.GetObject("closeButton.Image")));
			this.closeButton.Location = new System.Drawing.Point(232, 112);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(72, 32);
			this.closeButton.TabIndex = 22;
			this.closeButton.Text = "       Cancel";
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			// 
			// progressBar
			// 
			this.progressBar.BarColor = System.Drawing.Color.LimeGreen;
			this.progressBar.BorderColor = System.Drawing.Color.Black;
			this.progressBar.FillStyle = ColorProgressBar.ColorProgressBar.FillStyles.Dashed;
			this.progressBar.Location = new System.Drawing.Point(4, 120);
			this.progressBar.Maximum = 100;
			this.progressBar.Minimum = 0;
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(96, 15);
			this.progressBar.Step = 10;
			this.progressBar.TabIndex = 24;
			this.progressBar.Value = 0;
			this.progressBar.Visible = false;
			// 
			// comicTitleText
			// 
			this.comicTitleText.BackColor = System.Drawing.Color.Transparent;
			this.comicTitleText.BackColor1 = System.Drawing.Color.Transparent;
			this.comicTitleText.BackColor2 = System.Drawing.Color.Transparent;
			this.comicTitleText.BorderHoverColor = System.Drawing.Color.Transparent;
			this.comicTitleText.BorderNormalColor = System.Drawing.Color.Transparent;
			this.comicTitleText.BorderSelectedColor = System.Drawing.Color.Transparent;
			this.comicTitleText.ClickColor1 = System.Drawing.Color.Transparent;
			this.comicTitleText.ClickColor2 = System.Drawing.Color.Transparent;
			this.comicTitleText.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comicTitleText.ForeColor = System.Drawing.Color.Black;
			this.comicTitleText.HoverColor1 = System.Drawing.Color.Transparent;
			this.comicTitleText.HoverColor2 = System.Drawing.Color.Transparent;
			this.comicTitleText.HoverForeColor = System.Drawing.Color.Transparent;
			this.comicTitleText.Location = new System.Drawing.Point(4, 4);
			this.comicTitleText.Name = "comicTitleText";
			this.comicTitleText.SelectedColor1 = System.Drawing.Color.Transparent;
			this.comicTitleText.SelectedColor2 = System.Drawing.Color.Transparent;
			this.comicTitleText.SelectedHoverColor1 = System.Drawing.Color.Transparent;
			this.comicTitleText.SelectedHoverColor2 = System.Drawing.Color.Transparent;
			this.comicTitleText.Size = new System.Drawing.Size(392, 20);
			this.comicTitleText.TabIndex = 25;
			this.comicTitleText.Text = "Calvin & Hobbes";
			this.comicTitleText.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// AddNoteForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(308, 148);
			this.Controls.Add(this.comicTitleText);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.submitButton);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.loginFirstLink);
			this.Controls.Add(this.noteText);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddNoteForm";
			this.Text = "Add Daily Note";
			this.ResumeLayout(false);

		}
		#endregion

		private void submitButton_Click(object sender, System.EventArgs e)
		{
			if (!checkLoggedIn())
				return;

			// Aborting any running send first keeps at most one send thread alive per form.
			cancelAll();

			sendNoteThread = new Thread(new ThreadStart(sendNote));
			sendNoteThread.Start();
		}

		private void sendNote()
		{
			try
			{
				ExternalComicWebServices ecws = new ExternalComicWebServices();

				// A non-empty date sends an image note for that comic; otherwise the note goes on
				// the subscription.
				if (comicDate.Length > 0)
				{
					ecws.AddImageNote(
						User.Singleton.UniqueUserHash
						,subscription.SubscriptionID
						,comicDate
						,noteText.Text);
				}
				else
				{
					ecws.AddSubscriptionNote(
						User.Singleton.UniqueUserHash
						,subscription.SubscriptionID
						,noteText.Text);
				}

				// Reached only when the service call returns without throwing; Invoke runs
				// finishSend on the UI thread, which owns the controls and the viewer.
				Invoke(new ThreadStart(finishSend));

			}
			catch (Exception ex)
			{
				// Failures are logged unless the form is already disposed or the thread was
				// aborted by cancelAll; in either failure case the form stays open.
				if (!this.IsDisposed && (!(ex is System.Threading.ThreadAbortException)))
					ErrorLog.Log("Error loading notes", ex);
			}
		}

		private void finishSend()
		{
			if (ComicViewer.ComicWindow != null
				&& !ComicViewer.ComicWindow.IsDisposed
				&& ComicViewer.ComicWindow.CurrentSubscription != null
				&& ComicViewer.ComicWindow.CurrentSubscription.SubscriptionID == this.subscription.SubscriptionID)
			{
				// A dated note refreshes the image rating only when the viewer's last accessed
				// date equals this note's date; every other case refreshes the subscription
				// rating.
				if (comicDate.Length > 0 && ComicViewer.ComicWindow.LastAccessedDate != null && ComicViewer.ComicWindow.LastAccessedDate == this.comicDate)
					ComicViewer.ComicWindow.RefreshImageRating();
				else
					ComicViewer.ComicWindow.RefreshSubscriptionRating();
			}

			// Reuses the cancel handler to close the form; that handler ignores its arguments, so
			// nulls work.
			closeButton_Click(null,null);
		}

		private void cancelAll()
		{
			if (sendNoteThread != null)
			{
				try
				{
					if (sendNoteThread.IsAlive)
					{	
						// Abort raises ThreadAbortException inside sendNote, and its catch leaves
						// that exception out of the log.
						sendNoteThread.Abort();
					}
				}
				catch (Exception eee)
				{
					ErrorLog.Log("Error stopping sendNoteThread Thread",eee);
				}
			}
		}

		/// <summary>
		/// Shows the bar and starts it with 700, or hides and stops it; errors are logged unless
		/// the form is disposed or the thread is aborting.
		/// </summary>
		private void setProgressBarVisible(bool visible)
		{
			try
			{
				progressBar.Visible = visible;

				if (visible)
					progressBar.ProgressStart(700);
				else
					progressBar.ProgressStop();
			}
			catch (Exception errorVisiblePB)
			{
				if (!this.IsDisposed && (!(errorVisiblePB is System.Threading.ThreadAbortException)))
					ErrorLog.Log("Error setting the progress panel:" + visible.ToString(),errorVisiblePB);
			}
		}
	}
}
