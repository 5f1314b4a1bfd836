/*
 * A borderless modal dialog that adds or edits a local bookmark for one comic of a subscription on
 * a given date, and can also submit it to a web service as a comic event. Open stores the
 * subscription and date, loads the thumbnail, fills in the title and description when a bookmark
 * already exists, then blocks in ShowDialog. Clicking the bookmark button saves the bookmark
 * locally and refreshes the viewer and bookmark list. It then either closes the form or starts an
 * asynchronous submission whose callback closes the form on success.
 */
#region " Using Statements "
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Lybra.Forms.Controls;
using Microsoft.Win32;
using IEControl;
using ComicTray.Data;
using ComicTray.Utility;
#endregion

namespace ComicTray.Client {
	public class BookmarkComicForm : System.Windows.Forms.Form {

		//- Private Globals

		private HoverGradientButton bookmarkComicButton;


		private System.Windows.Forms.PictureBox comicThumbnailBox;
		private HoverGradientButton comicDateLabel;

		/// <summary>
		/// Set only by Open and read by the bookmark click handler, so the form must be shown
		/// through Open rather than through ShowDialog directly.
		/// </summary>
		private SubscriptionInstance subscription = null;
		private string comicDate = "";

		/// <summary>
		/// Shared by the thumbnail loader in Open and the tooltips added in the Load handler.
		/// </summary>
		ToolTip toolTips = new ToolTip();

		private Lybra.Forms.Controls.HoverGradientButton emailLabel;
		private Lybra.Forms.Controls.HoverGradientButton messageLabel;
		private Lybra.Forms.Controls.GradientPanelXP topPanel;
		private Lybra.Forms.Controls.HoverGradientButton currentMonthLabel;
		private Lybra.Forms.Controls.HoverGradientButton closeButton;
		private PictureBox mailIcon;
		private Panel bookmarkComicPanel;
		private ColorProgressBar.ColorProgressBar bookmarkProgressBar;
		private HoverGradientButton loginFormButton;
		private CheckBox submitBookmarkCheck;
		private TextBox descriptionText;
		private TextBox titleText;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The subscription must not be null, since its name is read right away; ShowDialog blocks
		/// until the form closes.
		/// </summary>
		public void Open(Form parent, SubscriptionInstance subscription, string comicDate) {

			this.subscription = subscription;
			this.comicDate = comicDate;
			this.Text = "Bookmark Comic - " + subscription.SubscriptionName;
			Thumbnails.LoadImageIntoPicture(comicThumbnailBox, comicDateLabel, subscription, comicDate, "", toolTips, true);

			// load edit information if its an edit
			BookmarkInstance bookmark = BookmarkList.Singleton.MyBookmarks.FindBookmark(subscription.SubscriptionID, comicDate);
			// An existing bookmark is found by subscription ID and date, and then the dialog turns
			// into an edit: the button is relabeled and both text boxes are filled in. The leading
			// spaces keep the label clear of the button image.
			if (bookmark != null) {
				bookmarkComicButton.Text = "           Edit Comic";
				titleText.Text = bookmark.BookmarkName;
				descriptionText.Text = bookmark.BookmarkDescription;
			}
            
			ShowDialog(parent);
        }
		
