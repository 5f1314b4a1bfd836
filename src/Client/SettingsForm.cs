/*
 * A preferences dialog that copies settings from Config.Singleton into its controls when it loads
 * and writes them back when the user presses Apply or OK. Each tab has a set method that fills its
 * controls and a get method that reads them back. Edit handlers call formChanged, which enables
 * Apply, and they keep paired controls in step: a checkbox turns a selector on or off, and a
 * selector that reaches zero clears its checkbox. Sound dropdowns list the wav files in the sounds
 * folder plus a Custom entry, and the ignoreSelect flag stops selections made by code from opening
 * the file chooser. Login and logout run as asynchronous web-service calls whose callbacks move
 * back to the form's thread before they update Config.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;
using ComicTray.Data;
using ComicTray.Components;
using ComicTray.Utility;

namespace ComicTray.Client
{
	public class SettingsForm : System.Windows.Forms.Form
	{
		#region Global Variables
		/// <summary>
		/// Shared by the whole form. Its delay is set on Load, and loginButton_Click uses it to
		/// attach or clear the validation message on the email label.
		/// </summary>
		private System.Windows.Forms.ToolTip toolTips = new ToolTip();
		private System.Windows.Forms.TabControl settingsTabControl;
		private System.Windows.Forms.TabPage generalTab;
		private System.Windows.Forms.TabPage navigationTab;
		private System.Windows.Forms.TabPage shareTab;
		private System.Windows.Forms.GroupBox refreshGroup;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button applyButton;
		private System.Windows.Forms.GroupBox newsGroup;
		private System.Windows.Forms.CheckBox enableNewsCheck;
		private System.Windows.Forms.GroupBox startupGroup;
		private System.Windows.Forms.CheckBox applicationUpdateOnStartupCheck;
		private System.Windows.Forms.CheckBox newComicsOnStartupCheck;
		private System.Windows.Forms.NumericUpDown refreshTimeChooser;
		private System.Windows.Forms.CheckBox disableRefreshCheck;
		private System.Windows.Forms.TabPage displayTab;
		private System.Windows.Forms.GroupBox soundAlertsGroup;
		private System.Windows.Forms.PictureBox soundAlertsGroupPicture;
		private System.Windows.Forms.GroupBox popupAlertsGroup;
		private System.Windows.Forms.PictureBox popupAlertsGroupPicture;
		private System.Windows.Forms.GroupBox showComicsGroup;
		private System.Windows.Forms.PictureBox showComicsGroupPicture;
		private System.Windows.Forms.RadioButton defaultBrowserRadio;
		private System.Windows.Forms.RadioButton comicTrayViewerRadio;
		private System.Windows.Forms.Label newsGroupLabel;
		private System.Windows.Forms.PictureBox newsGroupPicture;
		private System.Windows.Forms.Label startupGroupLabel;
		private System.Windows.Forms.PictureBox startupGroupPicture;
		private System.Windows.Forms.Label refreshGroupLabel;
		private System.Windows.Forms.PictureBox refreshGroupPicture;
		private System.Windows.Forms.Label showComicsGroupLabel;
		private System.Windows.Forms.Label choosePopupAlertsLabel;
		private System.Windows.Forms.Label popupAlertsGroupLabel;
		private System.Windows.Forms.Label minutesLabel;
		private System.Windows.Forms.GroupBox previewGroup;
		private System.Windows.Forms.Label previewGroupLabel;
		private System.Windows.Forms.PictureBox previewGroupPicture;
		private System.Windows.Forms.GroupBox trayGroup;
		private System.Windows.Forms.PictureBox trayGroupPicture;
		private System.Windows.Forms.ComboBox traySelect;
		private System.Windows.Forms.Label trayGroupLabel;
		private System.Windows.Forms.CheckBox showUnreadComicsCheck;
		private System.Windows.Forms.Label soundAlertsGroupLabel;
		private System.Windows.Forms.TabPage alertsTab;
		private System.Windows.Forms.GroupBox loginGroup;
		private System.Windows.Forms.Button loginButton;
		private System.Windows.Forms.TextBox emailTextBox;
		private System.Windows.Forms.Label emailLabel;
		private System.Windows.Forms.Label loginGroupLabel;
		private System.Windows.Forms.PictureBox loginGroupPicture;
		private System.Windows.Forms.GroupBox receiveComicListsGroup;
		private System.Windows.Forms.LinkLabel viewTrustedLink;
		private System.Windows.Forms.RadioButton receiveTrustedCheck;
		private System.Windows.Forms.PictureBox receiveComicListsGroupPicture;
		private System.Windows.Forms.ComboBox comicSoundAlertSelect;
		private System.Windows.Forms.Label allowSoundsLabel;
		private System.Windows.Forms.Label chooseSoundsLabel;
		private System.Windows.Forms.GroupBox comicThumbnailsGroup;
		private System.Windows.Forms.Label comicThumbnailsGroupLabel;
		private System.Windows.Forms.PictureBox comicThumbnailsGroupPicture;
		private System.Windows.Forms.Label previewPanelWidthLabel;
		private System.Windows.Forms.NumericUpDown previewPanelWidthSelector;
		private System.Windows.Forms.CheckBox enablePreviewPanelCheck;
		private System.Windows.Forms.Label cacheComicThumbnailsMegsLabel;
		private System.Windows.Forms.NumericUpDown cacheComicThumbnailsSelector;
		private System.Windows.Forms.CheckBox cacheComicThumbnailsCheck;
		private System.Windows.Forms.CheckBox enableComicThumbnailsCheck;
		private System.Windows.Forms.Label previewPanelWidthComicsLabel;
		private System.Windows.Forms.OpenFileDialog openWavFileDialog;
		private System.Windows.Forms.Button comicPopupAlertPreviewButton;
		private System.Windows.Forms.CheckBox blogPopupAlertCheck;
		private System.Windows.Forms.Button blogSoundAlertPreviewButton;
		private System.Windows.Forms.ComboBox blogSoundAlertSelect;
		private System.Windows.Forms.Button comicSoundAlertPreviewButton;
		private System.Windows.Forms.CheckBox blogSoundAlertCheck;
		private System.Windows.Forms.CheckBox comicSoundAlertCheck;
		private System.Windows.Forms.CheckBox comicPopupAlertCheck;
		private System.Windows.Forms.Button blogPopupAlertPreviewButton;
		/// <summary>
		/// One-shot flag. Code sets it just before it changes a sound dropdown's selection, so
		/// soundAlertSelect_SelectedIndexChanged clears it and skips the Custom file chooser for
		/// that one event.
		/// </summary>
		private bool ignoreSelect = false;
		private System.Windows.Forms.PictureBox browserPreview;
		private System.Windows.Forms.PictureBox viewerPreview;
		private System.Windows.Forms.TextBox usernameText;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label usernameLabel;
		private System.Windows.Forms.CheckBox newsPopupAlertCheck;
		private System.Windows.Forms.Button newsPopupAlertPreviewButton;
		/// <summary>
		/// Shown only while a login or logout request is pending. Each completion callback hides it
		/// again.
		/// </summary>
		private ColorProgressBar.ColorProgressBar loginProgress;
		private System.Windows.Forms.RadioButton receiveDontAllowAnonCheck;
		private System.Windows.Forms.RadioButton receiveAllowAllCheck;
		private System.Windows.Forms.Button messagesSoundAlertPreviewButton;
		private System.Windows.Forms.ComboBox messagesSoundAlertSelect;
		private System.Windows.Forms.CheckBox messagesSoundAlertCheck;
		private System.Windows.Forms.CheckBox openUnreadComicOnStartupCheck;
		/// <summary>
		/// InitializeComponent never assigns this, so the null check in Dispose skips it.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

		#region Initialization Code
		/// <summary>
		/// The parent goes into the static ComicTrayMain.MainForm, which getGeneralTab and
		/// getDisplayTab call into on Apply. It must be set before Apply can run.
		/// </summary>
		public SettingsForm(ComicTrayMain parent)
		{
			ComicTrayMain.MainForm = parent;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The designer adds the Navigation tab and this line removes it again. Its controls
			// still exist, and setNavigationTab and getNavigationTab still read and write them, so
			// those values round-trip through Config even though no one can see them. Index 0 then
			// selects the General tab.
			settingsTabControl.TabPages.Remove(navigationTab);
			settingsTabControl.SelectedIndex = 0;
		}
		
		/// <summary>
		/// Disposes the container only for an explicit dispose. Base disposal of the child controls
		/// always runs.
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
		#endregion

		#region Designer-generated Code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			ResourceManager resources = new ResourceManager(typeof(SettingsForm));
			this.settingsTabControl = new TabControl();
			this.generalTab = new TabPage();
			this.newsGroup = new GroupBox();
			this.enableNewsCheck = new CheckBox();
			this.newsGroupLabel = new Label();
			this.newsGroupPicture = new PictureBox();
			this.startupGroup = new GroupBox();
			this.openUnreadComicOnStartupCheck = new CheckBox();
			this.startupGroupLabel = new Label();
			this.applicationUpdateOnStartupCheck = new CheckBox();
			this.newComicsOnStartupCheck = new CheckBox();
			this.startupGroupPicture = new PictureBox();
			this.refreshGroup = new GroupBox();
			this.minutesLabel = new Label();
			this.refreshTimeChooser = new NumericUpDown();
			this.disableRefreshCheck = new CheckBox();
			this.refreshGroupLabel = new Label();
			this.refreshGroupPicture = new PictureBox();
			this.displayTab = new TabPage();
			this.trayGroup = new GroupBox();
			this.trayGroupPicture = new PictureBox();
			this.traySelect = new ComboBox();
			this.trayGroupLabel = new Label();
			this.showUnreadComicsCheck = new CheckBox();
			this.showComicsGroup = new GroupBox();
			this.showComicsGroupLabel = new Label();
			this.showComicsGroupPicture = new PictureBox();
			this.comicTrayViewerRadio = new RadioButton();
			this.defaultBrowserRadio = new RadioButton();
			this.viewerPreview = new PictureBox();
			this.browserPreview = new PictureBox();
			this.alertsTab = new TabPage();
			this.soundAlertsGroup = new GroupBox();
			this.messagesSoundAlertPreviewButton = new Button();
			this.messagesSoundAlertSelect = new ComboBox();
			this.blogSoundAlertPreviewButton = new Button();
			this.blogSoundAlertSelect = new ComboBox();
			this.comicSoundAlertPreviewButton = new Button();
			this.comicSoundAlertSelect = new ComboBox();
			this.messagesSoundAlertCheck = new CheckBox();
			this.blogSoundAlertCheck = new CheckBox();
			this.comicSoundAlertCheck = new CheckBox();
			this.allowSoundsLabel = new Label();
			this.chooseSoundsLabel = new Label();
			this.soundAlertsGroupLabel = new Label();
			this.soundAlertsGroupPicture = new PictureBox();
			this.popupAlertsGroup = new GroupBox();
			this.newsPopupAlertPreviewButton = new Button();
			this.blogPopupAlertPreviewButton = new Button();
			this.comicPopupAlertPreviewButton = new Button();
			this.newsPopupAlertCheck = new CheckBox();
			this.blogPopupAlertCheck = new CheckBox();
			this.choosePopupAlertsLabel = new Label();
			this.comicPopupAlertCheck = new CheckBox();
			this.popupAlertsGroupLabel = new Label();
			this.popupAlertsGroupPicture = new PictureBox();
			this.navigationTab = new TabPage();
			this.comicThumbnailsGroup = new GroupBox();
			this.cacheComicThumbnailsMegsLabel = new Label();
			this.cacheComicThumbnailsSelector = new NumericUpDown();
			this.cacheComicThumbnailsCheck = new CheckBox();
			this.comicThumbnailsGroupLabel = new Label();
			this.comicThumbnailsGroupPicture = new PictureBox();
			this.enableComicThumbnailsCheck = new CheckBox();
			this.previewGroup = new GroupBox();
			this.previewPanelWidthLabel = new Label();
			this.previewPanelWidthComicsLabel = new Label();
			this.previewPanelWidthSelector = new NumericUpDown();
			this.previewGroupPicture = new PictureBox();
			this.previewGroupLabel = new Label();
			this.enablePreviewPanelCheck = new CheckBox();
			this.shareTab = new TabPage();
			this.loginGroup = new GroupBox();
			this.usernameText = new TextBox();
			this.usernameLabel = new Label();
			this.loginButton = new Button();
			this.emailTextBox = new TextBox();
			this.emailLabel = new Label();
			this.loginGroupLabel = new Label();
			this.loginGroupPicture = new PictureBox();
			this.label4 = new Label();
			this.receiveComicListsGroup = new GroupBox();
			this.viewTrustedLink = new LinkLabel();
			this.receiveDontAllowAnonCheck = new RadioButton();
			this.receiveTrustedCheck = new RadioButton();
			this.receiveComicListsGroupPicture = new PictureBox();
			this.receiveAllowAllCheck = new RadioButton();
			this.label2 = new Label();
			this.label3 = new Label();
			this.okButton = new Button();
			this.cancelButton = new Button();
			this.applyButton = new Button();
			this.openWavFileDialog = new OpenFileDialog();
			this.loginProgress = new ColorProgressBar.ColorProgressBar();
			this.settingsTabControl.SuspendLayout();
			this.generalTab.SuspendLayout();
			this.newsGroup.SuspendLayout();
			this.startupGroup.SuspendLayout();
			this.refreshGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.refreshTimeChooser)).BeginInit();
			this.displayTab.SuspendLayout();
			this.trayGroup.SuspendLayout();
			this.showComicsGroup.SuspendLayout();
			this.alertsTab.SuspendLayout();
			this.soundAlertsGroup.SuspendLayout();
			this.popupAlertsGroup.SuspendLayout();
			this.navigationTab.SuspendLayout();
			this.comicThumbnailsGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cacheComicThumbnailsSelector)).BeginInit();
			this.previewGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.previewPanelWidthSelector)).BeginInit();
			this.shareTab.SuspendLayout();
			this.loginGroup.SuspendLayout();
			this.receiveComicListsGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// settingsTabControl
			// 
			this.settingsTabControl.Controls.Add(this.generalTab);
			this.settingsTabControl.Controls.Add(this.displayTab);
			this.settingsTabControl.Controls.Add(this.alertsTab);
			this.settingsTabControl.Controls.Add(this.navigationTab);
			this.settingsTabControl.Controls.Add(this.shareTab);
			this.settingsTabControl.Location = new System.Drawing.Point(8, 8);
			this.settingsTabControl.Name = "settingsTabControl";
			this.settingsTabControl.SelectedIndex = 0;
			this.settingsTabControl.Size = new System.Drawing.Size(384, 400);
			this.settingsTabControl.TabIndex = 0;
			// 
			// generalTab
			// 
			this.generalTab.Controls.Add(this.newsGroup);
			this.generalTab.Controls.Add(this.startupGroup);
			this.generalTab.Controls.Add(this.refreshGroup);
			this.generalTab.Location = new System.Drawing.Point(4, 22);
			this.generalTab.Name = "generalTab";
			this.generalTab.Size = new System.Drawing.Size(376, 374);
			this.generalTab.TabIndex = 0;
			this.generalTab.Text = "General";
			// 
			// newsGroup
			// 
			this.newsGroup.Controls.Add(this.enableNewsCheck);
			this.newsGroup.Controls.Add(this.newsGroupLabel);
			this.newsGroup.Controls.Add(this.newsGroupPicture);
			this.newsGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.newsGroup.Location = new System.Drawing.Point(16, 272);
			this.newsGroup.Name = "newsGroup";
			this.newsGroup.Size = new System.Drawing.Size(344, 88);
			this.newsGroup.TabIndex = 3;
			this.newsGroup.TabStop = false;
			this.newsGroup.Text = "News";
			// 
			// enableNewsCheck
			// 
			this.enableNewsCheck.Checked = true;
			this.enableNewsCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.enableNewsCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.enableNewsCheck.Location = new System.Drawing.Point(56, 56);
			this.enableNewsCheck.Name = "enableNewsCheck";
			this.enableNewsCheck.Size = new System.Drawing.Size(256, 24);
			this.enableNewsCheck.TabIndex = 5;
			this.enableNewsCheck.Text = "Enable News";
			this.enableNewsCheck.CheckedChanged += new System.EventHandler(this.formChanged);
			// 
			// newsGroupLabel
			// 
			this.newsGroupLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.newsGroupLabel.Location = new System.Drawing.Point(48, 24);
			this.newsGroupLabel.Name = "newsGroupLabel";
			this.newsGroupLabel.Size = new System.Drawing.Size(272, 32);
			this.newsGroupLabel.TabIndex = 0;
			this.newsGroupLabel.Text = "Adds a menu item that displays news such as updates, and general information";
			// 
			// newsGroupPicture
			// 
			this.newsGroupPicture.BackColor = System.Drawing.Color.Transparent;
			this.newsGroupPicture.Image = ((System.Drawing.Image)(resources.GetObject("newsGroupPicture.Image")));
			this.newsGroupPicture.Location = new System.Drawing.Point(8, 24);
			this.newsGroupPicture.Name = "newsGroupPicture";
			this.newsGroupPicture.Size = new System.Drawing.Size(32, 32);
			this.newsGroupPicture.SizeMode = PictureBoxSizeMode.StretchImage;
			this.newsGroupPicture.TabIndex = 1;
			this.newsGroupPicture.TabStop = false;
			// 
			// startupGroup
			// 
			this.startupGroup.Controls.Add(this.openUnreadComicOnStartupCheck);
			this.startupGroup.Controls.Add(this.startupGroupLabel);
			this.startupGroup.Controls.Add(this.applicationUpdateOnStartupCheck);
			this.startupGroup.Controls.Add(this.newComicsOnStartupCheck);
			this.startupGroup.Controls.Add(this.startupGroupPicture);
			this.startupGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.startupGroup.Location = new System.Drawing.Point(16, 8);
			this.startupGroup.Name = "startupGroup";
			this.startupGroup.Size = new System.Drawing.Size(344, 128);
			this.startupGroup.TabIndex = 1;
			this.startupGroup.TabStop = false;
			this.startupGroup.Text = "Startup Options";
			// 
			// openUnreadComicOnStartupCheck
			// 
			this.openUnreadComicOnStartupCheck.Checked = true;
			this.openUnreadComicOnStartupCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.openUnreadComicOnStartupCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.openUnreadComicOnStartupCheck.Location = new System.Drawing.Point(56, 96);
			this.openUnreadComicOnStartupCheck.Name = "openUnreadComicOnStartupCheck";
			this.openUnreadComicOnStartupCheck.Size = new System.Drawing.Size(256, 24);
			this.openUnreadComicOnStartupCheck.TabIndex = 6;
			this.openUnreadComicOnStartupCheck.Text = "Open First Unread Comic";
			// 
			// startupGroupLabel
			// 
			this.startupGroupLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.startupGroupLabel.Location = new System.Drawing.Point(48, 24);
			this.startupGroupLabel.Name = "startupGroupLabel";
			this.startupGroupLabel.Size = new System.Drawing.Size(272, 16);
			this.startupGroupLabel.TabIndex = 5;
			this.startupGroupLabel.Text = "Customize Startup";
			// 
			// applicationUpdateOnStartupCheck
			// 
			this.applicationUpdateOnStartupCheck.Checked = true;
			this.applicationUpdateOnStartupCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.applicationUpdateOnStartupCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.applicationUpdateOnStartupCheck.Location = new System.Drawing.Point(56, 72);
			this.applicationUpdateOnStartupCheck.Name = "applicationUpdateOnStartupCheck";
			this.applicationUpdateOnStartupCheck.Size = new System.Drawing.Size(256, 24);
			this.applicationUpdateOnStartupCheck.TabIndex = 2;
			this.applicationUpdateOnStartupCheck.Text = "Check for Application Updates";
			this.applicationUpdateOnStartupCheck.CheckedChanged += new System.EventHandler(this.formChanged);
			// 
			// newComicsOnStartupCheck
			// 
			this.newComicsOnStartupCheck.Checked = true;
			this.newComicsOnStartupCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.newComicsOnStartupCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.newComicsOnStartupCheck.Location = new System.Drawing.Point(56, 48);
			this.newComicsOnStartupCheck.Name = "newComicsOnStartupCheck";
			this.newComicsOnStartupCheck.Size = new System.Drawing.Size(256, 24);
			this.newComicsOnStartupCheck.TabIndex = 1;
			this.newComicsOnStartupCheck.Text = "Check for New Comics";
			this.newComicsOnStartupCheck.CheckedChanged += new System.EventHandler(this.formChanged);
			// 
			// startupGroupPicture
			// 
			this.startupGroupPicture.Image = ((System.Drawing.Image)(resources.GetObject("startupGroupPicture.Image")));
			this.startupGroupPicture.Location = new System.Drawing.Point(8, 24);
			this.startupGroupPicture.Name = "startupGroupPicture";
			this.startupGroupPicture.Size = new System.Drawing.Size(32, 32);
			this.startupGroupPicture.SizeMode = PictureBoxSizeMode.StretchImage;
			this.startupGroupPicture.TabIndex = 2;
			this.startupGroupPicture.TabStop = false;
			// 
			// refreshGroup
			// 
			this.refreshGroup.Controls.Add(this.minutesLabel);
			this.refreshGroup.Controls.Add(this.refreshTimeChooser);
			this.refreshGroup.Controls.Add(this.disableRefreshCheck);
			this.refreshGroup.Controls.Add(this.refreshGroupLabel);
			this.refreshGroup.Controls.Add(this.refreshGroupPicture);
			this.refreshGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.refreshGroup.Location = new System.Drawing.Point(16, 144);
			this.refreshGroup.Name = "refreshGroup";
			this.refreshGroup.Size = new System.Drawing.Size(344, 120);
			this.refreshGroup.TabIndex = 2;
			this.refreshGroup.TabStop = false;
			this.refreshGroup.Text = "Refresh Interval";
			// 
			// minutesLabel
			// 
			this.minutesLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.minutesLabel.Location = new System.Drawing.Point(96, 64);
			this.minutesLabel.Name = "minutesLabel";
			this.minutesLabel.Size = new System.Drawing.Size(48, 16);
			this.minutesLabel.TabIndex = 3;
			this.minutesLabel.Text = "minutes";
			// 
			// refreshTimeChooser
			// 
			this.refreshTimeChooser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.refreshTimeChooser.Location = new System.Drawing.Point(56, 64);
			this.refreshTimeChooser.Name = "refreshTimeChooser";
			this.refreshTimeChooser.Size = new System.Drawing.Size(40, 20);
			this.refreshTimeChooser.TabIndex = 3;
			this.refreshTimeChooser.Value = new decimal(new int[] {
																	  1,
																	  0,
																	  0,
																	  0});
			this.refreshTimeChooser.ValueChanged += new System.EventHandler(this.refreshTimeChooser_ValueChanged);
			// 
			// disableRefreshCheck
			// 
			this.disableRefreshCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.disableRefreshCheck.Location = new System.Drawing.Point(56, 88);
			this.disableRefreshCheck.Name = "disableRefreshCheck";
			this.disableRefreshCheck.Size = new System.Drawing.Size(256, 24);
			this.disableRefreshCheck.TabIndex = 4;
			this.disableRefreshCheck.Text = "Disable automatic refresh. I\'ll refresh manually";
			this.disableRefreshCheck.CheckedChanged += new System.EventHandler(this.disableRefreshCheck_CheckedChanged);
			// 
			// refreshGroupLabel
			// 
			this.refreshGroupLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.refreshGroupLabel.Location = new System.Drawing.Point(48, 24);
			this.refreshGroupLabel.Name = "refreshGroupLabel";
			this.refreshGroupLabel.Size = new System.Drawing.Size(272, 32);
			this.refreshGroupLabel.TabIndex = 0;
			this.refreshGroupLabel.Text = "Specify the time interval which you want to automatically refresh comics from the" +
				" server.";
			// 
			// refreshGroupPicture
			// 
			this.refreshGroupPicture.BackColor = System.Drawing.Color.Transparent;
			this.refreshGroupPicture.Image = ((System.Drawing.Image)(resources.GetObject("refreshGroupPicture.Image")));
			this.refreshGroupPicture.Location = new System.Drawing.Point(8, 24);
			this.refreshGroupPicture.Name = "refreshGroupPicture";
			this.refreshGroupPicture.Size = new System.Drawing.Size(32, 32);
			this.refreshGroupPicture.TabIndex = 1;
			this.refreshGroupPicture.TabStop = false;
			// 
			// displayTab
			// 
			this.displayTab.Controls.Add(this.trayGroup);
			this.displayTab.Controls.Add(this.showComicsGroup);
			this.displayTab.Location = new System.Drawing.Point(4, 22);
			this.displayTab.Name = "displayTab";
			this.displayTab.Size = new System.Drawing.Size(376, 374);
			this.displayTab.TabIndex = 3;
			this.displayTab.Text = "Display";
			// 
			// trayGroup
			// 
			this.trayGroup.Controls.Add(this.trayGroupPicture);
			this.trayGroup.Controls.Add(this.traySelect);
			this.trayGroup.Controls.Add(this.trayGroupLabel);
			this.trayGroup.Controls.Add(this.showUnreadComicsCheck);
			this.trayGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.trayGroup.Location = new System.Drawing.Point(16, 8);
			this.trayGroup.Name = "trayGroup";
			this.trayGroup.Size = new System.Drawing.Size(344, 80);
			this.trayGroup.TabIndex = 1;
			this.trayGroup.TabStop = false;
			this.trayGroup.Text = "Tray Icon";
			// 
			// trayGroupPicture
			// 
			this.trayGroupPicture.Image = ((System.Drawing.Image)(resources.GetObject("trayGroupPicture.Image")));
			this.trayGroupPicture.Location = new System.Drawing.Point(8, 24);
			this.trayGroupPicture.Name = "trayGroupPicture";
			this.trayGroupPicture.Size = new System.Drawing.Size(32, 32);
			this.trayGroupPicture.SizeMode = PictureBoxSizeMode.StretchImage;
			this.trayGroupPicture.TabIndex = 7;
			this.trayGroupPicture.TabStop = false;
			// 
			// traySelect
			// 
			this.traySelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.traySelect.Location = new System.Drawing.Point(52, 48);
			this.traySelect.Name = "traySelect";
			this.traySelect.Size = new System.Drawing.Size(124, 23);
			this.traySelect.TabIndex = 1;
			this.traySelect.SelectedIndexChanged += new System.EventHandler(this.updateDisplayTabImages);
			// 
			// trayGroupLabel
			// 
			this.trayGroupLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.trayGroupLabel.Location = new System.Drawing.Point(48, 24);
			this.trayGroupLabel.Name = "trayGroupLabel";
			this.trayGroupLabel.Size = new System.Drawing.Size(272, 16);
			this.trayGroupLabel.TabIndex = 5;
			this.trayGroupLabel.Text = "Customize the icon that appears in the windows tray.";
			// 
			// showUnreadComicsCheck
			// 
			this.showUnreadComicsCheck.Checked = true;
			this.showUnreadComicsCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.showUnreadComicsCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.showUnreadComicsCheck.Location = new System.Drawing.Point(184, 48);
			this.showUnreadComicsCheck.Name = "showUnreadComicsCheck";
			this.showUnreadComicsCheck.Size = new System.Drawing.Size(144, 24);
			this.showUnreadComicsCheck.TabIndex = 2;
			this.showUnreadComicsCheck.Text = "Unread comics count";
			this.showUnreadComicsCheck.CheckedChanged += new System.EventHandler(this.updateDisplayTabImages);
			// 
			// showComicsGroup
			// 
			this.showComicsGroup.Controls.Add(this.showComicsGroupLabel);
			this.showComicsGroup.Controls.Add(this.showComicsGroupPicture);
			this.showComicsGroup.Controls.Add(this.comicTrayViewerRadio);
			this.showComicsGroup.Controls.Add(this.defaultBrowserRadio);
			this.showComicsGroup.Controls.Add(this.viewerPreview);
			this.showComicsGroup.Controls.Add(this.browserPreview);
			this.showComicsGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.showComicsGroup.Location = new System.Drawing.Point(16, 104);
			this.showComicsGroup.Name = "showComicsGroup";
			this.showComicsGroup.Size = new System.Drawing.Size(344, 256);
			this.showComicsGroup.TabIndex = 2;
			this.showComicsGroup.TabStop = false;
			this.showComicsGroup.Text = "Show Comics";
			// 
			// showComicsGroupLabel
			// 
			this.showComicsGroupLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.showComicsGroupLabel.Location = new System.Drawing.Point(48, 24);
			this.showComicsGroupLabel.Name = "showComicsGroupLabel";
			this.showComicsGroupLabel.Size = new System.Drawing.Size(272, 16);
			this.showComicsGroupLabel.TabIndex = 5;
			this.showComicsGroupLabel.Text = "Choose the method in which to view comics.";
			// 
			// showComicsGroupPicture
			// 
			this.showComicsGroupPicture.Image = ((System.Drawing.Image)(resources.GetObject("showComicsGroupPicture.Image")));
			this.showComicsGroupPicture.Location = new System.Drawing.Point(8, 24);
			this.showComicsGroupPicture.Name = "showComicsGroupPicture";
			this.showComicsGroupPicture.Size = new System.Drawing.Size(32, 32);
			this.showComicsGroupPicture.SizeMode = PictureBoxSizeMode.StretchImage;
			this.showComicsGroupPicture.TabIndex = 2;
			this.showComicsGroupPicture.TabStop = false;
			// 
			// comicTrayViewerRadio
			// 
			this.comicTrayViewerRadio.Checked = true;
			this.comicTrayViewerRadio.Location = new System.Drawing.Point(52, 40);
			this.comicTrayViewerRadio.Name = "comicTrayViewerRadio";
			this.comicTrayViewerRadio.Size = new System.Drawing.Size(128, 24);
			this.comicTrayViewerRadio.TabIndex = 3;
			this.comicTrayViewerRadio.TabStop = true;
			this.comicTrayViewerRadio.Text = "Comic Browser";
			this.comicTrayViewerRadio.CheckedChanged += new System.EventHandler(this.updateDisplayTabImages);
			// 
			// defaultBrowserRadio
			// 
			this.defaultBrowserRadio.Location = new System.Drawing.Point(184, 40);
			this.defaultBrowserRadio.Name = "defaultBrowserRadio";
			this.defaultBrowserRadio.Size = new System.Drawing.Size(144, 24);
			this.defaultBrowserRadio.TabIndex = 4;
			this.defaultBrowserRadio.Text = "Default Web Browser";
			this.defaultBrowserRadio.CheckedChanged += new System.EventHandler(this.updateDisplayTabImages);
			// 
			// viewerPreview
			// 
			this.viewerPreview.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.viewerPreview.Image = ((System.Drawing.Image)(resources.GetObject("viewerPreview.Image")));
			this.viewerPreview.Location = new System.Drawing.Point(52, 66);
			this.viewerPreview.Name = "viewerPreview";
			this.viewerPreview.Size = new System.Drawing.Size(272, 172);
			this.viewerPreview.TabIndex = 6;
			this.viewerPreview.TabStop = false;
			this.viewerPreview.Visible = false;
			// 
			// browserPreview
			// 
			this.browserPreview.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.browserPreview.Image = ((System.Drawing.Image)(resources.GetObject("browserPreview.Image")));
			this.browserPreview.Location = new System.Drawing.Point(52, 66);
			this.browserPreview.Name = "browserPreview";
			this.browserPreview.Size = new System.Drawing.Size(272, 176);
			this.browserPreview.TabIndex = 10;
			this.browserPreview.TabStop = false;
			this.browserPreview.Visible = false;
			// 
			// alertsTab
			// 
			this.alertsTab.Controls.Add(this.soundAlertsGroup);
			this.alertsTab.Controls.Add(this.popupAlertsGroup);
			this.alertsTab.Location = new System.Drawing.Point(4, 22);
			this.alertsTab.Name = "alertsTab";
			this.alertsTab.Size = new System.Drawing.Size(376, 374);
			this.alertsTab.TabIndex = 2;
			this.alertsTab.Text = "Alerts";
			// 
			// soundAlertsGroup
			// 
			this.soundAlertsGroup.Controls.Add(this.messagesSoundAlertPreviewButton);
			this.soundAlertsGroup.Controls.Add(this.messagesSoundAlertSelect);
			this.soundAlertsGroup.Controls.Add(this.blogSoundAlertPreviewButton);
			this.soundAlertsGroup.Controls.Add(this.blogSoundAlertSelect);
			this.soundAlertsGroup.Controls.Add(this.comicSoundAlertPreviewButton);
			this.soundAlertsGroup.Controls.Add(this.comicSoundAlertSelect);
			this.soundAlertsGroup.Controls.Add(this.messagesSoundAlertCheck);
			this.soundAlertsGroup.Controls.Add(this.blogSoundAlertCheck);
			this.soundAlertsGroup.Controls.Add(this.comicSoundAlertCheck);
			this.soundAlertsGroup.Controls.Add(this.allowSoundsLabel);
			this.soundAlertsGroup.Controls.Add(this.chooseSoundsLabel);
			this.soundAlertsGroup.Controls.Add(this.soundAlertsGroupLabel);
			this.soundAlertsGroup.Controls.Add(this.soundAlertsGroupPicture);
			this.soundAlertsGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.soundAlertsGroup.Location = new System.Drawing.Point(16, 192);
			this.soundAlertsGroup.Name = "soundAlertsGroup";
			this.soundAlertsGroup.Size = new System.Drawing.Size(344, 168);
			this.soundAlertsGroup.TabIndex = 2;
			this.soundAlertsGroup.TabStop = false;
			this.soundAlertsGroup.Text = "Sound Alerts";
			// 
			// messagesSoundAlertPreviewButton
			// 
			this.messagesSoundAlertPreviewButton.Enabled = false;
			this.messagesSoundAlertPreviewButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.messagesSoundAlertPreviewButton.Location = new System.Drawing.Point(280, 104);
			this.messagesSoundAlertPreviewButton.Name = "messagesSoundAlertPreviewButton";
			this.messagesSoundAlertPreviewButton.Size = new System.Drawing.Size(56, 24);
			this.messagesSoundAlertPreviewButton.TabIndex = 12;
			this.messagesSoundAlertPreviewButton.Text = "Preview";
			this.messagesSoundAlertPreviewButton.Click += new System.EventHandler(this.newsSoundAlertPreviewButton_Click);
			// 
			// messagesSoundAlertSelect
			// 
			this.messagesSoundAlertSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.messagesSoundAlertSelect.Enabled = false;
			this.messagesSoundAlertSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.messagesSoundAlertSelect.ItemHeight = 15;
			this.messagesSoundAlertSelect.Location = new System.Drawing.Point(160, 104);
			this.messagesSoundAlertSelect.Name = "messagesSoundAlertSelect";
			this.messagesSoundAlertSelect.Size = new System.Drawing.Size(112, 23);
			this.messagesSoundAlertSelect.TabIndex = 11;
			this.messagesSoundAlertSelect.SelectedIndexChanged += new System.EventHandler(this.soundAlertSelect_SelectedIndexChanged);
			// 
			// blogSoundAlertPreviewButton
			// 
			this.blogSoundAlertPreviewButton.Enabled = false;
			this.blogSoundAlertPreviewButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.blogSoundAlertPreviewButton.Location = new System.Drawing.Point(280, 136);
			this.blogSoundAlertPreviewButton.Name = "blogSoundAlertPreviewButton";
			this.blogSoundAlertPreviewButton.Size = new System.Drawing.Size(56, 24);
			this.blogSoundAlertPreviewButton.TabIndex = 15;
			this.blogSoundAlertPreviewButton.Text = "Preview";
			this.blogSoundAlertPreviewButton.Click += new System.EventHandler(this.blogSoundAlertPreviewButton_Click);
			// 
			// blogSoundAlertSelect
			// 
			this.blogSoundAlertSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.blogSoundAlertSelect.Enabled = false;
			this.blogSoundAlertSelect.Location = new System.Drawing.Point(160, 136);
			this.blogSoundAlertSelect.Name = "blogSoundAlertSelect";
			this.blogSoundAlertSelect.Size = new System.Drawing.Size(112, 23);
			this.blogSoundAlertSelect.TabIndex = 14;
			this.blogSoundAlertSelect.SelectedIndexChanged += new System.EventHandler(this.soundAlertSelect_SelectedIndexChanged);
			// 
			// comicSoundAlertPreviewButton
			// 
			this.comicSoundAlertPreviewButton.Enabled = false;
			this.comicSoundAlertPreviewButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comicSoundAlertPreviewButton.Location = new System.Drawing.Point(280, 72);
			this.comicSoundAlertPreviewButton.Name = "comicSoundAlertPreviewButton";
			this.comicSoundAlertPreviewButton.Size = new System.Drawing.Size(56, 24);
			this.comicSoundAlertPreviewButton.TabIndex = 9;
			this.comicSoundAlertPreviewButton.Text = "Preview";
			this.comicSoundAlertPreviewButton.Click += new System.EventHandler(this.comicSoundAlertPreviewButton_Click);
			// 
			// comicSoundAlertSelect
			// 
			this.comicSoundAlertSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comicSoundAlertSelect.Enabled = false;
			this.comicSoundAlertSelect.Location = new System.Drawing.Point(160, 72);
			this.comicSoundAlertSelect.Name = "comicSoundAlertSelect";
			this.comicSoundAlertSelect.Size = new System.Drawing.Size(112, 23);
			this.comicSoundAlertSelect.TabIndex = 8;
			this.comicSoundAlertSelect.SelectedIndexChanged += new System.EventHandler(this.soundAlertSelect_SelectedIndexChanged);
			// 
			// messagesSoundAlertCheck
			// 
			this.messagesSoundAlertCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.messagesSoundAlertCheck.Location = new System.Drawing.Point(56, 104);
			this.messagesSoundAlertCheck.Name = "messagesSoundAlertCheck";
			this.messagesSoundAlertCheck.TabIndex = 10;
			this.messagesSoundAlertCheck.Text = "New Messages";
			this.messagesSoundAlertCheck.CheckedChanged += new System.EventHandler(this.newsSoundAlertCheck_CheckedChanged);
			// 
			// blogSoundAlertCheck
			// 
			this.blogSoundAlertCheck.Enabled = false;
			this.blogSoundAlertCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.blogSoundAlertCheck.Location = new System.Drawing.Point(56, 136);
			this.blogSoundAlertCheck.Name = "blogSoundAlertCheck";
			this.blogSoundAlertCheck.TabIndex = 13;
			this.blogSoundAlertCheck.Text = "New Blog Posts";
			this.blogSoundAlertCheck.CheckedChanged += new System.EventHandler(this.blogSoundAlertCheck_CheckedChanged);
			// 
			// comicSoundAlertCheck
			// 
			this.comicSoundAlertCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comicSoundAlertCheck.Location = new System.Drawing.Point(56, 72);
			this.comicSoundAlertCheck.Name = "comicSoundAlertCheck";
			this.comicSoundAlertCheck.Size = new System.Drawing.Size(96, 24);
			this.comicSoundAlertCheck.TabIndex = 7;
			this.comicSoundAlertCheck.Text = "New Comics";
			this.comicSoundAlertCheck.CheckedChanged += new System.EventHandler(this.comicSoundAlertCheck_CheckedChanged);
			// 
			// allowSoundsLabel
			// 
			this.allowSoundsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.allowSoundsLabel.Location = new System.Drawing.Point(48, 48);
			this.allowSoundsLabel.Name = "allowSoundsLabel";
			this.allowSoundsLabel.Size = new System.Drawing.Size(88, 16);
			this.allowSoundsLabel.TabIndex = 10;
			this.allowSoundsLabel.Text = "Allow Sounds:";
			// 
			// chooseSoundsLabel
			// 
			this.chooseSoundsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chooseSoundsLabel.Location = new System.Drawing.Point(152, 48);
			this.chooseSoundsLabel.Name = "chooseSoundsLabel";
			this.chooseSoundsLabel.Size = new System.Drawing.Size(136, 16);
			this.chooseSoundsLabel.TabIndex = 6;
			this.chooseSoundsLabel.Text = "Choose Sounds:";
			// 
			// soundAlertsGroupLabel
			// 
			this.soundAlertsGroupLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.soundAlertsGroupLabel.Location = new System.Drawing.Point(48, 24);
			this.soundAlertsGroupLabel.Name = "soundAlertsGroupLabel";
			this.soundAlertsGroupLabel.Size = new System.Drawing.Size(272, 16);
			this.soundAlertsGroupLabel.TabIndex = 0;
			this.soundAlertsGroupLabel.Text = "Customize the sound alerts for new items retrieved.";
			// 
			// soundAlertsGroupPicture
			// 
			this.soundAlertsGroupPicture.Image = ((System.Drawing.Image)(resources.GetObject("soundAlertsGroupPicture.Image")));
			this.soundAlertsGroupPicture.Location = new System.Drawing.Point(8, 24);
			this.soundAlertsGroupPicture.Name = "soundAlertsGroupPicture";
			this.soundAlertsGroupPicture.Size = new System.Drawing.Size(32, 32);
			this.soundAlertsGroupPicture.SizeMode = PictureBoxSizeMode.StretchImage;
			this.soundAlertsGroupPicture.TabIndex = 1;
			this.soundAlertsGroupPicture.TabStop = false;
			// 
			// popupAlertsGroup
			// 
			this.popupAlertsGroup.Controls.Add(this.newsPopupAlertPreviewButton);
			this.popupAlertsGroup.Controls.Add(this.blogPopupAlertPreviewButton);
			this.popupAlertsGroup.Controls.Add(this.comicPopupAlertPreviewButton);
			this.popupAlertsGroup.Controls.Add(this.newsPopupAlertCheck);
			this.popupAlertsGroup.Controls.Add(this.blogPopupAlertCheck);
			this.popupAlertsGroup.Controls.Add(this.choosePopupAlertsLabel);
			this.popupAlertsGroup.Controls.Add(this.comicPopupAlertCheck);
			this.popupAlertsGroup.Controls.Add(this.popupAlertsGroupLabel);
			this.popupAlertsGroup.Controls.Add(this.popupAlertsGroupPicture);
			this.popupAlertsGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.popupAlertsGroup.Location = new System.Drawing.Point(16, 8);
			this.popupAlertsGroup.Name = "popupAlertsGroup";
			this.popupAlertsGroup.Size = new System.Drawing.Size(344, 168);
			this.popupAlertsGroup.TabIndex = 1;
			this.popupAlertsGroup.TabStop = false;
			this.popupAlertsGroup.Text = "Desktop Alerts";
			// 
			// newsPopupAlertPreviewButton
			// 
			this.newsPopupAlertPreviewButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.newsPopupAlertPreviewButton.Location = new System.Drawing.Point(176, 104);
			this.newsPopupAlertPreviewButton.Name = "newsPopupAlertPreviewButton";
			this.newsPopupAlertPreviewButton.Size = new System.Drawing.Size(80, 24);
			this.newsPopupAlertPreviewButton.TabIndex = 4;
			this.newsPopupAlertPreviewButton.Text = "Preview";
			this.newsPopupAlertPreviewButton.Click += new System.EventHandler(this.newsPopupAlertPreviewButton_Click);
			// 
			// blogPopupAlertPreviewButton
			// 
			this.blogPopupAlertPreviewButton.Enabled = false;
			this.blogPopupAlertPreviewButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.blogPopupAlertPreviewButton.Location = new System.Drawing.Point(176, 136);
			this.blogPopupAlertPreviewButton.Name = "blogPopupAlertPreviewButton";
			this.blogPopupAlertPreviewButton.Size = new System.Drawing.Size(80, 24);
			this.blogPopupAlertPreviewButton.TabIndex = 6;
			this.blogPopupAlertPreviewButton.Text = "Preview";
			this.blogPopupAlertPreviewButton.Click += new System.EventHandler(this.blogPopupAlertPreviewButton_Click);
			// 
			// comicPopupAlertPreviewButton
			// 
			this.comicPopupAlertPreviewButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comicPopupAlertPreviewButton.Location = new System.Drawing.Point(176, 72);
			this.comicPopupAlertPreviewButton.Name = "comicPopupAlertPreviewButton";
			this.comicPopupAlertPreviewButton.Size = new System.Drawing.Size(80, 24);
			this.comicPopupAlertPreviewButton.TabIndex = 2;
			this.comicPopupAlertPreviewButton.Text = "Preview";
			this.comicPopupAlertPreviewButton.Click += new System.EventHandler(this.comicPopupAlertPreviewButton_Click);
			// 
			// newsPopupAlertCheck
			// 
			this.newsPopupAlertCheck.Checked = true;
			this.newsPopupAlertCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.newsPopupAlertCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.newsPopupAlertCheck.Location = new System.Drawing.Point(56, 104);
			this.newsPopupAlertCheck.Name = "newsPopupAlertCheck";
			this.newsPopupAlertCheck.TabIndex = 3;
			this.newsPopupAlertCheck.Text = "New Messages";
			this.newsPopupAlertCheck.CheckedChanged += new System.EventHandler(this.newsPopupAlertCheck_CheckedChanged);
			// 
			// blogPopupAlertCheck
			// 
			this.blogPopupAlertCheck.Enabled = false;
			this.blogPopupAlertCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.blogPopupAlertCheck.Location = new System.Drawing.Point(56, 136);
			this.blogPopupAlertCheck.Name = "blogPopupAlertCheck";
			this.blogPopupAlertCheck.Size = new System.Drawing.Size(112, 24);
			this.blogPopupAlertCheck.TabIndex = 5;
			this.blogPopupAlertCheck.Text = "New Blog Posts";
			// 
			// choosePopupAlertsLabel
			// 
			this.choosePopupAlertsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.choosePopupAlertsLabel.Location = new System.Drawing.Point(48, 48);
			this.choosePopupAlertsLabel.Name = "choosePopupAlertsLabel";
			this.choosePopupAlertsLabel.Size = new System.Drawing.Size(104, 16);
			this.choosePopupAlertsLabel.TabIndex = 6;
			this.choosePopupAlertsLabel.Text = "Allow Popups:";
			// 
			// comicPopupAlertCheck
			// 
			this.comicPopupAlertCheck.Checked = true;
			this.comicPopupAlertCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.comicPopupAlertCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comicPopupAlertCheck.Location = new System.Drawing.Point(56, 72);
			this.comicPopupAlertCheck.Name = "comicPopupAlertCheck";
			this.comicPopupAlertCheck.Size = new System.Drawing.Size(96, 24);
			this.comicPopupAlertCheck.TabIndex = 1;
			this.comicPopupAlertCheck.Text = "New Comics";
			this.comicPopupAlertCheck.CheckedChanged += new System.EventHandler(this.comicPopupAlertCheck_CheckedChanged);
			// 
			// popupAlertsGroupLabel
			// 
			this.popupAlertsGroupLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.popupAlertsGroupLabel.Location = new System.Drawing.Point(48, 24);
			this.popupAlertsGroupLabel.Name = "popupAlertsGroupLabel";
			this.popupAlertsGroupLabel.Size = new System.Drawing.Size(272, 16);
			this.popupAlertsGroupLabel.TabIndex = 0;
			this.popupAlertsGroupLabel.Text = "Customize the desktop alerts for new items retrieved.";
			// 
			// popupAlertsGroupPicture
			// 
			this.popupAlertsGroupPicture.Image = ((System.Drawing.Image)(resources.GetObject("popupAlertsGroupPicture.Image")));
			this.popupAlertsGroupPicture.Location = new System.Drawing.Point(8, 24);
			this.popupAlertsGroupPicture.Name = "popupAlertsGroupPicture";
			this.popupAlertsGroupPicture.Size = new System.Drawing.Size(32, 32);
			this.popupAlertsGroupPicture.SizeMode = PictureBoxSizeMode.StretchImage;
			this.popupAlertsGroupPicture.TabIndex = 1;
			this.popupAlertsGroupPicture.TabStop = false;
			// 
			// navigationTab
			// 
			this.navigationTab.Controls.Add(this.comicThumbnailsGroup);
			this.navigationTab.Controls.Add(this.previewGroup);
			this.navigationTab.Location = new System.Drawing.Point(4, 22);
			this.navigationTab.Name = "navigationTab";
			this.navigationTab.Size = new System.Drawing.Size(376, 374);
			this.navigationTab.TabIndex = 1;
			this.navigationTab.Text = "Navigation";
			// 
			// comicThumbnailsGroup
			// 
			this.comicThumbnailsGroup.Controls.Add(this.cacheComicThumbnailsMegsLabel);
			this.comicThumbnailsGroup.Controls.Add(this.cacheComicThumbnailsSelector);
			this.comicThumbnailsGroup.Controls.Add(this.cacheComicThumbnailsCheck);
			this.comicThumbnailsGroup.Controls.Add(this.comicThumbnailsGroupLabel);
			this.comicThumbnailsGroup.Controls.Add(this.comicThumbnailsGroupPicture);
			this.comicThumbnailsGroup.Controls.Add(this.enableComicThumbnailsCheck);
			this.comicThumbnailsGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comicThumbnailsGroup.Location = new System.Drawing.Point(16, 192);
			this.comicThumbnailsGroup.Name = "comicThumbnailsGroup";
			this.comicThumbnailsGroup.Size = new System.Drawing.Size(344, 168);
			this.comicThumbnailsGroup.TabIndex = 2;
			this.comicThumbnailsGroup.TabStop = false;
			this.comicThumbnailsGroup.Text = "Comic Thumbnails";
			// 
			// cacheComicThumbnailsMegsLabel
			// 
			this.cacheComicThumbnailsMegsLabel.Location = new System.Drawing.Point(235, 113);
			this.cacheComicThumbnailsMegsLabel.Name = "cacheComicThumbnailsMegsLabel";
			this.cacheComicThumbnailsMegsLabel.Size = new System.Drawing.Size(48, 23);
			this.cacheComicThumbnailsMegsLabel.TabIndex = 12;
			this.cacheComicThumbnailsMegsLabel.Text = "megs";
			// 
			// cacheComicThumbnailsSelector
			// 
			this.cacheComicThumbnailsSelector.Location = new System.Drawing.Point(184, 113);
			this.cacheComicThumbnailsSelector.Name = "cacheComicThumbnailsSelector";
			this.cacheComicThumbnailsSelector.Size = new System.Drawing.Size(48, 21);
			this.cacheComicThumbnailsSelector.TabIndex = 5;
			this.cacheComicThumbnailsSelector.Value = new decimal(new int[] {
																				5,
																				0,
																				0,
																				0});
			this.cacheComicThumbnailsSelector.ValueChanged += new System.EventHandler(this.cacheComicThumbnailsSelector_ValueChanged);
			// 
			// cacheComicThumbnailsCheck
			// 
			this.cacheComicThumbnailsCheck.Checked = true;
			this.cacheComicThumbnailsCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cacheComicThumbnailsCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cacheComicThumbnailsCheck.Location = new System.Drawing.Point(56, 112);
			this.cacheComicThumbnailsCheck.Name = "cacheComicThumbnailsCheck";
			this.cacheComicThumbnailsCheck.Size = new System.Drawing.Size(120, 24);
			this.cacheComicThumbnailsCheck.TabIndex = 4;
			this.cacheComicThumbnailsCheck.Text = "Cache Thumbnails";
			this.cacheComicThumbnailsCheck.CheckedChanged += new System.EventHandler(this.cacheComicThumbnailsCheck_CheckedChanged);
			// 
			// comicThumbnailsGroupLabel
			// 
			this.comicThumbnailsGroupLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comicThumbnailsGroupLabel.Location = new System.Drawing.Point(48, 24);
			this.comicThumbnailsGroupLabel.Name = "comicThumbnailsGroupLabel";
			this.comicThumbnailsGroupLabel.Size = new System.Drawing.Size(264, 56);
			this.comicThumbnailsGroupLabel.TabIndex = 9;
			this.comicThumbnailsGroupLabel.Text = "The preview panel has the ability to display comic thumbnail previews to help see" +
				" where you are at. Probably better to uncheck this is you aren\'t on a high spee" +
				"d internet connection.";
			// 
			// comicThumbnailsGroupPicture
			// 
			this.comicThumbnailsGroupPicture.Image = ((System.Drawing.Image)(resources.GetObject("comicThumbnailsGroupPicture.Image")));
			this.comicThumbnailsGroupPicture.Location = new System.Drawing.Point(8, 24);
			this.comicThumbnailsGroupPicture.Name = "comicThumbnailsGroupPicture";
			this.comicThumbnailsGroupPicture.Size = new System.Drawing.Size(32, 32);
			this.comicThumbnailsGroupPicture.SizeMode = PictureBoxSizeMode.StretchImage;
			this.comicThumbnailsGroupPicture.TabIndex = 8;
			this.comicThumbnailsGroupPicture.TabStop = false;
			// 
			// enableComicThumbnailsCheck
			// 
			this.enableComicThumbnailsCheck.Checked = true;
			this.enableComicThumbnailsCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.enableComicThumbnailsCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.enableComicThumbnailsCheck.Location = new System.Drawing.Point(56, 80);
			this.enableComicThumbnailsCheck.Name = "enableComicThumbnailsCheck";
			this.enableComicThumbnailsCheck.Size = new System.Drawing.Size(256, 24);
			this.enableComicThumbnailsCheck.TabIndex = 3;
			this.enableComicThumbnailsCheck.Text = "Enable Comic Thumbnails";
			this.enableComicThumbnailsCheck.CheckedChanged += new System.EventHandler(this.enableComicThumbnailsCheck_CheckedChanged);
			// 
			// previewGroup
			// 
			this.previewGroup.Controls.Add(this.previewPanelWidthLabel);
			this.previewGroup.Controls.Add(this.previewPanelWidthComicsLabel);
			this.previewGroup.Controls.Add(this.previewPanelWidthSelector);
			this.previewGroup.Controls.Add(this.previewGroupPicture);
			this.previewGroup.Controls.Add(this.previewGroupLabel);
			this.previewGroup.Controls.Add(this.enablePreviewPanelCheck);
			this.previewGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.previewGroup.Location = new System.Drawing.Point(16, 8);
			this.previewGroup.Name = "previewGroup";
			this.previewGroup.Size = new System.Drawing.Size(344, 168);
			this.previewGroup.TabIndex = 1;
			this.previewGroup.TabStop = false;
			this.previewGroup.Text = "Preview Panel";
			// 
			// previewPanelWidthLabel
			// 
			this.previewPanelWidthLabel.Location = new System.Drawing.Point(56, 128);
			this.previewPanelWidthLabel.Name = "previewPanelWidthLabel";
			this.previewPanelWidthLabel.Size = new System.Drawing.Size(128, 23);
			this.previewPanelWidthLabel.TabIndex = 16;
			this.previewPanelWidthLabel.Text = "Preview Panel Width:";
			// 
			// previewPanelWidthComicsLabel
			// 
			this.previewPanelWidthComicsLabel.Location = new System.Drawing.Point(232, 126);
			this.previewPanelWidthComicsLabel.Name = "previewPanelWidthComicsLabel";
			this.previewPanelWidthComicsLabel.Size = new System.Drawing.Size(48, 23);
			this.previewPanelWidthComicsLabel.TabIndex = 15;
			this.previewPanelWidthComicsLabel.Text = "comics";
			// 
			// previewPanelWidthSelector
			// 
			this.previewPanelWidthSelector.Location = new System.Drawing.Point(184, 126);
			this.previewPanelWidthSelector.Name = "previewPanelWidthSelector";
			this.previewPanelWidthSelector.Size = new System.Drawing.Size(48, 21);
			this.previewPanelWidthSelector.TabIndex = 2;
			this.previewPanelWidthSelector.Value = new decimal(new int[] {
																			 7,
																			 0,
																			 0,
																			 0});
			this.previewPanelWidthSelector.ValueChanged += new System.EventHandler(this.previewPanelWidthSelector_ValueChanged);
			// 
			// previewGroupPicture
			// 
			this.previewGroupPicture.Image = ((System.Drawing.Image)(resources.GetObject("previewGroupPicture.Image")));
			this.previewGroupPicture.Location = new System.Drawing.Point(8, 24);
			this.previewGroupPicture.Name = "previewGroupPicture";
			this.previewGroupPicture.Size = new System.Drawing.Size(32, 32);
			this.previewGroupPicture.SizeMode = PictureBoxSizeMode.StretchImage;
			this.previewGroupPicture.TabIndex = 8;
			this.previewGroupPicture.TabStop = false;
			// 
			// previewGroupLabel
			// 
			this.previewGroupLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.previewGroupLabel.Location = new System.Drawing.Point(48, 24);
			this.previewGroupLabel.Name = "previewGroupLabel";
			this.previewGroupLabel.Size = new System.Drawing.Size(280, 72);
			this.previewGroupLabel.TabIndex = 5;
			this.previewGroupLabel.Text = "The preview panel will give you a \"Now Playing\" view when you select a comic. By" +
				" displaying preview buttons for next/previous comics, it lets you easily navigat" +
				"e through your comic list without repeatedly going to the tray menu.";
			// 
			// enablePreviewPanelCheck
			// 
			this.enablePreviewPanelCheck.Checked = true;
			this.enablePreviewPanelCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.enablePreviewPanelCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.enablePreviewPanelCheck.Location = new System.Drawing.Point(56, 96);
			this.enablePreviewPanelCheck.Name = "enablePreviewPanelCheck";
			this.enablePreviewPanelCheck.Size = new System.Drawing.Size(256, 24);
			this.enablePreviewPanelCheck.TabIndex = 1;
			this.enablePreviewPanelCheck.Text = "Enable Preview Panel";
			this.enablePreviewPanelCheck.CheckedChanged += new System.EventHandler(this.enablePreviewPanelCheck_CheckedChanged);
			// 
			// shareTab
			// 
			this.shareTab.Controls.Add(this.loginGroup);
			this.shareTab.Controls.Add(this.receiveComicListsGroup);
			this.shareTab.Location = new System.Drawing.Point(4, 22);
			this.shareTab.Name = "shareTab";
			this.shareTab.Size = new System.Drawing.Size(376, 374);
			this.shareTab.TabIndex = 4;
			this.shareTab.Text = "Community";
			// 
			// loginGroup
			// 
			this.loginGroup.Controls.Add(this.usernameText);
			this.loginGroup.Controls.Add(this.usernameLabel);
			this.loginGroup.Controls.Add(this.loginButton);
			this.loginGroup.Controls.Add(this.emailTextBox);
			this.loginGroup.Controls.Add(this.emailLabel);
			this.loginGroup.Controls.Add(this.loginGroupLabel);
			this.loginGroup.Controls.Add(this.loginGroupPicture);
			this.loginGroup.Controls.Add(this.label4);
			this.loginGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.loginGroup.Location = new System.Drawing.Point(16, 8);
			this.loginGroup.Name = "loginGroup";
			this.loginGroup.Size = new System.Drawing.Size(344, 168);
			this.loginGroup.TabIndex = 1;
			this.loginGroup.TabStop = false;
			this.loginGroup.Text = "Login";
			// 
			// usernameText
			// 
			this.usernameText.Location = new System.Drawing.Point(112, 112);
			this.usernameText.Name = "usernameText";
			this.usernameText.Size = new System.Drawing.Size(152, 21);
			this.usernameText.TabIndex = 11;
			this.usernameText.Text = "";
			// 
			// usernameLabel
			// 
			this.usernameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.usernameLabel.Location = new System.Drawing.Point(32, 112);
			this.usernameLabel.Name = "usernameLabel";
			this.usernameLabel.Size = new System.Drawing.Size(72, 32);
			this.usernameLabel.TabIndex = 6;
			this.usernameLabel.Text = "User Name: (optional)";
			this.usernameLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// loginButton
			// 
			this.loginButton.Location = new System.Drawing.Point(272, 88);
			this.loginButton.Name = "loginButton";
			this.loginButton.Size = new System.Drawing.Size(56, 48);
			this.loginButton.TabIndex = 12;
			this.loginButton.Text = "Login";
			this.loginButton.Click += new System.EventHandler(this.loginButton_Click);
			// 
			// emailTextBox
			// 
			this.emailTextBox.Location = new System.Drawing.Point(112, 88);
			this.emailTextBox.Name = "emailTextBox";
			this.emailTextBox.Size = new System.Drawing.Size(152, 21);
			this.emailTextBox.TabIndex = 10;
			this.emailTextBox.Text = "";
			this.emailTextBox.TextChanged += new System.EventHandler(this.formChanged);
			// 
			// emailLabel
			// 
			this.emailLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.emailLabel.Location = new System.Drawing.Point(64, 88);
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
			this.loginGroupPicture.SizeMode = PictureBoxSizeMode.StretchImage;
			this.loginGroupPicture.TabIndex = 1;
			this.loginGroupPicture.TabStop = false;
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.Location = new System.Drawing.Point(48, 56);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(264, 24);
			this.label4.TabIndex = 0;
			this.label4.Text = "Your username will identify you on outgoing recommendations and bookmark submissi" +
				"ons.";
			// 
			// receiveComicListsGroup
			// 
			this.receiveComicListsGroup.Controls.Add(this.viewTrustedLink);
			this.receiveComicListsGroup.Controls.Add(this.receiveDontAllowAnonCheck);
			this.receiveComicListsGroup.Controls.Add(this.receiveTrustedCheck);
			this.receiveComicListsGroup.Controls.Add(this.receiveComicListsGroupPicture);
			this.receiveComicListsGroup.Controls.Add(this.receiveAllowAllCheck);
			this.receiveComicListsGroup.Controls.Add(this.label2);
			this.receiveComicListsGroup.Controls.Add(this.label3);
			this.receiveComicListsGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.receiveComicListsGroup.Location = new System.Drawing.Point(16, 184);
			this.receiveComicListsGroup.Name = "receiveComicListsGroup";
			this.receiveComicListsGroup.Size = new System.Drawing.Size(344, 176);
			this.receiveComicListsGroup.TabIndex = 2;
			this.receiveComicListsGroup.TabStop = false;
			this.receiveComicListsGroup.Text = "Receive Comic Lists";
			// 
			// viewTrustedLink
			// 
			this.viewTrustedLink.Location = new System.Drawing.Point(224, 152);
			this.viewTrustedLink.Name = "viewTrustedLink";
			this.viewTrustedLink.Size = new System.Drawing.Size(100, 16);
			this.viewTrustedLink.TabIndex = 16;
			this.viewTrustedLink.TabStop = true;
			this.viewTrustedLink.Text = "View Trusted List";
			this.viewTrustedLink.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.viewTrustedLink.Visible = false;
			this.viewTrustedLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.viewTrustedLink_LinkClicked);
			// 
			// receiveDontAllowAnonCheck
			// 
			this.receiveDontAllowAnonCheck.Location = new System.Drawing.Point(64, 104);
			this.receiveDontAllowAnonCheck.Name = "receiveDontAllowAnonCheck";
			this.receiveDontAllowAnonCheck.Size = new System.Drawing.Size(264, 24);
			this.receiveDontAllowAnonCheck.TabIndex = 14;
			this.receiveDontAllowAnonCheck.Text = "Don\'t allow anyone to send me comics";
			this.receiveDontAllowAnonCheck.CheckedChanged += new System.EventHandler(this.receiveTrustedCheck_CheckedChanged);
			// 
			// receiveTrustedCheck
			// 
			this.receiveTrustedCheck.Location = new System.Drawing.Point(64, 128);
			this.receiveTrustedCheck.Name = "receiveTrustedCheck";
			this.receiveTrustedCheck.Size = new System.Drawing.Size(264, 24);
			this.receiveTrustedCheck.TabIndex = 15;
			this.receiveTrustedCheck.Text = "Only allow trusted users to send me comics";
			this.receiveTrustedCheck.CheckedChanged += new System.EventHandler(this.receiveTrustedCheck_CheckedChanged);
			// 
			// receiveComicListsGroupPicture
			// 
			this.receiveComicListsGroupPicture.Image = ((System.Drawing.Image)(resources.GetObject("receiveComicListsGroupPicture.Image")));
			this.receiveComicListsGroupPicture.Location = new System.Drawing.Point(8, 24);
			this.receiveComicListsGroupPicture.Name = "receiveComicListsGroupPicture";
			this.receiveComicListsGroupPicture.Size = new System.Drawing.Size(32, 32);
			this.receiveComicListsGroupPicture.SizeMode = PictureBoxSizeMode.CenterImage;
			this.receiveComicListsGroupPicture.TabIndex = 1;
			this.receiveComicListsGroupPicture.TabStop = false;
			// 
			// receiveAllowAllCheck
			// 
			this.receiveAllowAllCheck.Checked = true;
			this.receiveAllowAllCheck.Location = new System.Drawing.Point(64, 80);
			this.receiveAllowAllCheck.Name = "receiveAllowAllCheck";
			this.receiveAllowAllCheck.Size = new System.Drawing.Size(264, 24);
			this.receiveAllowAllCheck.TabIndex = 13;
			this.receiveAllowAllCheck.TabStop = true;
			this.receiveAllowAllCheck.Text = "Allow anyone to send me comics";
			this.receiveAllowAllCheck.CheckedChanged += new System.EventHandler(this.receiveTrustedCheck_CheckedChanged);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(48, 24);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(272, 32);
			this.label2.TabIndex = 0;
			this.label2.Text = "Comics sent by others to your email will appear within ComicTray as an alert mess" +
				"age.";
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(48, 64);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(272, 24);
			this.label3.TabIndex = 0;
			this.label3.Text = "Choose who you would like to allow:";
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(136, 416);
			this.okButton.Name = "okButton";
			this.okButton.TabIndex = 20;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(224, 416);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.TabIndex = 21;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// applyButton
			// 
			this.applyButton.Enabled = false;
			this.applyButton.Location = new System.Drawing.Point(312, 416);
			this.applyButton.Name = "applyButton";
			this.applyButton.TabIndex = 22;
			this.applyButton.Text = "Apply";
			this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
			// 
			// openWavFileDialog
			// 
			this.openWavFileDialog.DefaultExt = "wav";
			this.openWavFileDialog.Filter = "Wav Files|*.wav";
			// 
			// loginProgress
			// 
			this.loginProgress.BarColor = System.Drawing.Color.LimeGreen;
			this.loginProgress.BorderColor = System.Drawing.Color.Black;
			this.loginProgress.FillStyle = ColorProgressBar.ColorProgressBar.FillStyles.Dashed;
			this.loginProgress.Location = new System.Drawing.Point(12, 420);
			this.loginProgress.Maximum = 100;
			this.loginProgress.Minimum = 0;
			this.loginProgress.Name = "loginProgress";
			this.loginProgress.Size = new System.Drawing.Size(96, 15);
			this.loginProgress.Step = 10;
			this.loginProgress.TabIndex = 17;
			this.loginProgress.Value = 0;
			this.loginProgress.Visible = false;
			// 
			// SettingsForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(400, 450);
			this.Controls.Add(this.loginProgress);
			this.Controls.Add(this.applyButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.settingsTabControl);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(408, 484);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(408, 484);
			this.Name = "SettingsForm";
			this.Text = "Preferences - Comic Junkie";
			this.Load += new System.EventHandler(this.SettingsForm_Load);
			this.settingsTabControl.ResumeLayout(false);
			this.generalTab.ResumeLayout(false);
			this.newsGroup.ResumeLayout(false);
			this.startupGroup.ResumeLayout(false);
			this.refreshGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.refreshTimeChooser)).EndInit();
			this.displayTab.ResumeLayout(false);
			this.trayGroup.ResumeLayout(false);
			this.showComicsGroup.ResumeLayout(false);
			this.alertsTab.ResumeLayout(false);
			this.soundAlertsGroup.ResumeLayout(false);
			this.popupAlertsGroup.ResumeLayout(false);
			this.navigationTab.ResumeLayout(false);
			this.comicThumbnailsGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cacheComicThumbnailsSelector)).EndInit();
			this.previewGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.previewPanelWidthSelector)).EndInit();
			this.shareTab.ResumeLayout(false);
			this.loginGroup.ResumeLayout(false);
			this.receiveComicListsGroup.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Each set method assigns Checked or Value, which fires handlers that call formChanged.
		/// Apply is therefore disabled last, so the dialog opens with no pending change.
		/// </summary>
		private void SettingsForm_Load(object sender, System.EventArgs e)
		{
			// Tooltips appear after the pointer has rested for 700 ms.
			toolTips.InitialDelay = 700;
			setGeneralTab();
			setDisplayTab();
			setNavigationTab();
			setAlertsTab();
			setLoginOptions();
			setReceiveOptions();
			this.applyButton.Enabled = false;
		}

		/// <summary>
		/// A stored interval above zero enables the chooser. Zero or less counts as manual refresh
		/// only. The chooser keeps NumericUpDown's default range of 0 to 100, and assigning Value
		/// outside it throws. Example: 15 gives an enabled chooser showing 15 with the disable box
		/// clear. 0 gives a disabled chooser showing 0 with the box checked.
		/// </summary>
		private void setGeneralTab()
		{
			this.newComicsOnStartupCheck.Checked = Config.Singleton.CheckForNewComicsOnStartup;
			this.applicationUpdateOnStartupCheck.Checked = Config.Singleton.CheckForUpdatesOnStartup;
			this.openUnreadComicOnStartupCheck.Checked = Config.Singleton.OpenComicViewerOnStartup;
			if (Config.Singleton.RefreshEveryXMin > 0)
			{
				this.refreshTimeChooser.Enabled = true;
				// Assigning Value fires refreshTimeChooser_ValueChanged, which syncs
				// disableRefreshCheck as well. The explicit assignment below covers the case where
				// the value did not change and no event fired.
				this.refreshTimeChooser.Value = Config.Singleton.RefreshEveryXMin;
				this.disableRefreshCheck.Checked = false;
			}
			else
			{
				this.refreshTimeChooser.Enabled = false;
				this.refreshTimeChooser.Value = new decimal(0);
				this.disableRefreshCheck.Checked = true;
			}
			this.enableNewsCheck.Checked = Config.Singleton.UpdatePromotionMenuItems;
		}

		/// <summary>
		/// A disabled chooser or a value of 0 is stored as 0, the manual-refresh setting. The main
		/// form is then told to reread its timer settings, so the new interval takes effect without
		/// a restart.
		/// </summary>
		private void getGeneralTab()
		{
			Config.Singleton.CheckForNewComicsOnStartup = this.newComicsOnStartupCheck.Checked;
			Config.Singleton.CheckForUpdatesOnStartup = this.applicationUpdateOnStartupCheck.Checked;
			Config.Singleton.OpenComicViewerOnStartup = this.openUnreadComicOnStartupCheck.Checked;
			// Example: enabled and showing 30 stores 30. Disabled while showing 30 stores 0 and
			// resets the display to 0.
			if (this.refreshTimeChooser.Enabled && this.refreshTimeChooser.Value > 0)
				Config.Singleton.RefreshEveryXMin = Convert.ToInt32(this.refreshTimeChooser.Value);
			else
			{
				Config.Singleton.RefreshEveryXMin = 0;
				this.refreshTimeChooser.Value = new decimal(0);
			}
			Config.Singleton.UpdatePromotionMenuItems = this.enableNewsCheck.Checked;
			ComicTrayMain.MainForm.UpdateTimerSettings() ;
		}

		private string formatFileName(string pngFileName, int fileTypeLength)
		{
			try
			{
				// Keeps the part from the last directory separator on, then drops that separator and
				// the extension. Example: "C:\app\icons\red.png" with length 4 gives "\red.png", then
				// Substring(1, 8 - 1 - 4) gives "red". A path with no separator makes LastIndexOf
				// return -1 and Substring throw, so the name comes back as "" and callers skip it.
				string fixedFileName = pngFileName.Substring(pngFileName.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
				return fixedFileName.Substring(1, fixedFileName.Length - 1 - fileTypeLength);
			}
			catch (Exception exc)
			{
				ErrorLog.Log("Unable to format filename:" + pngFileName, exc);
				return "";
			}
		}

		/// <summary>
		/// Returns the text after the last backslash. With no backslash, LastIndexOf gives -1, the
		/// start becomes 0 and the whole string comes back. A null input throws, is logged, and
		/// gives "".
		/// </summary>
		private string formatFilePath(string fileName)
		{
			try
			{
				return fileName.Substring(fileName.LastIndexOf("\\") + 1);
			}
			catch (Exception exc)
			{
				ErrorLog.Log("Unable to format filepath:" + fileName, exc);
				return "";
			}
		}

		/// <summary>
		/// Lists the png files in the icons folder under the application path. Each becomes a
		/// ListItem whose text is the bare name and whose value is the relative path
		/// ".\icons\name.png". The saved icon is matched against item text, because getDisplayTab
		/// stores the combo's Text.
		/// </summary>
		private void setDisplayTab()
		{
			try
			{
				StatePersistence.VerifyDirectory(StatePersistence.ApplicationFilePath + "\\" + "icons\\");
				string[] filePaths = System.IO.Directory.GetFiles(StatePersistence.ApplicationFilePath + "\\" + "icons\\", "*.png");
				this.traySelect.Items.Clear();
				foreach (string selectFile in filePaths)
				{
					string selectFileName = formatFileName(selectFile, 4);
					string selectFilePath = ".\\icons\\" + selectFileName + ".png";
					// Files whose name formatFileName cannot extract come back as "" and are left
					// out of the list.
					if (selectFileName.Length > 0)
					{
						this.traySelect.Items.Add(new ListItem(selectFileName, selectFilePath));
					}
				}
				this.traySelect.Text = Config.Singleton.SelectedIcon;
			}
			catch (Exception exc)
			{
				// On any failure while listing icons, the first item, if any, is selected instead.
				if (this.traySelect.Items.Count > 0)
					this.traySelect.SelectedIndex = 0;
				ErrorLog.Log("Error setting the tray select dropdown:" + Config.Singleton.SelectedIcon, exc);
			}
			// Both radios are set explicitly. Each one that actually changes fires
			// updateDisplayTabImages.
			this.showUnreadComicsCheck.Checked = Config.Singleton.ShowUnreadComicsInTray;
			if (Config.Singleton.ShowComicsInViewer)
			{
				this.comicTrayViewerRadio.Checked = true;
				this.defaultBrowserRadio.Checked = false;
			}
			else
			{
				this.defaultBrowserRadio.Checked = true;
				this.comicTrayViewerRadio.Checked = false;
			}
			// If the radios already held the stored state, no CheckedChanged fired. This direct
			// call makes the preview image match in every case.
			updateDisplayTabImages(this,new System.EventArgs());
		}

		/// <summary>
		/// Prefixing "" turns a null Text into "". The main form then redraws its tray icon from
		/// the new settings.
		/// </summary>
		private void getDisplayTab()
		{
			Config.Singleton.SelectedIcon = "" + this.traySelect.Text;
			Config.Singleton.ShowUnreadComicsInTray = showUnreadComicsCheck.Checked;
			Config.Singleton.ShowComicsInViewer = comicTrayViewerRadio.Checked;
			ComicTrayMain.MainForm.UpdateTrayIcon();
		}

		/// <summary>
		/// Assigning a selector's Value fires its ValueChanged handler only when the value actually
		/// changes. That handler then sets the paired checkbox from whether the value is above
		/// zero, so a loaded size can override a loaded checkbox. The selectors keep the default 0
		/// to 100 range.
		/// </summary>
		private void setNavigationTab()
		{
			this.enablePreviewPanelCheck.Checked = Config.Singleton.ShowPreviewPanel;
			this.previewPanelWidthSelector.Enabled = Config.Singleton.ShowPreviewPanel;
			this.previewPanelWidthSelector.Value = Config.Singleton.PreviewPanelWidth;
			this.enableComicThumbnailsCheck.Checked = Config.Singleton.EnableThumbnails;
			if (Config.Singleton.EnableThumbnails)
			{
				this.cacheComicThumbnailsCheck.Enabled = true;
				this.cacheComicThumbnailsSelector.Enabled = true;
				// The cache flag is loaded only when thumbnails are on. Otherwise the checkbox
				// keeps its previous state, checked by default.
				this.cacheComicThumbnailsCheck.Checked = Config.Singleton.CacheThumbnails;
			}
			else
			{
				this.cacheComicThumbnailsCheck.Enabled = false;
				this.cacheComicThumbnailsSelector.Enabled = false;
			}
			this.cacheComicThumbnailsSelector.Value = Config.Singleton.CacheThumbnailsSize;
		}

		/// <summary>
		/// Mirrors getGeneralTab: a disabled selector or a zero value is stored as 0 and the
		/// display is reset.
		/// </summary>
		private void getNavigationTab()
		{

			// ShowPreviewPanel is written before the width check. If the width is then reset to 0,
			// the selector's handler clears enablePreviewPanelCheck, but that only reaches Config
			// on the next Apply.
			Config.Singleton.ShowPreviewPanel= this.enablePreviewPanelCheck.Checked;
			if (this.previewPanelWidthSelector.Enabled && this.previewPanelWidthSelector.Value > 0)
				Config.Singleton.PreviewPanelWidth = Convert.ToInt32(this.previewPanelWidthSelector.Value);
			else
			{
				Config.Singleton.PreviewPanelWidth = 0;
				this.previewPanelWidthSelector.Value = new decimal(0);
			}
			Config.Singleton.EnableThumbnails = this.enableComicThumbnailsCheck.Checked;
			// The cache flag is saved from the checkbox even while the checkbox is disabled.
			Config.Singleton.CacheThumbnails = this.cacheComicThumbnailsCheck.Checked;
			// Example: enabled at 5 stores 5. Disabled stores 0 and resets the display, and the
			// reset in turn clears cacheComicThumbnailsCheck through its handler.
			if (this.cacheComicThumbnailsSelector.Enabled && this.cacheComicThumbnailsSelector.Value > 0)
				Config.Singleton.CacheThumbnailsSize = Convert.ToInt32(this.cacheComicThumbnailsSelector.Value);
			else
			{
				Config.Singleton.CacheThumbnailsSize = 0;
				this.cacheComicThumbnailsSelector.Value = new decimal(0);
			}
			
		}

		/// <summary>
		/// Each select and preview button is enabled straight from its stored flag, matching what
		/// the CheckedChanged handlers would set. The dropdowns are filled last, each one selecting
		/// its saved path.
		/// </summary>
		private void setAlertsTab()
		{
			this.comicPopupAlertCheck.Checked = Config.Singleton.ShowPopupsForComics;
			this.comicSoundAlertCheck.Checked = Config.Singleton.PlaySoundForComics;
			this.comicSoundAlertSelect.Enabled = Config.Singleton.PlaySoundForComics;
			this.comicSoundAlertPreviewButton.Enabled = Config.Singleton.PlaySoundForComics;
			this.blogPopupAlertCheck.Checked = Config.Singleton.ShowPopupsForBlogs;
			this.blogSoundAlertCheck.Checked = Config.Singleton.PlaySoundForBlogs;
			this.blogSoundAlertSelect.Enabled = Config.Singleton.PlaySoundForBlogs;
			this.blogSoundAlertPreviewButton.Enabled = Config.Singleton.PlaySoundForBlogs;
			this.newsPopupAlertCheck.Checked = Config.Singleton.ShowPopupsForMessages;
			this.messagesSoundAlertCheck.Checked = Config.Singleton.PlaySoundForMessages;
			this.messagesSoundAlertSelect.Enabled = Config.Singleton.PlaySoundForMessages;
			this.messagesSoundAlertPreviewButton.Enabled = Config.Singleton.PlaySoundForMessages;
			bindSoundDropdown(comicSoundAlertSelect,Config.Singleton.ComicSoundPath);
			bindSoundDropdown(messagesSoundAlertSelect,Config.Singleton.MessageSoundPath);
			bindSoundDropdown(blogSoundAlertSelect,Config.Singleton.BlogSoundPath);
		}

		/// <summary>
		/// init is the stored path and is compared, ignoring case, against the relative path built
		/// for each wav file. There are three outcomes. On a match, a "Custom ..." entry is added
		/// and the matched name is selected. With an unmatched, non-empty path, a "Custom [file]"
		/// entry holding that path is added and selected. With an empty path, only "Custom ..." is
		/// added and nothing is selected.
		/// </summary>
		private void bindSoundDropdown(ComboBox dropdown, string init)
		{
			try
			{
				string selectSoundName = "";
				StatePersistence.VerifyDirectory(StatePersistence.ApplicationFilePath + "\\" + "sounds\\");
				string[] filePaths = System.IO.Directory.GetFiles(StatePersistence.ApplicationFilePath + "\\" + "sounds\\", "*.wav");
				dropdown.Items.Clear();
				foreach (string selectFile in filePaths)
				{
					string selectFileName = formatFileName(selectFile, 4);
					string selectFilePath = ".\\sounds\\"+selectFileName + ".wav";
					if (selectFileName.Length > 0)
					{
						dropdown.Items.Add(new ListItem(selectFileName, selectFilePath));
						// Example: the stored path ".\SOUNDS\Ding.wav" matches the file ding.wav,
						// whose built path is ".\sounds\ding.wav", so "ding" is selected.
						if (selectFilePath.ToUpper() == init.ToUpper())
						{
							selectSoundName = selectFileName;
						}
					}
				}
				if (selectSoundName.Length > 0)
				{
					dropdown.Items.Add(new ListItem("Custom ...", "custom"));
					// The flag is raised just before the selection changes, so the resulting
					// SelectedIndexChanged is consumed without opening the chooser.
					this.ignoreSelect = true;
					dropdown.Text = selectSoundName;
				}
				else if (init.Length > 0)
				{
					// Example: "D:\media\chime.wav" becomes the entry "Custom [chime.wav]", which
					// keeps the full path as its value.
					string newName = "Custom [" + formatFilePath(init) + "]";
					dropdown.Items.Add(new ListItem(newName, init));
					this.ignoreSelect = true;
					dropdown.Text = newName;
				}
				else
				{
					dropdown.Items.Add(new ListItem("Custom ...", "custom"));
				}
			}
			catch (Exception exc)
			{
				if (dropdown.Items.Count > 0)
				{
					this.ignoreSelect = true;
					dropdown.SelectedIndex = 0;
				}
				ErrorLog.Log("Error setting the sound select dropdown:" + dropdown.Name, exc);
			}
			// Cleared on every path. If the assignment fired no event, a leftover flag would
			// otherwise swallow the user's next real pick.
			this.ignoreSelect = false;
		}

		/// <summary>
		/// Saves each popup and sound flag along with the value of the selected dropdown item. With
		/// nothing selected, SelectedIndex is -1, the indexer throws, and the catch stores "" as
		/// the path.
		/// </summary>
		private void getAlertsTab()
		{
			Config.Singleton.ShowPopupsForComics = this.comicPopupAlertCheck.Checked;
			Config.Singleton.ShowPopupsForBlogs = this.blogPopupAlertCheck.Checked;
			Config.Singleton.ShowPopupsForMessages = this.newsPopupAlertCheck.Checked;
			Config.Singleton.PlaySoundForComics = this.comicSoundAlertCheck.Checked;
			try
			{
				ListItem comicSoundList = (ListItem)comicSoundAlertSelect.Items[comicSoundAlertSelect.SelectedIndex];
				Config.Singleton.ComicSoundPath = comicSoundList.Value;
			}
			catch
			{
				Config.Singleton.ComicSoundPath = "";
			}
			Config.Singleton.PlaySoundForMessages = this.messagesSoundAlertCheck.Checked;
			try
			{
				ListItem messagesSoundList = (ListItem)messagesSoundAlertSelect.Items[messagesSoundAlertSelect.SelectedIndex];
				Config.Singleton.MessageSoundPath = messagesSoundList.Value;
			}
			catch
			{
				Config.Singleton.MessageSoundPath = "";
			}

			Config.Singleton.PlaySoundForBlogs = this.blogSoundAlertCheck.Checked;
			try
			{
				ListItem blogSoundList = (ListItem)blogSoundAlertSelect.Items[blogSoundAlertSelect.SelectedIndex];
				Config.Singleton.BlogSoundPath = blogSoundList.Value;
			}
			catch
			{
				Config.Singleton.BlogSoundPath = "";
			}

		}

		/// <summary>
		/// Clears any red, bold validation styling from the email label. While logged in, both
		/// fields are locked and the button reads Logout. loginButton_Click branches on that
		/// caption. The button is re-enabled here after a request has disabled it.
		/// </summary>
		private void setLoginOptions()
		{
			this.emailLabel.ForeColor = Color.Black;
			this.emailLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.emailTextBox.Text = Config.Singleton.EmailAddress;
			this.usernameText.Text = Config.Singleton.Username;
			if (Config.Singleton.LoggedIn)
			{
				this.emailTextBox.Enabled = false;
				this.usernameText.Enabled = false;
				this.loginButton.Text = "Logout";
			}
			else
			{
				this.emailTextBox.Enabled = true;
				this.usernameText.Enabled = true;
				this.loginButton.Text = "Login";
			}
			this.loginButton.Enabled = true;
		}

		/// <summary>
		/// Checking one radio clears the others in the same group box. Priority: receiving from
		/// anyone disabled wins, then trusted-only, otherwise allow all. Every change fires
		/// receiveTrustedCheck_CheckedChanged.
		/// </summary>
		private void setReceiveOptions()
		{
			if (!Config.Singleton.AllowReceivingFromAnon)
				this.receiveDontAllowAnonCheck.Checked = true;
			else if (Config.Singleton.AllowReceivingOnlyFromTrusted)
				this.receiveTrustedCheck.Checked = true;
			else if (Config.Singleton.AllowReceivingFromAnon)
				this.receiveAllowAllCheck.Checked = true;
		}

		/// <summary>
		/// Packs three radios into two flags. Don't-allow gives false and false, trusted-only gives
		/// true and true, and allow-all gives true and false. setReceiveOptions reads these pairs
		/// back to the same radio.
		/// </summary>
		private void getShareTab()
		{
			Config.Singleton.AllowReceivingFromAnon = !this.receiveDontAllowAnonCheck.Checked;
			Config.Singleton.AllowReceivingOnlyFromTrusted = this.receiveTrustedCheck.Checked;
		}

		/// <summary>
		/// Shared handler for the tray dropdown, the unread-count box and both radios. It marks the
		/// form changed and shows exactly one of the two stacked preview pictures.
		/// </summary>
		private void updateDisplayTabImages(object sender, System.EventArgs e)
		{
			formChanged(sender, e);
			if (comicTrayViewerRadio.Checked)
			{
				this.viewerPreview.Visible = true;
				this.browserPreview.Visible = false;
			}
			else
			{
				this.viewerPreview.Visible = false;
				this.browserPreview.Visible = true;
			}
		}

		#region Button Events
		/// <summary>
		/// Closes without writing. Config keeps whatever earlier Apply presses or completed logins
		/// and logouts already stored.
		/// </summary>
		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// The get methods can reset selectors to 0, and those handlers call formChanged. Apply is
		/// therefore disabled only after all five have run.
		/// </summary>
		private void applyButton_Click(object sender, System.EventArgs e)
		{
			getGeneralTab();
			getDisplayTab();
			getNavigationTab();
			getAlertsTab();
			getShareTab();
			this.applyButton.Enabled = false;
		}

		/// <summary>
		/// OK is Apply followed by Close.
		/// </summary>
		private void okButton_Click(object sender, System.EventArgs e)
		{
			applyButton_Click(sender, e);
			cancelButton_Click(sender, e);
		}

		/// <summary>
		/// The only place that enables Apply. Edit handlers call it before they adjust dependent
		/// controls.
		/// </summary>
		private void formChanged(object sender, System.EventArgs e)
		{
			this.applyButton.Enabled = true;
		}

		#region General Tab
		/// <summary>
		/// Keeps the disable box in step with the value. Example: stepping from 1 to 0 checks the
		/// box, whose handler then disables the chooser.
		/// </summary>
		private void refreshTimeChooser_ValueChanged(object sender, System.EventArgs e)
		{
			formChanged(sender,e);
			if (refreshTimeChooser.Value <= 0)
			{
				this.refreshTimeChooser.Value = new decimal(0);
				this.disableRefreshCheck.Checked = true;
			}
			else if (refreshTimeChooser.Value > 0)
			{
				this.disableRefreshCheck.Checked = false;
			}
		}

		/// <summary>
		/// Clearing the box re-enables the chooser and lifts a value of 0 to 1. That fires
		/// ValueChanged, which leaves the box clear.
		/// </summary>
		private void disableRefreshCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			formChanged(sender,e);
			if (!this.disableRefreshCheck.Checked)
			{
				this.refreshTimeChooser.Enabled = true;
				if (refreshTimeChooser.Value <= 0)
				{
					this.refreshTimeChooser.Value = 1;
				}
			}
			else
			{
				this.refreshTimeChooser.Enabled = false;
			}
		}
		#endregion

		#region Navigation Tab
		/// <summary>
		/// Same pattern as the refresh pair: enabling lifts a width of 0 to 1, and disabling only
		/// greys the selector out.
		/// </summary>
		private void enablePreviewPanelCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			formChanged(sender,e);
			if (this.enablePreviewPanelCheck.Checked)
			{
				this.previewPanelWidthSelector.Enabled = true;
				if (previewPanelWidthSelector.Value <= 0)
				{
					this.previewPanelWidthSelector.Value = 1;
				}
			}
			else
			{
				this.previewPanelWidthSelector.Enabled = false;
			}
		}

		/// <summary>
		/// A width of 0 clears the enable box. Any positive width checks it.
		/// </summary>
		private void previewPanelWidthSelector_ValueChanged(object sender, System.EventArgs e)
		{
			formChanged(sender,e);
			if (previewPanelWidthSelector.Value <= 0)
			{
				this.previewPanelWidthSelector.Value = new decimal(0);
				this.enablePreviewPanelCheck.Checked = false;
			}
			else if (previewPanelWidthSelector.Value > 0)
			{
				this.enablePreviewPanelCheck.Checked = true;
			}
		}

		/// <summary>
		/// The cache size selector is enabled only when both thumbnails and caching are on.
		/// </summary>
		private void enableComicThumbnailsCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			formChanged(sender,e);
			if (this.enableComicThumbnailsCheck.Checked)
			{
				this.cacheComicThumbnailsCheck.Enabled = true;
				this.cacheComicThumbnailsSelector.Enabled = this.cacheComicThumbnailsCheck.Checked;
			}
			else
			{
				this.cacheComicThumbnailsCheck.Enabled = false;
				this.cacheComicThumbnailsSelector.Enabled = false;
			}
		}

		/// <summary>
		/// Turning caching on lifts a size of 0 to 1. That fires
		/// cacheComicThumbnailsSelector_ValueChanged, which keeps the box checked.
		/// </summary>
		private void cacheComicThumbnailsCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			formChanged(sender,e);
			if (this.cacheComicThumbnailsCheck.Checked)
			{
				this.cacheComicThumbnailsSelector.Enabled = true;
				if (cacheComicThumbnailsSelector.Value <= 0)
				{
					this.cacheComicThumbnailsSelector.Value = 1;
				}
			}
			else
			{
				this.cacheComicThumbnailsSelector.Enabled = false;
			}
		}

		/// <summary>
		/// A size of 0 clears the cache box. Any positive size checks it.
		/// </summary>
		private void cacheComicThumbnailsSelector_ValueChanged(object sender, System.EventArgs e)
		{
			formChanged(sender,e);
			if (cacheComicThumbnailsSelector.Value <= 0)
			{
				this.cacheComicThumbnailsSelector.Value = new decimal(0);
				this.cacheComicThumbnailsCheck.Checked = false;
			}
			else if (cacheComicThumbnailsSelector.Value > 0)
			{
				this.cacheComicThumbnailsCheck.Checked = true;
			}
		}
		#endregion

		#region Alert Tabs
		#region Popup Alert Group
		/// <summary>
		/// Each popup checkbox enables or disables its own Preview button.
		/// </summary>
		private void comicPopupAlertCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			formChanged(sender,e);
			if (this.comicPopupAlertCheck.Checked)
			{
				this.comicPopupAlertPreviewButton.Enabled = true;
			}
			else
			{
				this.comicPopupAlertPreviewButton.Enabled = false;
			}
		}

		private void blogPopupAlertCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			formChanged(sender,e);
			if (this.blogPopupAlertCheck.Checked)
			{
				this.blogPopupAlertPreviewButton.Enabled = true;
			}
			else
			{
				this.blogPopupAlertPreviewButton.Enabled = false;
			}
		}

		private void newsPopupAlertCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			formChanged(sender,e);
			if (this.newsPopupAlertCheck.Checked)
			{
				this.newsPopupAlertPreviewButton.Enabled = true;
			}
			else
			{
				this.newsPopupAlertPreviewButton.Enabled = false;
			}
		}

		/// <summary>
		/// Asks AlertNotifier for a test comic alert.
		/// </summary>
		private void comicPopupAlertPreviewButton_Click(object sender, System.EventArgs e)
		{
			AlertNotifier.TestComicAlert();
		}

		private void blogPopupAlertPreviewButton_Click(object sender, System.EventArgs e)
		{

		}

		private void newsPopupAlertPreviewButton_Click(object sender, System.EventArgs e)
		{
			AlertNotifier.TestMessageAlert();
		}
		#endregion

		#region Sound Alert Group
		/// <summary>
		/// Each sound checkbox enables or disables both its dropdown and its Preview button
		/// together.
		/// </summary>
		private void comicSoundAlertCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			formChanged(sender,e);
			if (this.comicSoundAlertCheck.Checked)
			{
				this.comicSoundAlertSelect.Enabled = true;
				this.comicSoundAlertPreviewButton.Enabled = true;
			}
			else
			{
				this.comicSoundAlertSelect.Enabled = false;
				this.comicSoundAlertPreviewButton.Enabled = false;
			}
		}
		private void blogSoundAlertCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			formChanged(sender,e);
			if (this.blogSoundAlertCheck.Checked)
			{
				this.blogSoundAlertSelect.Enabled = true;
				this.blogSoundAlertPreviewButton.Enabled = true;
			}
			else
			{
				this.blogSoundAlertSelect.Enabled = false;
				this.blogSoundAlertPreviewButton.Enabled = false;
			}
		}
		private void newsSoundAlertCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			formChanged(sender,e);
			if (this.messagesSoundAlertCheck.Checked)
			{
				this.messagesSoundAlertSelect.Enabled = true;
				this.messagesSoundAlertPreviewButton.Enabled = true;
			}
			else
			{
				this.messagesSoundAlertSelect.Enabled = false;
				this.messagesSoundAlertPreviewButton.Enabled = false;
			}
		}
		/// <summary>
		/// Plays the value of the selected item. With no selection, index -1 throws, and the error
		/// is logged.
		/// </summary>
		private void comicSoundAlertPreviewButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				ListItem comicSoundList = (ListItem)comicSoundAlertSelect.Items[comicSoundAlertSelect.SelectedIndex];
				Sounds.PlaySound(comicSoundList.Value);
			}
			catch (Exception exc)
			{
				ErrorLog.Log("Error previewing new comic sound",exc);
			}
		}
		private void blogSoundAlertPreviewButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				ListItem blogSoundList = (ListItem)blogSoundAlertSelect.Items[blogSoundAlertSelect.SelectedIndex];
				Sounds.PlaySound(blogSoundList.Value);
			}
			catch (Exception exc)
			{
				ErrorLog.Log("Error previewing new blog sound",exc);
			}
		}
		private void newsSoundAlertPreviewButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				ListItem messagesSoundList = (ListItem)messagesSoundAlertSelect.Items[messagesSoundAlertSelect.SelectedIndex];
				Sounds.PlaySound(messagesSoundList.Value);
			}
			catch (Exception exc)
			{
				ErrorLog.Log("Error previewing new message sound",exc);
			}
		}
		#endregion
		#endregion

		#region Login / Share Tab
		/// <summary>
		/// The button caption chooses the action, and only login validates the email. An address
		/// needs word characters, an @, and a domain with at least one dot-separated part after it,
		/// so text with no dot after the @ fails. A failure marks the label and returns with every
		/// control still enabled.
		/// </summary>
		private void loginButton_Click(object sender, System.EventArgs e)
		{
			System.Text.RegularExpressions.Regex emailRegex = new System.Text.RegularExpressions.Regex(@"^\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$");
			if (this.loginButton.Text == "Login")
			{
				// The pattern is anchored, so the whole text must be one address.
				if (this.emailTextBox.Text.Length == 0 || !emailRegex.IsMatch(this.emailTextBox.Text))
				{
					emailLabel.ForeColor = Color.DarkRed;
					emailLabel.Font = new Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
					TooltipHelper.SetToolTip(emailLabel, "Please enter a valid email address", toolTips);
					return;
				}
			}
			emailLabel.ForeColor = Color.Black;
			emailLabel.Font = new Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			TooltipHelper.SetToolTip(emailLabel, "", toolTips);
			// Inputs stay locked until the callback runs setLoginOptions, so the text boxes cannot
			// change while a request is pending.
			this.loginButton.Enabled = false;
			this.emailTextBox.Enabled = false;
			this.usernameText.Enabled = false;
			this.loginProgress.Visible = true;
			this.loginProgress.ProgressStart(100);
			if (this.loginButton.Text == "Login")
			{
				ComicTray.Data.ComicWebServices.ExternalComicWebServices login = new ComicTray.Data.ComicWebServices.ExternalComicWebServices();
				// The proxy itself is passed as the async state, so loginComplete can call
				// EndLogin on the same instance.
				login.BeginLogin(User.Singleton.UniqueUserHash,this.emailTextBox.Text,this.usernameText.Text,new AsyncCallback(this.loginComplete), login);
			}
			else
			{
				ComicTray.Data.ComicWebServices.ExternalComicWebServices logout = new ComicTray.Data.ComicWebServices.ExternalComicWebServices();
				logout.BeginLogout(User.Singleton.UniqueUserHash,new AsyncCallback(this.logoutComplete), logout);
			}
		}

		private void loginComplete(IAsyncResult result)
		{
			// The proxy calls back on a worker thread, so the rest runs on the form's own thread.
			if (this.InvokeRequired)
			{
				// If the dialog was closed first, the result is dropped and Config is left
				// unchanged.
				if (!this.IsDisposed)
					this.BeginInvoke(new AsyncCallback(this.loginComplete), new object[] { result });
				return;
			}
			if (result.IsCompleted)
			{
				this.loginProgress.ProgressStop();
				this.loginProgress.Value=0;
				this.loginProgress.Visible = false;
				// A failed login leaves it logged out.
				try
				{
					((ComicTray.Data.ComicWebServices.ExternalComicWebServices)result.AsyncState).EndLogin(result);
					// Config is updated only after EndLogin returns without throwing. It stores
					// the field values, which were locked for the whole request.
					Config.Singleton.LoggedIn = true;
					Config.Singleton.EmailAddress = this.emailTextBox.Text;
					Config.Singleton.Username = this.usernameText.Text;
				}
				catch (Exception exc)
				{
					ErrorLog.Log("Error logging in", exc);
				}
				setLoginOptions();
			}
		}

		/// <summary>
		/// Same flow as loginComplete. A successful logout also clears the stored email and
		/// username.
		/// </summary>
		private void logoutComplete(IAsyncResult result)
		{
			if (this.InvokeRequired)
			{
				if (!this.IsDisposed)
					this.BeginInvoke(new AsyncCallback(this.logoutComplete), new object[] { result });
				return;
			}
			if (result.IsCompleted)
			{
				this.loginProgress.ProgressStop();
				this.loginProgress.Value=0;
				this.loginProgress.Visible = false;
				// A failed logout leaves it logged in.
				try
				{
					((ComicTray.Data.ComicWebServices.ExternalComicWebServices)result.AsyncState).EndLogout(result);
					Config.Singleton.LoggedIn = false;
					Config.Singleton.EmailAddress = "";
					Config.Singleton.Username = "";
				}
				catch (Exception exc)
				{
					ErrorLog.Log("Error logging out", exc);
				}
				setLoginOptions();
			}
		}

		/// <summary>
		/// Shared by all three receive radios. The trusted-list link appears only for the
		/// trusted-only choice.
		/// </summary>
		private void receiveTrustedCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			formChanged(sender,e);
			if (this.receiveTrustedCheck.Checked)
				this.viewTrustedLink.Visible = true;
			else
				this.viewTrustedLink.Visible = false;
		}

		/// <summary>
		/// Shows the trusted-users dialog modally, with this form as owner, and disposes it once it
		/// closes.
		/// </summary>
		private void viewTrustedLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			TrustedUsersForm frm = new TrustedUsersForm();
			frm.ShowDialog(this);
			frm.Dispose();
		}

		private void privacyPolicyLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			ComicTray.Utility.NativeMethods.OpenIE("http://www.service-site.example/privacypolicy.aspx");
		}
		#endregion
		#endregion

		#region Global Functions
		/// <summary>
		/// A raised ignoreSelect consumes one event and nothing more. Any item whose text contains
		/// "custom", in any case, opens Sounds.ChooseSound, starting from the item's current value.
		/// A non-empty result replaces that entry with "Custom [file]" at the end of the list and
		/// selects it, with the flag raised so the chooser does not reopen.
		/// </summary>
		private void soundAlertSelect_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.ignoreSelect)
			{
				this.ignoreSelect = false;
			}
			else
			{
				try
				{
					ComboBox comboBox = (ComboBox)sender;
					ListItem selectedListItem = (ListItem)comboBox.Items[comboBox.SelectedIndex];
					if (selectedListItem.Text.ToUpper().IndexOf("CUSTOM") != -1)
					{
						string origPath = Sounds.ChooseSound(this,""+selectedListItem.Value);
						if (origPath.Length > 0)
						{
							// Example: choosing "C:\snd\chime.wav" yields "Custom [chime.wav]",
							// which keeps the full path as its value.
							string newName = "Custom [" + formatFilePath(origPath) + "]";
							ListItem newListItem = new ListItem(newName,origPath);
							comboBox.Items.Remove(selectedListItem);
							comboBox.Items.Add(newListItem);
							this.ignoreSelect = true;
							comboBox.SelectedItem = newListItem;
						}
					}
				}
				catch (Exception exc)
				{
					ErrorLog.Log("Error changing sound dropdown",exc);
				}
			}
		}

		/// <summary>
		/// Packs three flags into one index: 4 means disabled, 0 and 1 are unread next and
		/// previous, and 2 and 3 are read next and previous. The three helpers below decode an
		/// index back into flags. Example: 1 decodes to enabled, not next, unread.
		/// </summary>
		private int getDoubleClickActionIndex(bool isEnabled,bool isNext,bool isUnread)
		{
			if (!isEnabled)
				return 4;
			else if (isUnread)
			{
				if (isNext)
					return 0;
				else
					return 1;
			}
			else if (isNext)
				return 2;
			else
				return 3;
		}

		private bool getDoubleClickEnabled(int selectedIndex)
		{
			if (selectedIndex == 4)
				return false;
			else
				return true;
		}

		private bool getDoubleClickShowsNext(int selectedIndex)
		{
			if (selectedIndex == 0 || selectedIndex == 2)
				return true;
			else
				return false;
		}

		private bool getDoubleClickShowsUnread(int selectedIndex)
		{
			if (selectedIndex == 0 || selectedIndex == 1)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Packs click behaviour into an index: 3 means disabled, 0 preview, 1 newest, 2 otherwise.
		/// Preview takes priority over newest. The helpers below decode it. Example: 2 decodes to
		/// enabled, no preview, not newest.
		/// </summary>
		private int getClickPopupIndex(bool isEnabled, bool isPreview, bool showNewest)
		{
			if (!isEnabled)
				return 3;
			else if (isPreview)
				return 0;
			else if (showNewest)
				return 1;
			else
				return 2;
		}

		private bool getClickEnabled(int selectedIndex)
		{
			if (selectedIndex==3)
				return false;
			else
				return true;
		}

		private bool getClickPreview(int selectedIndex)
		{
			if (selectedIndex == 0)
				return true;
			else
				return false;
		}

		private bool getClickShowsNewest(int selectedIndex)
		{
			if (selectedIndex == 1)
				return true;
			else
				return false;
		}
		#endregion

	}
}
