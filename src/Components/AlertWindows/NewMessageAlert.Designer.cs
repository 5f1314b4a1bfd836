namespace ComicTray.Components.AlertWindows
{
	partial class NewMessageAlert
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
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
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(NewMessageAlert));
			this.images = new System.Windows.Forms.ImageList(this.components);
			this.separatorLabel = new System.Windows.Forms.Label();
			this.windowTitleLabel = new System.Windows.Forms.LinkLabel();
			this.topLeftIcon = new System.Windows.Forms.PictureBox();
			this.titleLabel = new System.Windows.Forms.Label();
			this.closeButton = new System.Windows.Forms.Label();
			this.stayOpenButton = new System.Windows.Forms.Label();
			this.comicThumbnail = new System.Windows.Forms.PictureBox();
			this.comicDateLabel = new System.Windows.Forms.Label();
			this.comicTitleLabel = new System.Windows.Forms.Label();
			this.messageText = new System.Windows.Forms.TextBox();
			this.goToComicButton = new Lybra.Forms.Controls.HoverGradientButton();
			this.SuspendLayout();
			// 
			// images
			// 
			this.images.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.images.ImageSize = new System.Drawing.Size(16, 16);
			this.images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("images.ImageStream")));
			this.images.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// separatorLabel
			// 
			this.separatorLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.separatorLabel.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))) );
			this.separatorLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.separatorLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.separatorLabel.ForeColor = System.Drawing.Color.White;
			this.separatorLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.separatorLabel.Location = new System.Drawing.Point(5, 27);
			this.separatorLabel.Name = "separatorLabel";
			this.separatorLabel.Size = new System.Drawing.Size(255, 2);
			this.separatorLabel.TabIndex = 31;
			this.separatorLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.control_MouseMove);
			this.separatorLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
			this.separatorLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
			// 
			// windowTitleLabel
			// 
			this.windowTitleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.windowTitleLabel.BackColor = System.Drawing.Color.Transparent;
			this.windowTitleLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.windowTitleLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.windowTitleLabel.LinkArea = new System.Windows.Forms.LinkArea(0, 20);
			this.windowTitleLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.windowTitleLabel.LinkColor = System.Drawing.Color.Black;
			this.windowTitleLabel.Location = new System.Drawing.Point(27, 8);
			this.windowTitleLabel.Name = "windowTitleLabel";
			this.windowTitleLabel.Size = new System.Drawing.Size(157, 14);
			this.windowTitleLabel.TabIndex = 32;
			this.windowTitleLabel.TabStop = true;
			this.windowTitleLabel.Text = "Comic Received (test)";
			this.windowTitleLabel.UseMnemonic = false;
			this.windowTitleLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.comicLinkThumbnail_Click);
			this.windowTitleLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.control_MouseMove);
			this.windowTitleLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
			this.windowTitleLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
			// 
			// topLeftIcon
			// 
			this.topLeftIcon.BackColor = System.Drawing.Color.Transparent;
			this.topLeftIcon.Image = ((System.Drawing.Image)(resources.GetObject("topLeftIcon.Image")));
			this.topLeftIcon.Location = new System.Drawing.Point(8, 6);
			this.topLeftIcon.Name = "topLeftIcon";
			this.topLeftIcon.Size = new System.Drawing.Size(16, 16);
			this.topLeftIcon.TabIndex = 33;
			this.topLeftIcon.TabStop = false;
			this.topLeftIcon.MouseMove += new System.Windows.Forms.MouseEventHandler(this.control_MouseMove);
			this.topLeftIcon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
			this.topLeftIcon.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
			// 
			// titleLabel
			// 
			this.titleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.titleLabel.BackColor = System.Drawing.Color.Transparent;
			this.titleLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.titleLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.titleLabel.Location = new System.Drawing.Point(8, 34);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.Size = new System.Drawing.Size(248, 15);
			this.titleLabel.TabIndex = 34;
			this.titleLabel.Text = "Someone anonymous has sent you a comic";
			this.titleLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.titleLabel.UseMnemonic = false;
			this.titleLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.control_MouseMove);
			this.titleLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
			this.titleLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
			// 
			// closeButton
			// 
			this.closeButton.BackColor = System.Drawing.Color.Transparent;
			this.closeButton.Image = ((System.Drawing.Image)(resources.GetObject("closeButton.Image")));
			this.closeButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.closeButton.Location = new System.Drawing.Point(244, 6);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(16, 16);
			this.closeButton.TabIndex = 43;
			this.closeButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click_1);
			// 
			// stayOpenButton
			// 
			this.stayOpenButton.BackColor = System.Drawing.Color.Transparent;
			this.stayOpenButton.Image = ((System.Drawing.Image)(resources.GetObject("stayOpenButton.Image")));
			this.stayOpenButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.stayOpenButton.Location = new System.Drawing.Point(222, 6);
			this.stayOpenButton.Name = "stayOpenButton";
			this.stayOpenButton.Size = new System.Drawing.Size(16, 16);
			this.stayOpenButton.TabIndex = 44;
			this.stayOpenButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.stayOpenButton.Click += new System.EventHandler(this.stayOpenButton_Click);
			this.stayOpenButton.MouseMove += new System.Windows.Forms.MouseEventHandler(this.control_MouseMove);
			this.stayOpenButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
			this.stayOpenButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
			// 
			// comicThumbnail
			// 
			this.comicThumbnail.BackColor = System.Drawing.Color.Transparent;
			this.comicThumbnail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.comicThumbnail.Image = ((System.Drawing.Image)(resources.GetObject("comicThumbnail.Image")));
			this.comicThumbnail.Location = new System.Drawing.Point(8, 53);
			this.comicThumbnail.Name = "comicThumbnail";
			this.comicThumbnail.Size = new System.Drawing.Size(75, 75);
			this.comicThumbnail.TabIndex = 60;
			this.comicThumbnail.TabStop = false;
			this.comicThumbnail.MouseEnter += new System.EventHandler(this.controlPointer_Hover);
			this.comicThumbnail.MouseLeave += new System.EventHandler(this.controlPointer_Leave);
			this.comicThumbnail.Click += new System.EventHandler(this.comicThumbnail_Click);
			// 
			// comicDateLabel
			// 
			this.comicDateLabel.BackColor = System.Drawing.Color.Transparent;
			this.comicDateLabel.Location = new System.Drawing.Point(8, 131);
			this.comicDateLabel.Name = "comicDateLabel";
			this.comicDateLabel.Size = new System.Drawing.Size(72, 16);
			this.comicDateLabel.TabIndex = 61;
			this.comicDateLabel.Text = "Mar 12";
			this.comicDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.comicDateLabel.Click += new System.EventHandler(this.comicThumbnail_Click);
			this.comicDateLabel.MouseEnter += new System.EventHandler(this.controlPointer_Hover);
			this.comicDateLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.control_MouseMove);
			this.comicDateLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
			this.comicDateLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
			this.comicDateLabel.MouseLeave += new System.EventHandler(this.controlPointer_Leave);
			// 
			// comicTitleLabel
			// 
			this.comicTitleLabel.BackColor = System.Drawing.Color.Transparent;
			this.comicTitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.comicTitleLabel.Location = new System.Drawing.Point(88, 51);
			this.comicTitleLabel.Name = "comicTitleLabel";
			this.comicTitleLabel.Size = new System.Drawing.Size(496, 16);
			this.comicTitleLabel.TabIndex = 62;
			this.comicTitleLabel.Text = "Calvin and Hobbes";
			// 
			// messageText
			// 
			this.messageText.BackColor = System.Drawing.Color.White;
			this.messageText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.messageText.Location = new System.Drawing.Point(91, 70);
			this.messageText.Multiline = true;
			this.messageText.Name = "messageText";
			this.messageText.ReadOnly = true;
			this.messageText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.messageText.Size = new System.Drawing.Size(165, 55);
			this.messageText.TabIndex = 63;
			this.messageText.Text = "Hey";
			// 
			// goToComicButton
			// 
			this.goToComicButton.BackColor = System.Drawing.Color.Transparent;
			this.goToComicButton.BackColor1 = System.Drawing.Color.Transparent;
			this.goToComicButton.BackColor2 = System.Drawing.Color.Transparent;
			this.goToComicButton.BorderHover = true;
			this.goToComicButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.goToComicButton.HoverColor1 = System.Drawing.Color.Transparent;
			this.goToComicButton.HoverColor2 = System.Drawing.Color.Transparent;
			this.goToComicButton.Image = ((System.Drawing.Image)(resources.GetObject("goToComicButton.Image")));
			this.goToComicButton.Location = new System.Drawing.Point(165, 128);
			this.goToComicButton.Name = "goToComicButton";
			this.goToComicButton.SelectedColor1 = System.Drawing.Color.Transparent;
			this.goToComicButton.SelectedColor2 = System.Drawing.Color.Transparent;
			this.goToComicButton.SelectedHoverColor1 = System.Drawing.Color.Transparent;
			this.goToComicButton.SelectedHoverColor2 = System.Drawing.Color.Transparent;
			this.goToComicButton.Size = new System.Drawing.Size(92, 24);
			this.goToComicButton.TabIndex = 76;
			this.goToComicButton.Text = "       Go to Comic";
			this.goToComicButton.Click += new System.EventHandler(this.comicThumbnail_Click);
			// 
			// NewMessageAlert
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BorderStyle = Genghis.Windows.Forms.BorderStyle.FixedSingle;
			this.ClientSize = new System.Drawing.Size(264, 156);
			this.Controls.Add(this.comicThumbnail);
			this.Controls.Add(this.goToComicButton);
			this.Controls.Add(this.messageText);
			this.Controls.Add(this.comicTitleLabel);
			this.Controls.Add(this.comicDateLabel);
			this.Controls.Add(this.stayOpenButton);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.topLeftIcon);
			this.Controls.Add(this.windowTitleLabel);
			this.Controls.Add(this.separatorLabel);
			this.Controls.Add(this.titleLabel);
			this.Delay = 8000;
			this.EndColor = System.Drawing.Color.FromArgb( ((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))) );
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Location = new System.Drawing.Point(0, 0);
			this.MinimizeBox = true;
			this.Name = "NewMessageAlert";
			this.Speed = 55;
			this.StartColor = System.Drawing.Color.White;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Comic Received";
			this.Load += new System.EventHandler(this.NewMessageAlert_Load);
			this.AnimatingDone += new System.EventHandler(this.NewMessageAlert_AnimatingDone);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.ImageList images;
		private System.Windows.Forms.Label separatorLabel;
		private System.Windows.Forms.PictureBox topLeftIcon;
		private System.Windows.Forms.Label closeButton;
		private System.Windows.Forms.Label stayOpenButton;
		private System.Windows.Forms.Label titleLabel;
		private System.Windows.Forms.Label comicTitleLabel;
		private Lybra.Forms.Controls.HoverGradientButton goToComicButton;
		private System.Windows.Forms.LinkLabel windowTitleLabel;
		private System.Windows.Forms.Label comicDateLabel;
		private System.Windows.Forms.TextBox messageText;
		private System.Windows.Forms.PictureBox comicThumbnail;
		private System.Windows.Forms.ToolTip toolTips = new System.Windows.Forms.ToolTip();
	}
}