		public BookmarkComicForm() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			currentMonthLabel.TextQuality = Lybra.Forms.Controls.LybraEnums.TextRendering.Antialiased;
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BookmarkComicForm));
			this.bookmarkComicButton = new Lybra.Forms.Controls.HoverGradientButton();
			this.comicThumbnailBox = new System.Windows.Forms.PictureBox();
			this.comicDateLabel = new Lybra.Forms.Controls.HoverGradientButton();
			this.emailLabel = new Lybra.Forms.Controls.HoverGradientButton();
			this.descriptionText = new System.Windows.Forms.TextBox();
			this.messageLabel = new Lybra.Forms.Controls.HoverGradientButton();
			this.topPanel = new Lybra.Forms.Controls.GradientPanelXP();
			this.loginFormButton = new Lybra.Forms.Controls.HoverGradientButton();
			this.bookmarkProgressBar = new ColorProgressBar.ColorProgressBar();
			this.currentMonthLabel = new Lybra.Forms.Controls.HoverGradientButton();
			this.mailIcon = new System.Windows.Forms.PictureBox();
			this.closeButton = new Lybra.Forms.Controls.HoverGradientButton();
			this.bookmarkComicPanel = new System.Windows.Forms.Panel();
			this.submitBookmarkCheck = new System.Windows.Forms.CheckBox();
			this.titleText = new System.Windows.Forms.TextBox();
			this.topPanel.SuspendLayout();
			this.bookmarkComicPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// bookmarkComicButton
			// 
			this.bookmarkComicButton.BackColor = System.Drawing.Color.Transparent;
			this.bookmarkComicButton.BackColor1 = System.Drawing.Color.Transparent;
			this.bookmarkComicButton.BackColor2 = System.Drawing.Color.Transparent;
			this.bookmarkComicButton.BorderHover = true;
			this.bookmarkComicButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bookmarkComicButton.Image = ((System.Drawing.Image)(resources.GetObject("bookmarkComicButton.Image")));
			this.bookmarkComicButton.Location = new System.Drawing.Point(272, 48);
			this.bookmarkComicButton.Name = "bookmarkComicButton";
			this.bookmarkComicButton.Size = new System.Drawing.Size(112, 40);
			this.bookmarkComicButton.TabIndex = 10;
			this.bookmarkComicButton.Tag = "";
			this.bookmarkComicButton.Text = "          Add Comic";
			this.bookmarkComicButton.Click += new System.EventHandler(this.bookmarkComicButton_Click);
			// 
			// comicThumbnailBox
			// 
			this.comicThumbnailBox.BackColor = System.Drawing.Color.Transparent;
			this.comicThumbnailBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.comicThumbnailBox.Location = new System.Drawing.Point(8, 40);
			this.comicThumbnailBox.Name = "comicThumbnailBox";
			this.comicThumbnailBox.Size = new System.Drawing.Size(75, 72);
			this.comicThumbnailBox.TabIndex = 12;
			this.comicThumbnailBox.TabStop = false;
			// 
			// comicDateLabel
			// 
			this.comicDateLabel.BackColor = System.Drawing.Color.Transparent;
			this.comicDateLabel.BackColor1 = System.Drawing.Color.Transparent;
			this.comicDateLabel.BackColor2 = System.Drawing.Color.Transparent;
			this.comicDateLabel.BorderHoverColor = System.Drawing.Color.Transparent;
			this.comicDateLabel.BorderNormalColor = System.Drawing.Color.Transparent;
			this.comicDateLabel.BorderSelectedColor = System.Drawing.Color.Transparent;
			this.comicDateLabel.ClickColor1 = System.Drawing.Color.Transparent;
			this.comicDateLabel.ClickColor2 = System.Drawing.Color.Transparent;
			this.comicDateLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comicDateLabel.ForeColor = System.Drawing.Color.Black;
			this.comicDateLabel.HoverColor1 = System.Drawing.Color.Transparent;
			this.comicDateLabel.HoverColor2 = System.Drawing.Color.Transparent;
			this.comicDateLabel.HoverForeColor = System.Drawing.Color.Transparent;
			this.comicDateLabel.Location = new System.Drawing.Point(8, 112);
			this.comicDateLabel.Name = "comicDateLabel";
			this.comicDateLabel.SelectedColor1 = System.Drawing.Color.Transparent;
			this.comicDateLabel.SelectedColor2 = System.Drawing.Color.Transparent;
			this.comicDateLabel.SelectedHoverColor1 = System.Drawing.Color.Transparent;
			this.comicDateLabel.SelectedHoverColor2 = System.Drawing.Color.Transparent;
			this.comicDateLabel.Size = new System.Drawing.Size(72, 16);
			this.comicDateLabel.TabIndex = 17;
			this.comicDateLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// emailLabel
			// 
			this.emailLabel.BackColor = System.Drawing.Color.Transparent;
			this.emailLabel.BackColor1 = System.Drawing.Color.Transparent;
			this.emailLabel.BackColor2 = System.Drawing.Color.Transparent;
			this.emailLabel.BorderHoverColor = System.Drawing.Color.Transparent;
			this.emailLabel.BorderNormalColor = System.Drawing.Color.Transparent;
			this.emailLabel.BorderSelectedColor = System.Drawing.Color.Transparent;
			this.emailLabel.ClickColor1 = System.Drawing.Color.Transparent;
			this.emailLabel.ClickColor2 = System.Drawing.Color.Transparent;
			this.emailLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.emailLabel.ForeColor = System.Drawing.Color.Black;
			this.emailLabel.HoverColor1 = System.Drawing.Color.Transparent;
			this.emailLabel.HoverColor2 = System.Drawing.Color.Transparent;
			this.emailLabel.HoverForeColor = System.Drawing.Color.Transparent;
			this.emailLabel.Location = new System.Drawing.Point(93, 40);
			this.emailLabel.Name = "emailLabel";
			this.emailLabel.SelectedColor1 = System.Drawing.Color.Transparent;
			this.emailLabel.SelectedColor2 = System.Drawing.Color.Transparent;
			this.emailLabel.SelectedHoverColor1 = System.Drawing.Color.Transparent;
			this.emailLabel.SelectedHoverColor2 = System.Drawing.Color.Transparent;
			this.emailLabel.Size = new System.Drawing.Size(152, 16);
			this.emailLabel.TabIndex = 6;
			this.emailLabel.Text = "Title:";
			this.emailLabel.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// descriptionText
			// 
			this.descriptionText.Location = new System.Drawing.Point(96, 96);
			this.descriptionText.Multiline = true;
			this.descriptionText.Name = "descriptionText";
			this.descriptionText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.descriptionText.Size = new System.Drawing.Size(288, 72);
			this.descriptionText.TabIndex = 1;
			this.descriptionText.Text = "";
			// 
			// messageLabel
			// 
			this.messageLabel.BackColor = System.Drawing.Color.Transparent;
			this.messageLabel.BackColor1 = System.Drawing.Color.Transparent;
			this.messageLabel.BackColor2 = System.Drawing.Color.Transparent;
			this.messageLabel.BorderHoverColor = System.Drawing.Color.Transparent;
			this.messageLabel.BorderNormalColor = System.Drawing.Color.Transparent;
			this.messageLabel.BorderSelectedColor = System.Drawing.Color.Transparent;
			this.messageLabel.ClickColor1 = System.Drawing.Color.Transparent;
			this.messageLabel.ClickColor2 = System.Drawing.Color.Transparent;
			this.messageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.messageLabel.ForeColor = System.Drawing.Color.Black;
			this.messageLabel.HoverColor1 = System.Drawing.Color.Transparent;
			this.messageLabel.HoverColor2 = System.Drawing.Color.Transparent;
			this.messageLabel.HoverForeColor = System.Drawing.Color.Transparent;
			this.messageLabel.Location = new System.Drawing.Point(93, 80);
			this.messageLabel.Name = "messageLabel";
			this.messageLabel.SelectedColor1 = System.Drawing.Color.Transparent;
			this.messageLabel.SelectedColor2 = System.Drawing.Color.Transparent;
			this.messageLabel.SelectedHoverColor1 = System.Drawing.Color.Transparent;
			this.messageLabel.SelectedHoverColor2 = System.Drawing.Color.Transparent;
			this.messageLabel.Size = new System.Drawing.Size(160, 16);
			this.messageLabel.TabIndex = 18;
			this.messageLabel.Text = "Description:";
			this.messageLabel.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// topPanel
			// 
			this.topPanel.BackColor = System.Drawing.Color.White;
			this.topPanel.BackColor1 = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.topPanel.BackColor2 = System.Drawing.Color.Lime;
			this.topPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.topPanel.Controls.Add(this.loginFormButton);
			this.topPanel.Controls.Add(this.bookmarkProgressBar);
			this.topPanel.Controls.Add(this.currentMonthLabel);
			this.topPanel.Controls.Add(this.mailIcon);
			this.topPanel.Controls.Add(this.closeButton);
			this.topPanel.Gradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.topPanel.Location = new System.Drawing.Point(-1, -1);
			this.topPanel.Name = "topPanel";
			this.topPanel.Size = new System.Drawing.Size(401, 33);
			this.topPanel.TabIndex = 21;
			// 
			// loginFormButton
			// 
			this.loginFormButton.BackColor = System.Drawing.Color.Transparent;
			this.loginFormButton.BackColor1 = System.Drawing.Color.Transparent;
			this.loginFormButton.BackColor2 = System.Drawing.Color.Transparent;
			this.loginFormButton.BorderHover = true;
			this.loginFormButton.Image = ((System.Drawing.Image)(resources.GetObject("loginFormButton.Image")));
			this.loginFormButton.Location = new System.Drawing.Point(332, 4);
			this.loginFormButton.Name = "loginFormButton";
			this.loginFormButton.Size = new System.Drawing.Size(24, 24);
			this.loginFormButton.TabIndex = 24;
			this.loginFormButton.Click += new System.EventHandler(this.loginFormButton_Click);
			// 
			// bookmarkProgressBar
			// 
			this.bookmarkProgressBar.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.bookmarkProgressBar.BarColor = System.Drawing.Color.LimeGreen;
			this.bookmarkProgressBar.BorderColor = System.Drawing.Color.Black;
			this.bookmarkProgressBar.FillStyle = ColorProgressBar.ColorProgressBar.FillStyles.Dashed;
			this.bookmarkProgressBar.Location = new System.Drawing.Point(248, 8);
			this.bookmarkProgressBar.Maximum = 100;
			this.bookmarkProgressBar.Minimum = 0;
			this.bookmarkProgressBar.Name = "bookmarkProgressBar";
			this.bookmarkProgressBar.Size = new System.Drawing.Size(76, 16);
			this.bookmarkProgressBar.Step = 10;
			this.bookmarkProgressBar.TabIndex = 22;
			this.bookmarkProgressBar.Value = 0;
			this.bookmarkProgressBar.Visible = false;
			// 
			// currentMonthLabel
			// 
			this.currentMonthLabel.BackColor = System.Drawing.Color.Transparent;
			this.currentMonthLabel.BackColor1 = System.Drawing.Color.Transparent;
			this.currentMonthLabel.BackColor2 = System.Drawing.Color.Transparent;
			this.currentMonthLabel.BorderHoverColor = System.Drawing.Color.Transparent;
			this.currentMonthLabel.BorderNormalColor = System.Drawing.Color.Transparent;
			this.currentMonthLabel.BorderSelectedColor = System.Drawing.Color.Transparent;
			this.currentMonthLabel.ClickColor1 = System.Drawing.Color.Transparent;
			this.currentMonthLabel.ClickColor2 = System.Drawing.Color.Transparent;
			this.currentMonthLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.currentMonthLabel.ForeColor = System.Drawing.Color.Black;
			this.currentMonthLabel.HoverColor1 = System.Drawing.Color.Transparent;
			this.currentMonthLabel.HoverColor2 = System.Drawing.Color.Transparent;
			this.currentMonthLabel.HoverForeColor = System.Drawing.Color.Transparent;
			this.currentMonthLabel.Location = new System.Drawing.Point(36, 0);
			this.currentMonthLabel.Name = "currentMonthLabel";
			this.currentMonthLabel.SelectedColor1 = System.Drawing.Color.Transparent;
			this.currentMonthLabel.SelectedColor2 = System.Drawing.Color.Transparent;
			this.currentMonthLabel.SelectedHoverColor1 = System.Drawing.Color.Transparent;
			this.currentMonthLabel.SelectedHoverColor2 = System.Drawing.Color.Transparent;
			this.currentMonthLabel.Size = new System.Drawing.Size(196, 32);
			this.currentMonthLabel.TabIndex = 5;
			this.currentMonthLabel.Text = "Bookmark Comic";
			this.currentMonthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// mailIcon
			// 
			this.mailIcon.BackColor = System.Drawing.Color.Transparent;
			this.mailIcon.Image = ((System.Drawing.Image)(resources.GetObject("mailIcon.Image")));
			this.mailIcon.Location = new System.Drawing.Point(8, 4);
			this.mailIcon.Name = "mailIcon";
			this.mailIcon.Size = new System.Drawing.Size(40, 24);
			this.mailIcon.TabIndex = 22;
			this.mailIcon.TabStop = false;
			// 
			// closeButton
			// 
			this.closeButton.BackColor = System.Drawing.Color.Transparent;
			this.closeButton.BackColor1 = System.Drawing.Color.Transparent;
			this.closeButton.BackColor2 = System.Drawing.Color.Transparent;
			this.closeButton.BorderHover = true;
			this.closeButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.closeButton.Image = ((System.Drawing.Image)(resources.GetObject("closeButton.Image")));
			this.closeButton.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.closeButton.Location = new System.Drawing.Point(360, 4);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(24, 24);
			this.closeButton.TabIndex = 21;
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			// 
			// bookmarkComicPanel
			// 
			this.bookmarkComicPanel.BackColor = System.Drawing.SystemColors.ControlLight;
			this.bookmarkComicPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.bookmarkComicPanel.Controls.Add(this.submitBookmarkCheck);
			this.bookmarkComicPanel.Controls.Add(this.titleText);
			this.bookmarkComicPanel.Controls.Add(this.comicThumbnailBox);
			this.bookmarkComicPanel.Controls.Add(this.bookmarkComicButton);
			this.bookmarkComicPanel.Controls.Add(this.descriptionText);
			this.bookmarkComicPanel.Controls.Add(this.comicDateLabel);
			this.bookmarkComicPanel.Controls.Add(this.topPanel);
			this.bookmarkComicPanel.Controls.Add(this.messageLabel);
			this.bookmarkComicPanel.Controls.Add(this.emailLabel);
			this.bookmarkComicPanel.Location = new System.Drawing.Point(0, 0);
			this.bookmarkComicPanel.Name = "bookmarkComicPanel";
			this.bookmarkComicPanel.Size = new System.Drawing.Size(392, 180);
			this.bookmarkComicPanel.TabIndex = 22;
			// 
			// submitBookmarkCheck
			// 
			this.submitBookmarkCheck.Location = new System.Drawing.Point(8, 136);
			this.submitBookmarkCheck.Name = "submitBookmarkCheck";
			this.submitBookmarkCheck.Size = new System.Drawing.Size(88, 32);
			this.submitBookmarkCheck.TabIndex = 24;
			this.submitBookmarkCheck.Text = "Submit as Comic Event";
			// 
			// titleText
			// 
			this.titleText.Location = new System.Drawing.Point(96, 56);
			this.titleText.Name = "titleText";
			this.titleText.Size = new System.Drawing.Size(168, 20);
			this.titleText.TabIndex = 0;
			this.titleText.Text = "";
			// 
			// BookmarkComicForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(392, 180);
			this.Controls.Add(this.bookmarkComicPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "BookmarkComicForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Bookmark Comic";
			this.Load += new System.EventHandler(this.BookmarkComicForm_Load);
			this.topPanel.ResumeLayout(false);
			this.bookmarkComicPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
		#region " Button Events "
		/// <summary>
		/// The local save always happens first, whether or not the event submission later succeeds.
		/// A retry after a failed submission saves again under the same subscription and date.
		/// </summary>
		private void bookmarkComicButton_Click(object sender, System.EventArgs e) {

			// do bookmark processing
			BookmarkList.Singleton.MyBookmarks.AddEditBookmark(subscription.SubscriptionID, comicDate, titleText.Text, descriptionText.Text);
			ComicViewer.RefreshButtonPanel();
			BookmarkForm.RefreshMyBookmarks(subscription);

			// if we're submitting an event
			if (submitBookmarkCheck.Checked) {
				// The inputs and buttons are disabled so the text can't change and a second
				// submission can't start while the call is pending. The progress bar is only
				// visible during that time.
				bookmarkProgressBar.Visible = true;
				bookmarkProgressBar.ProgressStart(100);
				titleText.Enabled = false;
				descriptionText.Enabled = false;
				loginFormButton.Enabled = false;
				bookmarkComicButton.Enabled = false;
				ComicTray.Data.ComicWebServices.ExternalComicWebServices bookmark = new ComicTray.Data.ComicWebServices.ExternalComicWebServices();
				// Sends the same title and description that were just saved locally. The proxy is
				// the async state object, to end the call.
				bookmark.BeginSubmitComicEvent(ComicTray.Data.User.Singleton.UniqueUserHash, subscription.SubscriptionID, comicDate,
					titleText.Text, descriptionText.Text, new System.AsyncCallback(bookmarkSubmitComplete), bookmark);
			} else
				closeButton_Click(this, null);
		}

		/// <summary>
		/// Runs when the web service proxy finishes the asynchronous submission. On the form's own
		/// thread it closes the dialog, which lets ShowDialog in Open return. A failed submission
		/// gives the inputs back, so it can be submitted again.
		/// </summary>
		private void bookmarkSubmitComplete(IAsyncResult result) {
			// The proxy may call back on a worker thread, so the call is re-posted to the form's
			// thread. It is dropped when the form has already been disposed.
			if (this.InvokeRequired) {
				if (!this.IsDisposed)
					this.BeginInvoke(new AsyncCallback(this.bookmarkSubmitComplete), new object[] { result });
				return;
			}
			if (result.IsCompleted) {
				try {
					((ComicTray.Data.ComicWebServices.ExternalComicWebServices)result.AsyncState).EndSubmitComicEvent(result);
				} catch (Exception ex) {
					ErrorLog.Log("Error submitting comic event", ex);
					bookmarkProgressBar.ProgressStop();
					bookmarkProgressBar.Visible = false;
					titleText.Enabled = true;
					descriptionText.Enabled = true;
					loginFormButton.Enabled = true;
					bookmarkComicButton.Enabled = true;
					return;
				}
				closeButton_Click(this, null);
			}
		}

		private void closeButton_Click(object sender, System.EventArgs e) {
			Close();
		}

		private void loginFormButton_Click(object sender, EventArgs e)
		{
			// Shown modally over this dialog and disposed explicitly, because a form shown with
			// ShowDialog is not disposed when it closes.
			ComicTray.Client.LoginForm loginForm = new LoginForm();
			loginForm.ShowDialog(this);
			loginForm.Dispose();
		}
		#endregion

		/// <summary>
		/// Tooltips are attached here rather than in the constructor, once the form loads.
		/// </summary>
		private void BookmarkComicForm_Load(object sender, System.EventArgs e) {
			ComicTray.Utility.TooltipHelper.SetToolTip(loginFormButton, "Login Options", toolTips);
		    ComicTray.Utility.TooltipHelper.SetToolTip(closeButton, "Close", toolTips);
			ComicTray.Utility.TooltipHelper.SetToolTip(submitBookmarkCheck, "Submits this comic as a shared comic event bookmark, pending approval", toolTips);
		}
	}
}
