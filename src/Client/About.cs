/*
 * Shows an about dialog whose designer code lays out a gradient panel holding a logo, a thanks
 * line, a registration group, a version group and several link labels. On load, the registration
 * and version text are replaced with values from the shared AvailableImages and Config singletons.
 * The link handlers open fixed web addresses, or the configured buy address, through
 * NativeMethods.OpenIE. The update link hands off to the running main form's version check.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ComicTray.Utility;
using ComicTray.Data;

namespace ComicTray.Client
{
	/// <summary>
	/// Summary description for About.
	/// </summary>
	public class About : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label1;
		private Lybra.Forms.Controls.GradientPanelXP gradientPanelXP1;
		private System.Windows.Forms.Label regLabel;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.LinkLabel linkLabel2;
		private System.Windows.Forms.LinkLabel websiteLink;
		private System.Windows.Forms.LinkLabel helpGuideLink;
		private System.Windows.Forms.LinkLabel buyLink;
		private System.Windows.Forms.LinkLabel authorsLink;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.LinkLabel checkForUpdatesLink;
		private System.Windows.Forms.Label versionLabel;
		/// <summary>
		/// Holds designer-created components; it stays null unless the designer adds any, which is
		/// why Dispose checks it first.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public About()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(About));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.regLabel = new System.Windows.Forms.Label();
			this.gradientPanelXP1 = new Lybra.Forms.Controls.GradientPanelXP();
			this.authorsLink = new System.Windows.Forms.LinkLabel();
			this.websiteLink = new System.Windows.Forms.LinkLabel();
			this.helpGuideLink = new System.Windows.Forms.LinkLabel();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.versionLabel = new System.Windows.Forms.Label();
			this.checkForUpdatesLink = new System.Windows.Forms.LinkLabel();
			this.linkLabel2 = new System.Windows.Forms.LinkLabel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.buyLink = new System.Windows.Forms.LinkLabel();
			this.gradientPanelXP1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(8, 8);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(192, 72);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(8, 88);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(184, 40);
			this.label1.TabIndex = 1;
			this.label1.Text = "Thanks for using Comic Junkie! Please send any bugs or feedback to feedback@funni" +
				"es.example";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// regLabel
			// 
			this.regLabel.BackColor = System.Drawing.Color.Transparent;
			this.regLabel.ForeColor = System.Drawing.Color.Black;
			this.regLabel.Location = new System.Drawing.Point(8, 16);
			this.regLabel.Name = "regLabel";
			this.regLabel.Size = new System.Drawing.Size(136, 48);
			this.regLabel.TabIndex = 1;
			this.regLabel.Text = "Trial Expires 7/25/2005";
			this.regLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// gradientPanelXP1
			// 
			this.gradientPanelXP1.BackColor1 = System.Drawing.Color.White;
			this.gradientPanelXP1.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(224)), ((System.Byte)(192)));
			this.gradientPanelXP1.Controls.Add(this.helpGuideLink);
			this.gradientPanelXP1.Controls.Add(this.authorsLink);
			this.gradientPanelXP1.Controls.Add(this.websiteLink);
			this.gradientPanelXP1.Controls.Add(this.groupBox2);
			this.gradientPanelXP1.Controls.Add(this.linkLabel2);
			this.gradientPanelXP1.Controls.Add(this.label1);
			this.gradientPanelXP1.Controls.Add(this.pictureBox1);
			this.gradientPanelXP1.Controls.Add(this.groupBox1);
			this.gradientPanelXP1.Gradient = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
			this.gradientPanelXP1.Location = new System.Drawing.Point(0, 0);
			this.gradientPanelXP1.Name = "gradientPanelXP1";
			this.gradientPanelXP1.Size = new System.Drawing.Size(560, 416);
			this.gradientPanelXP1.TabIndex = 2;
			this.gradientPanelXP1.Click += new System.EventHandler(this.gradientPanelXP1_Click);
			// 
			// authorsLink
			// 
			this.authorsLink.BackColor = System.Drawing.Color.Transparent;
			this.authorsLink.LinkColor = System.Drawing.Color.Red;
			this.authorsLink.Location = new System.Drawing.Point(240, 160);
			this.authorsLink.Name = "authorsLink";
			this.authorsLink.Size = new System.Drawing.Size(64, 16);
			this.authorsLink.TabIndex = 4;
			this.authorsLink.TabStop = true;
			this.authorsLink.Text = "authors";
			this.authorsLink.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.authorsLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.authorsLink_LinkClicked);
			// 
			// websiteLink
			// 
			this.websiteLink.BackColor = System.Drawing.Color.Transparent;
			this.websiteLink.LinkColor = System.Drawing.Color.Red;
			this.websiteLink.Location = new System.Drawing.Point(192, 160);
			this.websiteLink.Name = "websiteLink";
			this.websiteLink.Size = new System.Drawing.Size(56, 16);
			this.websiteLink.TabIndex = 4;
			this.websiteLink.TabStop = true;
			this.websiteLink.Text = "website";
			this.websiteLink.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.websiteLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.websiteLink_LinkClicked);
			// 
			// helpGuideLink
			// 
			this.helpGuideLink.BackColor = System.Drawing.Color.Transparent;
			this.helpGuideLink.ForeColor = System.Drawing.Color.Red;
			this.helpGuideLink.LinkColor = System.Drawing.Color.Red;
			this.helpGuideLink.Location = new System.Drawing.Point(296, 160);
			this.helpGuideLink.Name = "helpGuideLink";
			this.helpGuideLink.Size = new System.Drawing.Size(64, 16);
			this.helpGuideLink.TabIndex = 4;
			this.helpGuideLink.TabStop = true;
			this.helpGuideLink.Text = "help guide";
			this.helpGuideLink.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.helpGuideLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.helpGuideLink_LinkClicked);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.checkForUpdatesLink);
			this.groupBox2.Controls.Add(this.versionLabel);
			this.groupBox2.ForeColor = System.Drawing.Color.LightGray;
			this.groupBox2.Location = new System.Drawing.Point(200, 80);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(152, 72);
			this.groupBox2.TabIndex = 6;
			this.groupBox2.TabStop = false;
			// 
			// versionLabel
			// 
			this.versionLabel.BackColor = System.Drawing.Color.Transparent;
			this.versionLabel.ForeColor = System.Drawing.Color.Black;
			this.versionLabel.Location = new System.Drawing.Point(8, 16);
			this.versionLabel.Name = "versionLabel";
			this.versionLabel.Size = new System.Drawing.Size(136, 16);
			this.versionLabel.TabIndex = 1;
			this.versionLabel.Text = "Version 1.6.1.5";
			this.versionLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkForUpdatesLink
			// 
			this.checkForUpdatesLink.BackColor = System.Drawing.Color.Transparent;
			this.checkForUpdatesLink.Location = new System.Drawing.Point(8, 40);
			this.checkForUpdatesLink.Name = "checkForUpdatesLink";
			this.checkForUpdatesLink.Size = new System.Drawing.Size(136, 23);
			this.checkForUpdatesLink.TabIndex = 2;
			this.checkForUpdatesLink.TabStop = true;
			this.checkForUpdatesLink.Text = "Check for Updates";
			this.checkForUpdatesLink.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.checkForUpdatesLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.checkForUpdatesLink_LinkClicked);
			// 
			// linkLabel2
			// 
			this.linkLabel2.BackColor = System.Drawing.Color.Transparent;
			this.linkLabel2.Location = new System.Drawing.Point(212, 200);
			this.linkLabel2.Name = "linkLabel2";
			this.linkLabel2.Size = new System.Drawing.Size(136, 16);
			this.linkLabel2.TabIndex = 5;
			this.linkLabel2.TabStop = true;
			this.linkLabel2.Text = "www.funnies.example";
			this.linkLabel2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.buyLink);
			this.groupBox1.Controls.Add(this.regLabel);
			this.groupBox1.ForeColor = System.Drawing.Color.LightGray;
			this.groupBox1.Location = new System.Drawing.Point(200, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(152, 72);
			this.groupBox1.TabIndex = 3;
			this.groupBox1.TabStop = false;
			// 
			// buyLink
			// 
			this.buyLink.BackColor = System.Drawing.Color.Transparent;
			this.buyLink.Location = new System.Drawing.Point(8, 40);
			this.buyLink.Name = "buyLink";
			this.buyLink.Size = new System.Drawing.Size(136, 23);
			this.buyLink.TabIndex = 2;
			this.buyLink.TabStop = true;
			this.buyLink.Text = "Buy Now";
			this.buyLink.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.buyLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.buyLink_LinkClicked);
			// 
			// About
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(368, 182);
			this.Controls.Add(this.gradientPanelXP1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(376, 184);
			this.Name = "About";
			this.Text = "About Comic Junkie";
			this.Load += new System.EventHandler(this.About_Load);
			this.gradientPanelXP1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Overwrites the designer's placeholder registration and version text, so what is shown
		/// comes from the singletons each time the form loads.
		/// </summary>
		private void About_Load(object sender, System.EventArgs e)
		{
			if (AvailableImages.Singleton.IsUserRegistered)
			{
				// A registered copy hides the purchase link, and the label shows a thank-you
				// instead of the expiry.
				regLabel.Text = "Registered Copy\n\nThanks!";
				buyLink.Visible = false;
			}
			else
			{
				// The same expiration value is formatted three times: a two-digit month, a
				// two-digit day and a four-digit year, joined by slashes on the line below the
				// heading.
				regLabel.Text = string.Format("Trial Expires\n{0:MM}/{0:dd}/{0:yyyy}"
					,AvailableImages.Singleton.TrialExpiration);
				// Set explicitly rather than left to the designer default, so both branches decide
				// the link's visibility.
				buyLink.Visible = true;
			}

			versionLabel.Text = string.Format("Version: {0}",Config.Singleton.ApplicationVersion);
		}

		private void websiteLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			NativeMethods.OpenIE("http://www.funnies.example");
		}

		private void helpGuideLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			NativeMethods.OpenIE("http://guide.funnies.example");
		}

		private void authorsLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			NativeMethods.OpenIE("http://authors.funnies.example");
		}

		private void buyLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			NativeMethods.OpenIE(Config.BuyNowURL);
		}

		private void checkForUpdatesLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Passes true to the main form's version check instead of checking here.
			ComicTrayMain.MainForm.CheckForNewVersion(true);
		}

		private void gradientPanelXP1_Click(object sender, System.EventArgs e)
		{
		
		}
	}
}
