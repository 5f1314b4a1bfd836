/*
 * A settings dialog edits login state and who may send comics, reading and writing the shared
 * Data.Config.Singleton. On load, setLoginOptions and setReceiveOptions copy config into the
 * controls. The login button calls the web service asynchronously and then updates config when it
 * completes. The Ok button writes the radio choices back through getShareTab before closing.
 */
namespace ComicTray.Client
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Text.RegularExpressions;
	using System.Windows.Forms;

	/// <summary>
	/// The Login Form.
	/// </summary>
	public class LoginForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.GroupBox loginGroup;
		private System.Windows.Forms.TextBox usernameText;
		private System.Windows.Forms.TextBox emailTextBox;
		private System.Windows.Forms.Label emailLabel;
		private System.Windows.Forms.Label loginGroupLabel;
		private System.Windows.Forms.PictureBox loginGroupPicture;
		private System.Windows.Forms.GroupBox receiveComicListsGroup;
		private System.Windows.Forms.LinkLabel viewTrustedLink;
		private System.Windows.Forms.RadioButton receiveTrustedCheck;
		private System.Windows.Forms.PictureBox receiveComicListsGroupPicture;
		private System.Windows.Forms.RadioButton receiveAllowAnyoneCheck;
		private System.Windows.Forms.Label usernameLabel;
		private System.Windows.Forms.Label usernameDescriptionLabel;
		private System.Windows.Forms.Label receiveComicListsLabel;
		private System.Windows.Forms.Label chooseAllowLabel;
		private ColorProgressBar.ColorProgressBar loginProgress;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button loginButton;
		private System.Windows.Forms.RadioButton receiveDontAllowAnonCheck;
		/// <summary>
		/// Created with the form, so it exists before InitializeComponent runs; loginButton_Click
		/// uses it to attach or clear the email error tip.
		/// </summary>
		private System.Windows.Forms.ToolTip toolTips = new System.Windows.Forms.ToolTip();
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public LoginForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}

		private void LoginForm_Load(object sender, System.EventArgs e)
		{
			// The delay is in milliseconds, so tips appear after 0.7 seconds of hovering.
			this.toolTips.InitialDelay = 700;
			this.setLoginOptions();
			this.setReceiveOptions();
		}

		/// <summary>
		/// Sets the UI for the Login box
		/// </summary>
		private void setLoginOptions()
		{
			// Resets any red, bold error styling left by a failed validation in loginButton_Click,
			// since this method also runs after each login or logout completes.
			this.emailLabel.ForeColor = Color.Black;
			this.emailLabel.Font = new Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.emailTextBox.Text = Data.Config.Singleton.EmailAddress;
			this.usernameText.Text = Data.Config.Singleton.Username;

			if(Data.Config.Singleton.LoggedIn)
			{
				//Disable fields
				this.emailTextBox.Enabled = false;
				this.usernameText.Enabled = false;
				// The caption doubles as the form's login state: loginButton_Click compares it to
				// "Login" to choose validation and which service call to make.
				this.loginButton.Text = "Logout";
			}
			else
			{
				//Enable fields
				this.emailTextBox.Enabled = true;
				this.usernameText.Enabled = true;
				this.loginButton.Text = "Login";
			}
			//Enable the login button
			this.loginButton.Enabled = true;
		}

		
		/// <summary>
		/// Sets the UI for the Receive options
		/// </summary>
		private void setReceiveOptions()
		{
			// Blocking anonymous senders is checked first, so it wins even if the trusted-only
			// flag is also set. With AllowReceivingFromAnon true and trusted-only false, the
			// "allow anyone" radio is the one chosen.
			if(!Data.Config.Singleton.AllowReceivingFromAnon)
			{
				this.receiveDontAllowAnonCheck.Checked = true;
				return;
			}

			if(Data.Config.Singleton.AllowReceivingOnlyFromTrusted)
			{
				this.receiveTrustedCheck.Checked = true;
				return;
			}
			else if(Data.Config.Singleton.AllowReceivingFromAnon)
			{
				this.receiveAllowAnyoneCheck.Checked = true;
				return;
			}
			
		}

		/// <summary>
		/// Saves the Receive options to the config
		/// </summary>
		private void getShareTab()
		{
			// This is the inverse of setReceiveOptions. For example, choosing "Block anonymous"
			// stores AllowReceivingFromAnon=false and AllowReceivingOnlyFromTrusted=false.
			// Choosing "trusted" stores true and true.
			Data.Config.Singleton.AllowReceivingFromAnon = !this.receiveDontAllowAnonCheck.Checked;
			Data.Config.Singleton.AllowReceivingOnlyFromTrusted = this.receiveTrustedCheck.Checked;
		}

		/// <summary>
		/// Clean-up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LoginForm));
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.loginGroup = new System.Windows.Forms.GroupBox();
			this.loginButton = new System.Windows.Forms.Button();
			this.usernameText = new System.Windows.Forms.TextBox();
			this.usernameLabel = new System.Windows.Forms.Label();
			this.emailTextBox = new System.Windows.Forms.TextBox();
			this.emailLabel = new System.Windows.Forms.Label();
			this.loginGroupLabel = new System.Windows.Forms.Label();
			this.loginGroupPicture = new System.Windows.Forms.PictureBox();
			this.usernameDescriptionLabel = new System.Windows.Forms.Label();
			this.receiveComicListsGroup = new System.Windows.Forms.GroupBox();
			this.viewTrustedLink = new System.Windows.Forms.LinkLabel();
			this.receiveDontAllowAnonCheck = new System.Windows.Forms.RadioButton();
			this.receiveTrustedCheck = new System.Windows.Forms.RadioButton();
			this.receiveComicListsGroupPicture = new System.Windows.Forms.PictureBox();
			this.receiveAllowAnyoneCheck = new System.Windows.Forms.RadioButton();
			this.receiveComicListsLabel = new System.Windows.Forms.Label();
			this.chooseAllowLabel = new System.Windows.Forms.Label();
			this.loginProgress = new ColorProgressBar.ColorProgressBar();
			this.loginGroup.SuspendLayout();
			this.receiveComicListsGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(196, 368);
			this.okButton.Name = "okButton";
			this.okButton.TabIndex = 0;
			this.okButton.Text = "Ok";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(276, 368);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.TabIndex = 1;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// loginGroup
			// 
			this.loginGroup.Controls.Add(this.loginButton);
			this.loginGroup.Controls.Add(this.usernameText);
			this.loginGroup.Controls.Add(this.usernameLabel);
			this.loginGroup.Controls.Add(this.emailTextBox);
			this.loginGroup.Controls.Add(this.emailLabel);
			this.loginGroup.Controls.Add(this.loginGroupLabel);
			this.loginGroup.Controls.Add(this.loginGroupPicture);
			this.loginGroup.Controls.Add(this.usernameDescriptionLabel);
			this.loginGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.loginGroup.Location = new System.Drawing.Point(8, 8);
			this.loginGroup.Name = "loginGroup";
			this.loginGroup.Size = new System.Drawing.Size(344, 168);
			this.loginGroup.TabIndex = 14;
			this.loginGroup.TabStop = false;
			this.loginGroup.Text = "Login";
			// 
			// loginButton
			// 
			this.loginButton.Location = new System.Drawing.Point(272, 88);
			this.loginButton.Name = "loginButton";
			this.loginButton.Size = new System.Drawing.Size(56, 48);
			this.loginButton.TabIndex = 7;
			this.loginButton.Text = "Login";
			this.loginButton.Click += new System.EventHandler(this.loginButton_Click);
			// 
			// usernameText
			// 
			this.usernameText.Location = new System.Drawing.Point(136, 112);
			this.usernameText.Name = "usernameText";
			this.usernameText.Size = new System.Drawing.Size(128, 21);
			this.usernameText.TabIndex = 5;
			this.usernameText.Text = "";
			// 
			// usernameLabel
			// 
			this.usernameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.usernameLabel.Location = new System.Drawing.Point(56, 112);
			this.usernameLabel.Name = "usernameLabel";
			this.usernameLabel.Size = new System.Drawing.Size(72, 32);
			this.usernameLabel.TabIndex = 6;
			this.usernameLabel.Text = "User Name: (optional)";
			this.usernameLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// emailTextBox
			// 
			this.emailTextBox.Location = new System.Drawing.Point(136, 88);
			this.emailTextBox.Name = "emailTextBox";
			this.emailTextBox.Size = new System.Drawing.Size(128, 21);
			this.emailTextBox.TabIndex = 1;
			this.emailTextBox.Text = "";
			// 
			// emailLabel
			// 
			this.emailLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.emailLabel.Location = new System.Drawing.Point(88, 88);
			this.emailLabel.Name = "emailLabel";
			this.emailLabel.Size = new System.Drawing.Size(40, 16);
			this.emailLabel.TabIndex = 2;
			this.emailLabel.Text = "Email:";
			this.emailLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// loginGroupLabel
			// 
			this.loginGroupLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.loginGroupLabel.Location = new System.Drawing.Point(48, 24);
			this.loginGroupLabel.Name = "loginGroupLabel";
			this.loginGroupLabel.Size = new System.Drawing.Size(264, 32);
			this.loginGroupLabel.TabIndex = 0;
			this.loginGroupLabel.Text = "Login to interact with the Comic Junkie Community with recommendations and shared" +
				" bookmarks.";
			// 
			// loginGroupPicture
			// 
			this.loginGroupPicture.Image = ((System.Drawing.Image)(resources.GetObject("loginGroupPicture.Image")));
			this.loginGroupPicture.Location = new System.Drawing.Point(8, 20);
			this.loginGroupPicture.Name = "loginGroupPicture";
			this.loginGroupPicture.Size = new System.Drawing.Size(32, 32);
			this.loginGroupPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.loginGroupPicture.TabIndex = 1;
			this.loginGroupPicture.TabStop = false;
			// 
			// usernameDescriptionLabel
			// 
			this.usernameDescriptionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.usernameDescriptionLabel.Location = new System.Drawing.Point(48, 56);
			this.usernameDescriptionLabel.Name = "usernameDescriptionLabel";
			this.usernameDescriptionLabel.Size = new System.Drawing.Size(264, 24);
			this.usernameDescriptionLabel.TabIndex = 0;
			this.usernameDescriptionLabel.Text = "Your username will identify you on outgoing recommendations and bookmark submissi" +
				"ons.";
			// 
			// receiveComicListsGroup
			// 
			this.receiveComicListsGroup.Controls.Add(this.viewTrustedLink);
			this.receiveComicListsGroup.Controls.Add(this.receiveDontAllowAnonCheck);
			this.receiveComicListsGroup.Controls.Add(this.receiveTrustedCheck);
			this.receiveComicListsGroup.Controls.Add(this.receiveComicListsGroupPicture);
			this.receiveComicListsGroup.Controls.Add(this.receiveAllowAnyoneCheck);
			this.receiveComicListsGroup.Controls.Add(this.receiveComicListsLabel);
			this.receiveComicListsGroup.Controls.Add(this.chooseAllowLabel);
			this.receiveComicListsGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.receiveComicListsGroup.Location = new System.Drawing.Point(8, 184);
			this.receiveComicListsGroup.Name = "receiveComicListsGroup";
			this.receiveComicListsGroup.Size = new System.Drawing.Size(344, 176);
			this.receiveComicListsGroup.TabIndex = 15;
			this.receiveComicListsGroup.TabStop = false;
			this.receiveComicListsGroup.Text = "Receive Comic Lists";
			// 
			// viewTrustedLink
			// 
			this.viewTrustedLink.Location = new System.Drawing.Point(224, 152);
			this.viewTrustedLink.Name = "viewTrustedLink";
			this.viewTrustedLink.Size = new System.Drawing.Size(100, 16);
			this.viewTrustedLink.TabIndex = 8;
			this.viewTrustedLink.TabStop = true;
			this.viewTrustedLink.Text = "View Trusted List";
			this.viewTrustedLink.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.viewTrustedLink.Visible = false;
			this.viewTrustedLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.viewTrustedLink_LinkClicked_1);
			// 
			// receiveDontAllowAnonCheck
			// 
			this.receiveDontAllowAnonCheck.Location = new System.Drawing.Point(64, 104);
			this.receiveDontAllowAnonCheck.Name = "receiveDontAllowAnonCheck";
			this.receiveDontAllowAnonCheck.Size = new System.Drawing.Size(272, 24);
			this.receiveDontAllowAnonCheck.TabIndex = 6;
			this.receiveDontAllowAnonCheck.Text = "Block anonymous users from sending comics";
			this.receiveDontAllowAnonCheck.CheckedChanged += new System.EventHandler(this.receiveAllowAnyoneCheck_CheckedChanged);
			// 
			// receiveTrustedCheck
			// 
			this.receiveTrustedCheck.Location = new System.Drawing.Point(64, 128);
			this.receiveTrustedCheck.Name = "receiveTrustedCheck";
			this.receiveTrustedCheck.Size = new System.Drawing.Size(264, 24);
			this.receiveTrustedCheck.TabIndex = 7;
			this.receiveTrustedCheck.Text = "Only allow trusted users to send me comics";
			this.receiveTrustedCheck.CheckedChanged += new System.EventHandler(this.receiveAllowAnyoneCheck_CheckedChanged);
			// 
			// receiveComicListsGroupPicture
			// 
			this.receiveComicListsGroupPicture.Image = ((System.Drawing.Image)(resources.GetObject("receiveComicListsGroupPicture.Image")));
			this.receiveComicListsGroupPicture.Location = new System.Drawing.Point(8, 24);
			this.receiveComicListsGroupPicture.Name = "receiveComicListsGroupPicture";
			this.receiveComicListsGroupPicture.Size = new System.Drawing.Size(32, 32);
			this.receiveComicListsGroupPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.receiveComicListsGroupPicture.TabIndex = 1;
			this.receiveComicListsGroupPicture.TabStop = false;
			// 
			// receiveAllowAnyoneCheck
			// 
			this.receiveAllowAnyoneCheck.Checked = true;
			this.receiveAllowAnyoneCheck.Location = new System.Drawing.Point(64, 80);
			this.receiveAllowAnyoneCheck.Name = "receiveAllowAnyoneCheck";
			this.receiveAllowAnyoneCheck.Size = new System.Drawing.Size(264, 24);
			this.receiveAllowAnyoneCheck.TabIndex = 5;
			this.receiveAllowAnyoneCheck.TabStop = true;
			this.receiveAllowAnyoneCheck.Text = "Allow anyone to send me comics";
			this.receiveAllowAnyoneCheck.CheckedChanged += new System.EventHandler(this.receiveAllowAnyoneCheck_CheckedChanged);
			// 
			// receiveComicListsLabel
			// 
			this.receiveComicListsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.receiveComicListsLabel.Location = new System.Drawing.Point(48, 24);
			this.receiveComicListsLabel.Name = "receiveComicListsLabel";
			this.receiveComicListsLabel.Size = new System.Drawing.Size(272, 32);
			this.receiveComicListsLabel.TabIndex = 0;
			this.receiveComicListsLabel.Text = "Comics sent by others to your email will appear within ComicTray as an alert mess" +
				"age.";
			// 
			// chooseAllowLabel
			// 
			this.chooseAllowLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chooseAllowLabel.Location = new System.Drawing.Point(48, 64);
			this.chooseAllowLabel.Name = "chooseAllowLabel";
			this.chooseAllowLabel.Size = new System.Drawing.Size(272, 24);
			this.chooseAllowLabel.TabIndex = 0;
			this.chooseAllowLabel.Text = "Choose who you would like to allow:";
			// 
			// loginProgress
			// 
			this.loginProgress.BarColor = System.Drawing.Color.LimeGreen;
			this.loginProgress.BorderColor = System.Drawing.Color.Black;
			this.loginProgress.FillStyle = ColorProgressBar.ColorProgressBar.FillStyles.Dashed;
			this.loginProgress.Location = new System.Drawing.Point(8, 372);
			this.loginProgress.Maximum = 100;
			this.loginProgress.Minimum = 0;
			this.loginProgress.Name = "loginProgress";
			this.loginProgress.Size = new System.Drawing.Size(96, 15);
			this.loginProgress.Step = 10;
			this.loginProgress.TabIndex = 16;
			this.loginProgress.Value = 0;
			this.loginProgress.Visible = false;
			// 
			// LoginForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(360, 398);
			this.Controls.Add(this.loginProgress);
			this.Controls.Add(this.receiveComicListsGroup);
			this.Controls.Add(this.loginGroup);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(368, 432);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(368, 432);
			this.Name = "LoginForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Login - Comic Junkie";
			this.Load += new System.EventHandler(this.LoginForm_Load);
			this.loginGroup.ResumeLayout(false);
			this.receiveComicListsGroup.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}


		private void okButton_Click(object sender, System.EventArgs e)
		{
			//Save share settings
			this.getShareTab();

			// Closes the form by reusing the Cancel handler, after the receive settings have been
			// saved.
			this.cancelButton_Click(sender, e);
		}

		private void viewTrustedLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
		}

		private void privacyPolicyLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Utility.NativeMethods.OpenIE("http://www.privacy-site.example/privacypolicy.aspx");
		}

		/// <summary>
		/// All three radio buttons share this handler, so the link is shown exactly while the
		/// trusted-only option is selected.
		/// </summary>
		private void receiveAllowAnyoneCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.receiveTrustedCheck.Checked)
			{
				this.viewTrustedLink.Visible = true;
			}
			else
			{
				this.viewTrustedLink.Visible = false;
			}
		}

		private void loginButton_Click(object sender, System.EventArgs e)
		{
			//Verify email address
			Regex rex = new Regex(@"^\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$");
			// Only a login needs an email address. A logout skips validation and goes straight to
			// the service call.
			if(loginButton.Text == "Login")
			{
				if(emailTextBox.Text.Length == 0 || rex.IsMatch(emailTextBox.Text) == false)
				{
					//Failed Validation
					emailLabel.ForeColor = Color.DarkRed;
					emailLabel.Font = new Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
					Utility.TooltipHelper.SetToolTip(emailLabel, "Please enter a valid email address", toolTips);
					return;
				}
			}
			// Reached on a valid login or on any logout. It clears the error style and empties the
			// tooltip text.
			emailLabel.ForeColor = Color.Black;
			emailLabel.Font = new Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			Utility.TooltipHelper.SetToolTip(emailLabel, "", toolTips);
			
			//Passed validation--go ahead and login/logout
			loginButton.Enabled = false;
			// The fields stay disabled until the completion callback calls setLoginOptions, which
			// prevents a second request while one is in flight.
			emailTextBox.Enabled = false;
			usernameText.Enabled = false;

			//Progress Bar
			loginProgress.Visible = true;
			loginProgress.ProgressStart(100);

			//Send login request to web service
			if(loginButton.Text == "Login")
			{
				Data.ComicWebServices.ExternalComicWebServices cws = new Data.ComicWebServices.ExternalComicWebServices();
				// The proxy is passed as the async state, so the callback can cast
				// result.AsyncState back to it and call EndLogin.
				cws.BeginLogin(Data.User.Singleton.UniqueUserHash, emailTextBox.Text, usernameText.Text, new AsyncCallback(this.loginComplete), cws);
			}
			else
			{
				Data.ComicWebServices.ExternalComicWebServices cws = new Data.ComicWebServices.ExternalComicWebServices();
				cws.BeginLogout(Data.User.Singleton.UniqueUserHash, new AsyncCallback(this.logoutComplete), cws);
			}

		}

		private void loginComplete(IAsyncResult result)
		{
			// The proxy calls back on a worker thread, so the rest runs on the form's own thread.
			if(this.InvokeRequired)
			{
				// Re-posts this same method onto the UI thread with the same result. If the form
				// was already closed, the result is dropped and config is not updated.
				if(!this.IsDisposed)
					this.BeginInvoke(new AsyncCallback(this.loginComplete), new object[] { result });
				return;
			}
			if(result.IsCompleted)
			{
				//Done
				this.loginProgress.ProgressStop();
				this.loginProgress.Value = 0;
				this.loginProgress.Visible = false;
				// Config is updated before setLoginOptions, because that method reads it to set
				// the caption and re-enable the fields. A failed login leaves it logged out.
				try
				{
					((Data.ComicWebServices.ExternalComicWebServices)result.AsyncState).EndLogin(result);
					// Runs only if EndLogin did not throw, so config records the login together
					// with the email and username the user entered.
					Data.Config.Singleton.LoggedIn = true;
					Data.Config.Singleton.EmailAddress = emailTextBox.Text;
					Data.Config.Singleton.Username = usernameText.Text;
				}
				catch(Exception ex)
				{
					Utility.ErrorLog.Log("Error logging in", ex);
				}
				// Runs on success and on failure alike. It re-enables the fields and sets the
				// button caption from whatever LoggedIn now holds.
				setLoginOptions();
			}
		}

		private void logoutComplete(IAsyncResult result)
		{
			if(this.InvokeRequired)
			{
				if(!this.IsDisposed)
					this.BeginInvoke(new AsyncCallback(this.logoutComplete), new object[] { result });
				return;
			}
			if(result.IsCompleted)
			{
				//Done
				this.loginProgress.ProgressStop();
				this.loginProgress.Value = 0;
				this.loginProgress.Visible = false;
				// A failed logout leaves it logged in.
				try
				{
					((Data.ComicWebServices.ExternalComicWebServices)result.AsyncState).EndLogout(result);
					// Clearing the email and username makes setLoginOptions show empty, enabled
					// fields after a logout.
					Data.Config.Singleton.LoggedIn = false;
					Data.Config.Singleton.EmailAddress = "";
					Data.Config.Singleton.Username = "";
				}
				catch(Exception ex)
				{
					Utility.ErrorLog.Log("Error logging out", ex);
				}
				setLoginOptions();
			}
		}

		private void viewTrustedLink_LinkClicked_1(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			TrustedUsersForm trustedForm = new TrustedUsersForm();
			trustedForm.ShowDialog(this);
			// ShowDialog blocks until the trusted-users form closes, so it is safe to dispose it
			// here.
			trustedForm.Dispose();
		}

		
	}
}
