/*
 * Shows the notes for a comic subscription, or for one dated image of it, fetched from a web
 * service on a background thread and built into stacked note panels on the UI thread. LoadForm
 * records each newly shown subscription and date pair in a history list, and the back and forward
 * buttons move through that list by calling LoadForm again with isNew false. RefreshNotes aborts
 * any running load, shows the progress bar and starts loadNotesFromWeb. That method stores the
 * reply in notesXML and marshals buildPanel onto the UI thread, where the form is resized and the
 * progress bar hidden. The fields subscription, comicDate and notesXML are read and written by
 * both threads.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Xml;


using ComicTray.Data;
using ComicTray.Data.ComicWebServices;
using ComicTray.Utility;
using ComicTray.Components;

namespace ComicTray.Client
{
	public class NotesForm : System.Windows.Forms.Form
	{	
		private Lybra.Forms.Controls.HoverGradientButton comicTitleText;
		private Lybra.Forms.Controls.HoverGradientButton refreshButton;
		private System.Windows.Forms.Panel notesPanel;
		private Lybra.Forms.Controls.HoverGradientButton addNoteButton;
		private Lybra.Forms.Controls.HoverGradientButton closeButton;
		private ColorProgressBar.ColorProgressBar progressBar;
		private Lybra.Forms.Controls.HoverGradientButton backButton;
		private Lybra.Forms.Controls.HoverGradientButton forwardButton;
		
		private ToolTip	toolTips = new ToolTip();
		private SubscriptionInstance subscription = null;
		private string comicDate = "";
		private string notesXML = "";
		/// <summary>
		/// Each entry is an object[] of {SubscriptionInstance, date string}, and currentIndex
		/// points at the entry now shown; new entries are appended at the end without removing
		/// entries after currentIndex.
		/// </summary>
		private ArrayList historyList = new ArrayList();
		private int currentIndex = 0;
		
		/// <summary>
		/// The most recently started load; cancelAll aborts it before a new one starts.
		/// </summary>
		private Thread loadNotesThread = null;
		
		public NotesForm() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// Set Tooltips
			toolTips.InitialDelay = 700;
			TooltipHelper.SetToolTip(refreshButton, "Refresh Notes", toolTips);
			TooltipHelper.SetToolTip(backButton, "Back", toolTips);
			TooltipHelper.SetToolTip(forwardButton, "Forward", toolTips);
			TooltipHelper.SetToolTip(addNoteButton, "Add Note", toolTips);
			TooltipHelper.SetToolTip(closeButton, "Close", toolTips);
		}
		
		public void LoadForm(SubscriptionInstance initSubscription) {
			LoadForm(initSubscription, true);
		}
		public void LoadForm(SubscriptionInstance initSubscription, bool isNew) {
			LoadForm(initSubscription, "", isNew);
		}
		public void LoadForm(SubscriptionInstance initSubscription, string initComicDate) {
			LoadForm(initSubscription, initComicDate, true);
		}
		public void LoadForm(SubscriptionInstance initSubscription, string initComicDate, bool isNew) {
			if (isNew) {
				// Compares against the pair currently shown, before it is overwritten below, so
				// reloading the same pair adds nothing. Showing subscription 5 with "" and then
				// calling LoadForm(sub5, dateId) appends one entry and moves currentIndex to the
				// new last index; on the first call subscription is null, so an entry is always
				// added.
				if (initComicDate != comicDate || subscription == null || initSubscription.SubscriptionID != subscription.SubscriptionID ) {
					historyList.Add(new object[] {initSubscription, initComicDate});
					currentIndex = historyList.Count-1;
				}
			}
			// Runs after the history update so the buttons reflect the new currentIndex.
			updateNavPanel();
			subscription = initSubscription;
			comicDate = initComicDate;
			comicTitleText.Text = subscription.SubscriptionName;
			// An empty date means notes for the whole subscription; otherwise the date ID is
			// turned into a long date for the title.
			if (comicDate.Length > 0) {
				comicTitleText.Text += String.Format(" - {0}", Dates.FormatLongDate(Dates.GetDateFromID(comicDate)));
			}
			RefreshNotes();
		}
		
		public void RefreshNotes() {
			// Start Refresh
			setProgressBarVisible(true);
			// Aborting first keeps an older load from overwriting notesXML after the new one has
			// started.
			cancelAll();
			
			loadNotesThread = new Thread(new ThreadStart(loadNotesFromWeb));
			loadNotesThread.Start();
		}
		
		private void loadNotesFromWeb()
		{
			try {
				ExternalComicWebServices externalService = new ExternalComicWebServices();
				// Reads fields that LoadForm set before this thread was started.
				if (comicDate.Length > 0) {
					notesXML = externalService.GetImageNotes(User.Singleton.UniqueUserHash, subscription.SubscriptionID, comicDate);
				} else {
					notesXML = externalService.GetSubscriptionNotes(User.Singleton.UniqueUserHash, subscription.SubscriptionID);
				}
				
				// buildPanel touches controls, so it must run on the UI thread; Invoke waits for
				// it, and an exception thrown there comes back into the catch below.
				Invoke(new ThreadStart(buildPanel));
			}
			catch(Exception e) {
				// A ThreadAbortException comes from cancelAll, and failures after the form is
				// disposed are expected on close. Neither is logged. Any other failure hides the
				// progress bar, so refresh can be clicked again.
				if (!IsDisposed && !(e is System.Threading.ThreadAbortException)) {
					ErrorLog.Log("Error loading notes", e);
					Invoke(new setProgressBarVisibleDelegate(setProgressBarVisible), new object[] {false});
				}
			}
		}
		
		private void buildPanel() {
			// Parse out notes.
			StringReader strReader = new StringReader(notesXML);
			XmlTextReader xmlReader = new XmlTextReader(strReader);
			xmlReader.WhitespaceHandling = WhitespaceHandling.None;
			// With no resolver, references to external resources in the reply are not fetched.
			xmlReader.XmlResolver = null;
			XmlDocument xmlDoc = null;
			
			try {
				xmlDoc = new XmlDocument();
				xmlDoc.Load(xmlReader);
				XmlElement notesElement = xmlDoc.DocumentElement;
				// Clear panel; the old note panels are disposed with it.
				for (int i = notesPanel.Controls.Count - 1; i >= 0; i--) notesPanel.Controls[i].Dispose();
				notesPanel.Controls.Clear();
				// Parse out notes.
				int noteCount = 0;
				foreach(XmlNode mn in notesElement.ChildNodes) {
					// A note is shown only when it has datePosted, userName and email attributes;
					// other notes are skipped. An unparsable datePosted throws, and the load then
					// ends in loadNotesFromWeb's catch.
					if (mn is XmlElement && mn.Name.Equals("note")) {
						XmlElement note = (XmlElement)mn;
						NotePanel notePanel = new NotePanel();
						notePanel.ToolTips = toolTips;
						if (note.Attributes["datePosted"] != null) {
							notePanel.DatePosted = DateTime.Parse(note.Attributes["datePosted"].Value);
							if (note.Attributes["userName"] != null) {
								notePanel.UserName = note.Attributes["userName"].Value;
								if (note.Attributes["email"] != null) {
									notePanel.Email = note.Attributes["email"].Value;
									notePanel.Note = "" + note.InnerText;
									// Panels stack 71 px apart, so notes sit at 0, 71, 142 and
									// 213.
									notePanel.Location = new Point(0, noteCount*71);
									notePanel.Visible  = true;
									notesPanel.Controls.Add(notePanel);
									noteCount++;
								}
							}
						}
					}
				}
				// Four notes need 284 px, which is more than the 216 px auto-scrolling panel, so a
				// scrollbar appears; the form then widens from 300 to 320 and the right-hand
				// buttons move 24 px right.
				if (noteCount > 3) {
					refreshButton.Location = new Point(280,4);
					addNoteButton.Location = new Point(164,248);
					closeButton.Location = new Point(244,248);
					progressBar.Location = new Point(4,256);
					Size = new System.Drawing.Size(320, 320);
					MinimumSize = new System.Drawing.Size(320, 320);
					MaximumSize = new System.Drawing.Size(320, 320);
				} else {
					refreshButton.Location = new Point(256,4);
					addNoteButton.Location = new Point(140,248);
					closeButton.Location = new Point(220,248);
					progressBar.Location = new Point(4,252);
					Size = new System.Drawing.Size(300, 320);
					MinimumSize = new System.Drawing.Size(300, 320);
					MaximumSize = new System.Drawing.Size(300, 320);
				}
				if (comicDate.Length > 0) {
					this.Text = "Daily Notes ("+noteCount+")";
				} else {
					this.Text = "Comic Notes ("+noteCount+")";
				}
				setProgressBarVisible(false);
			}
			finally {
				xmlDoc = null;
				// Runs even when parsing throws, so the reader is always closed.
				xmlReader.Close();
			}
		}
		
		private delegate void setProgressBarVisibleDelegate(bool visible);

		/// <summary>
		/// Showing the bar hides the refresh button, so refresh cannot be clicked again until the
		/// load finishes or fails.
		/// </summary>
		private void setProgressBarVisible(bool visible) {
			try {
				progressBar.Visible = visible;
				this.refreshButton.Visible = !visible;
				if (visible) {
					progressBar.ProgressStart(700);
				} else {
					progressBar.ProgressStop();
				}
			}
			catch(Exception e) {
				if (!IsDisposed && !(e is System.Threading.ThreadAbortException)) ErrorLog.Log("Error setting the progress panel:"+visible, e);
			}
		}
		
		private void cancelAll() {
			if (loadNotesThread != null) {
				try {
					// Abort raises ThreadAbortException in the loader, which its catch does not
					// log.
					if (loadNotesThread.IsAlive) loadNotesThread.Abort();
				} catch (Exception e) {
					ErrorLog.Log("Error stopping loadNotesThread Thread", e);
				}
			}
		}
		
		/// <summary>
		/// With only one entry the buttons are hidden; otherwise back is disabled at the first
		/// entry and forward at the last.
		/// </summary>
		private void updateNavPanel() {
			if (historyList.Count > 1) {
				backButton.Enabled = true;
				backButton.Visible = true;
				forwardButton.Enabled = true;
				forwardButton.Visible = true;
				if (currentIndex == 0) {
					backButton.Enabled = false;
				}
				if (currentIndex >= (historyList.Count-1)) {
					forwardButton.Enabled = false;
				}
			} else {
				backButton.Enabled = false;
				backButton.Visible = false;
				forwardButton.Enabled = false;
				forwardButton.Visible = false;
			}
		}

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) 
		{
			if(disposing) {
				if ( components != null ) {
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(NotesForm));
			this.notesPanel = new System.Windows.Forms.Panel();
			this.addNoteButton = new Lybra.Forms.Controls.HoverGradientButton();
			this.closeButton = new Lybra.Forms.Controls.HoverGradientButton();
			this.progressBar = new ColorProgressBar.ColorProgressBar();
			this.comicTitleText = new Lybra.Forms.Controls.HoverGradientButton();
			this.refreshButton = new Lybra.Forms.Controls.HoverGradientButton();
			this.backButton = new Lybra.Forms.Controls.HoverGradientButton();
			this.forwardButton = new Lybra.Forms.Controls.HoverGradientButton();
			this.SuspendLayout();
			// 
			// notesPanel
			// 
			this.notesPanel.AutoScroll = true;
			this.notesPanel.Location = new System.Drawing.Point(4, 28);
			this.notesPanel.Name = "notesPanel";
			this.notesPanel.Size = new System.Drawing.Size(304, 216);
			this.notesPanel.TabIndex = 0;
			// 
			// addNoteButton
			// 
			this.addNoteButton.BackColor = System.Drawing.Color.Transparent;
			this.addNoteButton.BackColor1 = System.Drawing.Color.Transparent;
			this.addNoteButton.BackColor2 = System.Drawing.Color.Transparent;
			this.addNoteButton.BorderHover = true;
			this.addNoteButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Millimeter, ((System.Byte)(0)));
			this.addNoteButton.Image = ((System.Drawing.Image)(resources.GetObject("addNoteButton.Image")));
			this.addNoteButton.Location = new System.Drawing.Point(140, 248);
			this.addNoteButton.Name = "addNoteButton";
			this.addNoteButton.Size = new System.Drawing.Size(80, 32);
			this.addNoteButton.TabIndex = 1;
			this.addNoteButton.Text = "      Add Note   ";
			this.addNoteButton.Click += new System.EventHandler(this.addNoteButton_Click);
			// 
			// closeButton
			// 
			this.closeButton.BackColor = System.Drawing.Color.Transparent;
			this.closeButton.BackColor1 = System.Drawing.Color.Transparent;
			this.closeButton.BackColor2 = System.Drawing.Color.Transparent;
			this.closeButton.BorderHover = true;
			this.closeButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Millimeter, ((System.Byte)(0)));
			this.closeButton.Image = ((System.Drawing.Image)(resources.GetObject("closeButton.Image")));
			this.closeButton.Location = new System.Drawing.Point(220, 248);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(64, 32);
			this.closeButton.TabIndex = 1;
			this.closeButton.Text = "       Close";
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			// 
			// progressBar
			// 
			this.progressBar.BarColor = System.Drawing.Color.LimeGreen;
			this.progressBar.BorderColor = System.Drawing.Color.Black;
			this.progressBar.FillStyle = ColorProgressBar.ColorProgressBar.FillStyles.Dashed;
			this.progressBar.Location = new System.Drawing.Point(4, 256);
			this.progressBar.Maximum = 100;
			this.progressBar.Minimum = 0;
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(96, 15);
			this.progressBar.Step = 10;
			this.progressBar.TabIndex = 17;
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
			this.comicTitleText.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((System.Byte)(0)));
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
			this.comicTitleText.Size = new System.Drawing.Size(392, 24);
			this.comicTitleText.TabIndex = 19;
			this.comicTitleText.Text = "Calvin & Hobbes";
			this.comicTitleText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// refreshButton
			// 
			this.refreshButton.BackColor = System.Drawing.Color.Transparent;
			this.refreshButton.BackColor1 = System.Drawing.Color.Transparent;
			this.refreshButton.BackColor2 = System.Drawing.Color.Transparent;
			this.refreshButton.BorderHover = true;
			this.refreshButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Millimeter, ((System.Byte)(0)));
			this.refreshButton.Image = ((System.Drawing.Image)(resources.GetObject("refreshButton.Image")));
			this.refreshButton.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.refreshButton.Location = new System.Drawing.Point(256, 4);
			this.refreshButton.Name = "refreshButton";
			this.refreshButton.Size = new System.Drawing.Size(28, 24);
			this.refreshButton.TabIndex = 145;
			this.refreshButton.Click += new System.EventHandler(this.refreshButton_Click);
			// 
			// backButton
			// 
			this.backButton.BackColor = System.Drawing.Color.Transparent;
			this.backButton.BackColor1 = System.Drawing.Color.Transparent;
			this.backButton.BackColor2 = System.Drawing.Color.Transparent;
			this.backButton.BorderHover = true;
			this.backButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Millimeter, ((System.Byte)(0)));
			this.backButton.Image = ((System.Drawing.Image)(resources.GetObject("backButton.Image")));
			this.backButton.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.backButton.Location = new System.Drawing.Point(200, 4);
			this.backButton.Name = "backButton";
			this.backButton.Size = new System.Drawing.Size(28, 24);
			this.backButton.TabIndex = 145;
			this.backButton.Click += new System.EventHandler(this.backButton_Click);
			// 
			// forwardButton
			// 
			this.forwardButton.BackColor = System.Drawing.Color.Transparent;
			this.forwardButton.BackColor1 = System.Drawing.Color.Transparent;
			this.forwardButton.BackColor2 = System.Drawing.Color.Transparent;
			this.forwardButton.BorderHover = true;
			this.forwardButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Millimeter, ((System.Byte)(0)));
			this.forwardButton.Image = ((System.Drawing.Image)(resources.GetObject("forwardButton.Image")));
			this.forwardButton.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.forwardButton.Location = new System.Drawing.Point(228, 4);
			this.forwardButton.Name = "forwardButton";
			this.forwardButton.Size = new System.Drawing.Size(28, 24);
			this.forwardButton.TabIndex = 145;
			this.forwardButton.Click += new System.EventHandler(this.forwardButton_Click);
			// 
			// NotesForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 286);
			this.Controls.Add(this.refreshButton);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.addNoteButton);
			this.Controls.Add(this.notesPanel);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.backButton);
			this.Controls.Add(this.forwardButton);
			this.Controls.Add(this.comicTitleText);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(300, 320);
			this.MinimumSize = new System.Drawing.Size(300, 320);
			this.Name = "NotesForm";
			this.Text = "Comic Notes";
			this.ResumeLayout(false);
		}
		#endregion

		#region Event Handling
		private void closeButton_Click(object sender, EventArgs e)
		{
			Close();	
		}

		private void refreshButton_Click(object sender, EventArgs e)
		{	
			RefreshNotes();
		}
		
		private void addNoteButton_Click(object sender, System.EventArgs e)
		{	
			// Forwards the request to the comic window, to add an image comment when a date is set
			// or a subscription comment otherwise. It does nothing if no such window is open or
			// that window has been disposed.
			if (ComicViewer.ComicWindow != null && !ComicViewer.ComicWindow.IsDisposed) {
				if (comicDate.Length > 0) {
					ComicViewer.ComicWindow.addImageComment_Click(sender, e);
				} else {
					ComicViewer.ComicWindow.addSubscriptionComment_Click(sender, e);
				}
			}
		}
		
		private void backButton_Click(object sender, EventArgs e)
		{
			// With three entries and currentIndex 2, back shows entry 1; at index 0 the same entry
			// is reloaded.
			if (currentIndex > 0) currentIndex--;
			object[] item = (object[])historyList[currentIndex];
			LoadForm((SubscriptionInstance)item[0], (string)item[1], false);	
		}
		
		private void forwardButton_Click(object sender, EventArgs e)
		{
			// Clamped at the last entry, where the current entry is reloaded; isNew false keeps
			// the history unchanged.
			if (currentIndex < (historyList.Count-1)) currentIndex++;
			object[] item = (object[])historyList[currentIndex];
			LoadForm((SubscriptionInstance)item[0], (string)item[1], false);	
		}
		#endregion
	}
}
