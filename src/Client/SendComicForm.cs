/*
 * A borderless modal dialog that emails one comic from a subscription to an address the user
 * types, with an optional message. Open stores the subscription and date, loads the comic's
 * thumbnail and date label, then shows the dialog. The send button checks the address, locks the
 * inputs, shows progress and starts an asynchronous web service call. sendComplete is moved back
 * onto the form's thread, ends the call, and then either closes the form or logs the error and
 * unlocks the inputs for another try. The send handler reads the subscription and date that Open
 * stores, so the form is meant to be shown through Open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ComicTray.Data;
using ComicTray.Data.ComicWebServices;
using ComicTray.Utility;

namespace ComicTray.Client
{
	public class SendComicForm : System.Windows.Forms.Form
	{
		private Lybra.Forms.Controls.HoverGradientButton sendComicButton;
		private System.Windows.Forms.PictureBox comicThumbnailBox;
		private Lybra.Forms.Controls.HoverGradientButton comicDateLabel;
		private Lybra.Forms.Controls.HoverGradientButton emailLabel;
		private System.Windows.Forms.TextBox messageText;
		private Lybra.Forms.Controls.HoverGradientButton messageLabel;
		private Lybra.Forms.Controls.GradientPanelXP topPanel;
		private Lybra.Forms.Controls.HoverGradientButton currentMonthLabel;
		private Lybra.Forms.Controls.HoverGradientButton closeButton;
		private System.Windows.Forms.PictureBox mailIcon;
		private System.Windows.Forms.Panel sendComicPanel;
		private ColorProgressBar.ColorProgressBar sendProgressBar;
		private Lybra.Forms.Controls.HoverGradientButton loginFormButton;
		private System.Windows.Forms.TextBox emailText;		

		/// <summary>
		/// Stays null until Open sets it; the send handler reads its SubscriptionID.
		/// </summary>
		SubscriptionInstance subscription = null;
		string comicDate = "";
		System.Windows.Forms.ToolTip toolTips = new ToolTip();		

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Blocks until the dialog closes, since ShowDialog is modal; with StartPosition set to
		/// CenterParent the dialog is centred on parent.
		/// </summary>
		public void Open(Form parent, SubscriptionInstance subscription, string comicDate)
		{
			this.subscription = subscription;
			this.comicDate = comicDate;
			this.Text = "Send " + subscription.SubscriptionName;
			
			//Load thumbnail
			Thumbnails.LoadImageIntoPicture(comicThumbnailBox, comicDateLabel, subscription, comicDate, "", toolTips, true);
			
			//Show
			this.ShowDialog(parent);
		}

		private void sendComicButton_Click(object sender, System.EventArgs e)
		{
			//Check to make sure the email address is valid
			System.Text.RegularExpressions.Regex emailCheck = new System.Text.RegularExpressions.Regex(@"^\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$");
			if (emailText.Text.Length == 0 || emailCheck.IsMatch(emailText.Text) == false)
			{
				//Show error
				emailLabel.ForeColor = Color.DarkRed;
				// A bold dark red label and a tooltip mark the bad address. The else branch below
				// resets both, so a later valid click clears the mark.
				emailLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
				TooltipHelper.SetToolTip(emailLabel, "Please enter a valid email address", toolTips);

				return;
			}
			else
			{
				//Clear error
				emailLabel.ForeColor = Color.Black;
				emailLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
				TooltipHelper.SetToolTip(emailLabel, "", toolTips);
			}

			//Show send progress
			sendProgressBar.Visible = true;
			sendProgressBar.ProgressStart(100);

			//Disable send button and email box
			emailText.Enabled = false;
			// The inputs and buttons stay disabled until the call ends, so one click sends one
			// request and the text being sent cannot change during the call.
			messageText.Enabled = false;
			// The login button is locked too, so the login dialog cannot open over a send that is
			// still running.
			loginFormButton.Enabled = false;
			sendComicButton.Enabled = false;

			//Create new subscription web services
			ExternalComicWebServices comicWebService = new ExternalComicWebServices();
			// This returns at once. sendComplete runs when the request finishes, and gets the
			// proxy as its state object to end the call.
			comicWebService.BeginSendComic(User.Singleton.UniqueUserHash, emailText.Text, messageText.Text,
				subscription.SubscriptionID, comicDate, new AsyncCallback(this.sendComplete), comicWebService);
		}

		/// <summary>
		/// Closes the dialog when the send has gone through, on the form's own thread. A failed
		/// send gives the inputs back, so it can be sent again.
		/// </summary>
		private void sendComplete(IAsyncResult result)
		{
			// The web service callback arrives on a worker thread. BeginInvoke queues this same
			// method with the same result on the form's thread, where InvokeRequired is false, so
			// the second pass does the work. Nothing is queued once the form is disposed.
			if (this.InvokeRequired)
			{
				if (!this.IsDisposed)
					this.BeginInvoke(new AsyncCallback(this.sendComplete), new object[] { result });
				return;
			}
			if (result.IsCompleted)
			{
				try
				{
					((ExternalComicWebServices)result.AsyncState).EndSendComic(result);
				}
				catch (Exception ex)
				{
					// Undoes every step the send handler took before the call, so the user can
					// edit the address or message and send again.
					ErrorLog.Log("Error sending comic", ex);
					sendProgressBar.ProgressStop();
					sendProgressBar.Visible = false;
					emailText.Enabled = true;
					messageText.Enabled = true;
					loginFormButton.Enabled = true;
					sendComicButton.Enabled = true;
					return;
				}
				// Success goes through the close handler, which ends the ShowDialog call in Open.
				closeButton_Click(this, null);
			}
		}

		public SendComicForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//Turn on high quality text rendering
			currentMonthLabel.TextQuality = (Lybra.Forms.Controls.LybraEnums.TextRendering)2;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a managed dispose frees the designer container; base.Dispose always runs.
			if( disposing )
			{
				if (components != null) 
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SendComicForm));
			this.sendComicButton = new Lybra.Forms.Controls.HoverGradientButton();
			this.comicThumbnailBox = new System.Windows.Forms.PictureBox();
			this.comicDateLabel = new Lybra.Forms.Controls.HoverGradientButton();
			this.emailLabel = new Lybra.Forms.Controls.HoverGradientButton();
			this.messageText = new System.Windows.Forms.TextBox();
			this.messageLabel = new Lybra.Forms.Controls.HoverGradientButton();
			this.topPanel = new Lybra.Forms.Controls.GradientPanelXP();
			this.loginFormButton = new Lybra.Forms.Controls.HoverGradientButton();
			this.sendProgressBar = new ColorProgressBar.ColorProgressBar();
			this.currentMonthLabel = new Lybra.Forms.Controls.HoverGradientButton();
			this.mailIcon = new System.Windows.Forms.PictureBox();
			this.closeButton = new Lybra.Forms.Controls.HoverGradientButton();
			this.sendComicPanel = new System.Windows.Forms.Panel();
			this.emailText = new System.Windows.Forms.TextBox();
			this.topPanel.SuspendLayout();
			this.sendComicPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// sendComicButton
			// 
			this.sendComicButton.BackColor = System.Drawing.Color.Transparent;
			this.sendComicButton.BackColor1 = System.Drawing.Color.Transparent;
			this.sendComicButton.BackColor2 = System.Drawing.Color.Transparent;
			this.sendComicButton.BorderHover = true;
			this.sendComicButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.sendComicButton.Image = ((System.Drawing.Image)(resources.GetObject("sendComicButton.Image")));
			this.sendComicButton.Location = new System.Drawing.Point(272, 48);
			this.sendComicButton.Name = "sendComicButton";
			this.sendComicButton.Size = new System.Drawing.Size(112, 40);
			this.sendComicButton.TabIndex = 10;
			this.sendComicButton.Text = "            Send Comic";
			this.sendComicButton.Click += new System.EventHandler(this.sendComicButton_Click);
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
			this.emailLabel.Text = "Send to Email Address:";
			this.emailLabel.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// messageText
			// 
			this.messageText.Location = new System.Drawing.Point(96, 96);
			this.messageText.Multiline = true;
			this.messageText.Name = "messageText";
			this.messageText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.messageText.Size = new System.Drawing.Size(288, 72);
			this.messageText.TabIndex = 1;
			this.messageText.Text = "";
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
			this.messageLabel.Text = "Message (optional):";
			this.messageLabel.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// topPanel
			// 
			this.topPanel.BackColor = System.Drawing.Color.White;
			this.topPanel.BackColor1 = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.topPanel.BackColor2 = System.Drawing.Color.Lime;
			this.topPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.topPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.loginFormButton,
																				   this.sendProgressBar,
																				   this.currentMonthLabel,
																				   this.mailIcon,
																				   this.closeButton});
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
			// sendProgressBar
			// 
			this.sendProgressBar.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.sendProgressBar.BarColor = System.Drawing.Color.LimeGreen;
			this.sendProgressBar.BorderColor = System.Drawing.Color.Black;
			this.sendProgressBar.FillStyle = ColorProgressBar.ColorProgressBar.FillStyles.Dashed;
			this.sendProgressBar.Location = new System.Drawing.Point(248, 8);
			this.sendProgressBar.Maximum = 100;
			this.sendProgressBar.Minimum = 0;
			this.sendProgressBar.Name = "sendProgressBar";
			this.sendProgressBar.Size = new System.Drawing.Size(76, 16);
			this.sendProgressBar.Step = 10;
			this.sendProgressBar.TabIndex = 22;
			this.sendProgressBar.Value = 0;
			this.sendProgressBar.Visible = false;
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
			this.currentMonthLabel.Location = new System.Drawing.Point(44, 0);
			this.currentMonthLabel.Name = "currentMonthLabel";
			this.currentMonthLabel.SelectedColor1 = System.Drawing.Color.Transparent;
			this.currentMonthLabel.SelectedColor2 = System.Drawing.Color.Transparent;
			this.currentMonthLabel.SelectedHoverColor1 = System.Drawing.Color.Transparent;
			this.currentMonthLabel.SelectedHoverColor2 = System.Drawing.Color.Transparent;
			this.currentMonthLabel.Size = new System.Drawing.Size(196, 32);
			this.currentMonthLabel.TabIndex = 5;
			this.currentMonthLabel.Text = "Send Comic to Friend";
			this.currentMonthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// mailIcon
			// 
			this.mailIcon.BackColor = System.Drawing.Color.Transparent;
			this.mailIcon.Image = ((System.Drawing.Image)(resources.GetObject("mailIcon.Image")));
			this.mailIcon.Location = new System.Drawing.Point(8, 2);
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
			// sendComicPanel
			// 
			this.sendComicPanel.BackColor = System.Drawing.SystemColors.ControlLight;
			this.sendComicPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.sendComicPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.emailText,
																						 this.comicThumbnailBox,
																						 this.sendComicButton,
																						 this.messageText,
																						 this.comicDateLabel,
																						 this.topPanel,
																						 this.messageLabel,
																						 this.emailLabel});
			this.sendComicPanel.Location = new System.Drawing.Point(0, 0);
			this.sendComicPanel.Name = "sendComicPanel";
			this.sendComicPanel.Size = new System.Drawing.Size(392, 180);
			this.sendComicPanel.TabIndex = 22;
			// 
			// emailText
			// 
			this.emailText.Location = new System.Drawing.Point(96, 56);
			this.emailText.Name = "emailText";
			this.emailText.Size = new System.Drawing.Size(168, 20);
			this.emailText.TabIndex = 0;
			this.emailText.Text = "";
			// 
			// SendComicForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(392, 180);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.sendComicPanel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "SendComicForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Send Comic To Friend";
			this.Load += new System.EventHandler(this.SendComicForm_Load);
			this.topPanel.ResumeLayout(false);
			this.sendComicPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Closing the modal dialog returns control to the code that called Open.
		/// </summary>
		private void closeButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// The login dialog is modal over this one and is disposed as soon as it closes.
		/// </summary>
		private void loginFormButton_Click(object sender, System.EventArgs e)
		{
			LoginForm loginForm = new LoginForm();
			loginForm.ShowDialog(this);
			loginForm.Dispose();
		}

		/// <summary>
		/// Tooltips are attached on Load, after InitializeComponent has created the buttons.
		/// </summary>
		private void SendComicForm_Load(object sender, System.EventArgs e)
		{
			TooltipHelper.SetToolTip(loginFormButton, "Login Options", toolTips);
			TooltipHelper.SetToolTip(closeButton, "Close", toolTips);
		}		
	}
}
