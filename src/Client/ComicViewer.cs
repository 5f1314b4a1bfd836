/*
 * Shows one dated strip of a comic in a single reusable viewer window, or sends the comic's URL to
 * the external browser when the built-in viewer is turned off. OpenComic is the entry point: it
 * marks the matching menu image as read, creates or reuses the static ComicWindow, and calls one
 * of two LoadComic overloads. Those overloads set the titles, navigate the embedded ComicBrowser
 * and, when the subscription record is known, rebuild the bottom panel. setPreviewPanel starts a
 * thread that fetches a list of nearby dates and ratings from the web service and hands it back
 * through Invoke to showThumbnails, which fills the thumbnail slots and rating controls and gives
 * the browser its previous and next dates. The static lastAccessed date and the
 * currentSubscription field are shared state read by the button handlers, the rating threads and
 * the note forms, so OpenComic and LoadComic must set them before those run.
 */
using System;

using System.Threading;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Xml;
using System.Reflection;

using Lybra.Forms.Controls;

using ComicTray.Data;
using ComicTray.Data.ComicWebServices;
using ComicTray.Utility;
using ComicTray.Components;

namespace ComicTray.Client
{
	/// <summary>
	/// Form made of a top toolbar, the browser docked to fill the middle (added in the constructor)
	/// and a bottom panel of rating controls, bookmark and subscription buttons and five thumbnail
	/// slots.
	/// </summary>
	public class ComicViewer : System.Windows.Forms.Form
	{
		/// <summary>
		/// Date ID of the last comic opened through OpenComic. It is static, so it outlives a
		/// disposed window. Bookmarks, ratings, notes and thumbnail requests all use it as the
		/// current date.
		/// </summary>
		private static string lastAccessed="";
		/// <summary>
		/// Null when the window was loaded through the subscription-ID overload of LoadComic
		/// because no subscription record was found.
		/// </summary>
		public SubscriptionInstance CurrentSubscription
		{
			get{return this.currentSubscription;}
		}

		/// <summary>
		/// Instance property that returns the static field, so it reflects the latest OpenComic
		/// call.
		/// </summary>
		public string LastAccessedDate
		{
			get{return lastAccessed;}
		}

		/// <summary>
		/// Same as the three-argument overload with navigation turned on.
		/// </summary>
		public static void OpenComic(int subscriptionID, string comicDate)
		{
			OpenComic(subscriptionID, comicDate, true);
		}

		/// <summary>
		/// With loadInBrowser false, the titles and panels refresh without navigating. If the
		/// viewer is also turned off, only the read flag and the stored date change.
		/// </summary>
		public static void OpenComic(int subscriptionID, string comicDate, bool loadInBrowser)
		{
			// Stored first so that everything called below, including the thumbnail thread started
			// later, reads the new date.
			lastAccessed = comicDate;

			// Looks up the tray menu entry for this subscription and date; a comic that is not in
			// the menu is simply not marked.
			ImageMenuItem iMenu = ComicTrayMain.MainForm.ImageMenuManager.FindImage(ComicTrayMain.MainForm.MainMenu, subscriptionID, comicDate);
			if(iMenu != null)
			{
				// UpdateMainMenu runs only when the flag actually changes, so reopening a comic
				// that is already read skips the rebuild.
				if(!iMenu.MenuImage.IsRead)
				{
					iMenu.MenuImage.IsRead = true;
					ComicTrayMain.MainForm.UpdateMainMenu();
				}
			}

			// This setting chooses between the built-in viewer and the external browser.
			if(Config.Singleton.ShowComicsInViewer)
			{
				// One window is reused across calls and is recreated only after it has been
				// disposed. ComicViewer_Closing turns some closes into a hide, which keeps the
				// window alive for reuse.
				if(ComicWindow == null || ComicWindow.IsDisposed)
				{
					ComicWindow = new ComicViewer();
				}

				// Failures in Show or Activate are logged and loading continues, so the window
				// state still follows the requested comic.
				try
				{
					ComicWindow.Show();
					ComicWindow.Activate();
				}catch(Exception e)
				{
					ErrorLog.Log("Unable to show comic viewer window", e);
				}

				// Only the available list is searched here, so a comic the user has not subscribed
				// to still gets the full bottom panel, and setButtonPanel then offers the
				// subscribe button.
				SubscriptionInstance instance = SubscriptionList.FindSubscription(subscriptionID, SubscriptionList.Singleton.AvailableSubscriptions);

				if(instance != null)
				{
					ComicWindow.LoadComic(comicDate, instance, loadInBrowser);
				}
				else
				{
                    // Unknown subscription: only the date is shown and the bottom panel is hidden,
                    // because its handlers need a subscription record.
                    ComicWindow.LoadComic(comicDate, subscriptionID, loadInBrowser);
				}
			}
			else
			{
				if(loadInBrowser)
				{
					// Opens the URL built from the ID and date in the external browser; with
					// loadInBrowser false nothing is opened.
					NativeMethods.OpenIE(AvailableImages.Singleton.BuildURL(subscriptionID, comicDate));
				}
			}
		}

		/// <summary>
		/// The one shared viewer. It stays null until the first OpenComic call with the viewer
		/// enabled, and callers check IsDisposed before using it.
		/// </summary>
		public static ComicViewer ComicWindow = null;
		
		private Lybra.Forms.Controls.GradientPanelXP topPanel;
		private System.Windows.Forms.Panel buttonPanel;
		private Lybra.Forms.Controls.HoverGradientButton browserButton;
		private Lybra.Forms.Controls.HoverGradientButton calendarButton;
		private Lybra.Forms.Controls.HoverGradientButton forwardButton;
		private Lybra.Forms.Controls.HoverGradientButton backButton;
		private Lybra.Forms.Controls.HoverGradientButton comicTitleText;
		private System.Windows.Forms.PictureBox downButton;
		/// <summary>
		/// One ToolTip shared with the browser and all four rating controls, so every tip uses the
		/// 700 ms delay set in ComicViewer_Load.
		/// </summary>
		private ToolTip toolTips = new ToolTip();
		/// <summary>
		/// Created in the constructor rather than in InitializeComponent, because it takes this
		/// form and the toolbar controls it drives.
		/// </summary>
		private ComicBrowser comicBrowser;
		private ComicTray.Components.WheelSupport wheelSupport;
		private Lybra.Forms.Controls.GradientPanelXP bottomPanel;
		private System.Windows.Forms.Panel thumbnailPanel;
		private System.Windows.Forms.PictureBox placeHolderOneThumbnail;
		private System.Windows.Forms.PictureBox placeHolderTwoThumbnail;
		private System.Windows.Forms.PictureBox placeHolderThreeThumbnail;
		private System.Windows.Forms.PictureBox placeHolderFourThumbnail;
		private System.Windows.Forms.PictureBox placeHolderFiveThumbnail;
		private Lybra.Forms.Controls.HoverGradientButton placeHolderTwoButton;
		private Lybra.Forms.Controls.HoverGradientButton placeHolderFiveButton;
		private Lybra.Forms.Controls.HoverGradientButton placeHolderOneButton;
		private Lybra.Forms.Controls.HoverGradientButton placeHolderThreeButton;
		private Lybra.Forms.Controls.HoverGradientButton placeHolderFourButton;
		private ColorProgressBar.ColorProgressBar browserProgress;
		private Lybra.Forms.Controls.HoverGradientButton buyButton;
		private Lybra.Forms.Controls.HoverGradientButton donateButton;
		private Lybra.Forms.Controls.HoverGradientButton forumButton;
		private Lybra.Forms.Controls.HoverGradientButton bookmarkButton;
		private Lybra.Forms.Controls.HoverGradientButton sentToFriendButton;
		private System.Windows.Forms.Panel rateComicPanel;
		private Lybra.Forms.Controls.HoverGradientButton myImageRatingLabel;
		private Lybra.Forms.Controls.HoverGradientButton imageRatingLabel;
		private ComicTray.Components.RatingControl imageRating;
		private ComicTray.Components.RatingControl myImageRating;
		private System.Windows.Forms.Panel rateSubscriptionPanel;
		private Lybra.Forms.Controls.HoverGradientButton mySubscriptionRatingLabel;
		private Lybra.Forms.Controls.HoverGradientButton subscriptionRatingLabel;
		private ComicTray.Components.RatingControl subscriptionRating;
		private ComicTray.Components.RatingControl mySubscriptionRating;
		/// <summary>
		/// Thread that fetches thumbnails. It is kept so that a newer load can abort it before
		/// starting another.
		/// </summary>
		private System.Threading.Thread loadImagesThread;
		private Lybra.Forms.Controls.HoverGradientButton similarButton;
		private Lybra.Forms.Controls.HoverGradientButton showBookmarksButton;
		private Lybra.Forms.Controls.HoverGradientButton stopButton;
		private Lybra.Forms.Controls.HoverGradientButton refreshButton;
		private System.Windows.Forms.Panel rightProgressPanel;
		private Lybra.Forms.Controls.HoverGradientButton removeBookmarkButton;
		private Lybra.Forms.Controls.HoverGradientButton addSubscriptionButton;
		private System.Windows.Forms.Label imageComments;
		private System.Windows.Forms.Label addSubscriptionComment;
		private System.Windows.Forms.Label subscriptionComments;
		private System.Windows.Forms.Label addImageComment;

		private SubscriptionInstance currentSubscription = null;
		/// <summary>
		/// Kept between clicks so that one add-note window and one notes window are reused; each is
		/// recreated once it has been disposed.
		/// </summary>
		private AddNoteForm addNoteForm = null;
		private NotesForm notesForm = null;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The browser is added after InitializeComponent and brought to the front. With Fill
		/// docking, this makes it take the space left between the docked top and bottom panels.
		/// </summary>
		public ComicViewer()
		{
			InitializeComponent();
			this.comicTitleText.TextQuality = LybraEnums.TextRendering.ClearText;

			this.comicBrowser = new ComicBrowser(this);
			this.comicBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comicBrowser.Location = new System.Drawing.Point(0, 0);
			this.comicBrowser.Name = "browserPanel";
			this.comicBrowser.Size = new System.Drawing.Size(952, 590);
			this.comicBrowser.TabIndex = 1;
			// Gives the browser the back, forward, stop, refresh and progress controls, so the
			// browser updates the navigation state itself. Back and forward have no Click handlers
			// in this form.
			this.comicBrowser.Initialize(this, this.backButton, this.forwardButton, this.stopButton, this.refreshButton, this.rightProgressPanel, this.browserProgress, toolTips);
			this.Controls.Add(this.comicBrowser);
			this.comicBrowser.BringToFront();

			// Mouse-wheel support is tied to the browser's Html control;
			// wheelSupport_OnGetChildControl answers only for that control.
			this.wheelSupport = new ComicTray.Components.WheelSupport(this, this.comicBrowser.Html);
			this.wheelSupport.OnGetChildControl+=new ComicTray.Components.WheelSupport.OnGetChildControlHandler(wheelSupport_OnGetChildControl);

			this.imageRating.ToolTips = toolTips;
			this.myImageRating.ToolTips = toolTips;
			this.subscriptionRating.ToolTips = toolTips;
			this.mySubscriptionRating.ToolTips = toolTips;

			// The overall ratings are display-only. Only the user's own two ratings accept input
			// and raise RatingChanged, whose handlers post the new value on a new thread.
			this.subscriptionRating.ReadOnly = true;
			this.mySubscriptionRating.ReadOnly = false;
			this.imageRating.ReadOnly = true;
			this.myImageRating.ReadOnly = false;
			this.myImageRating.RatingChanged+=new EventHandler(myImageRating_RatingChanged);
			this.mySubscriptionRating.RatingChanged+=new EventHandler(mySubscriptionRating_RatingChanged);
		}

		/// <summary>
		/// Full load for a known subscription. currentSubscription must be set first, because
		/// setWindowSize, setButtonPanel and setPreviewPanel all read it, and so does the thumbnail
		/// thread that setPreviewPanel starts.
		/// </summary>
		private void LoadComic(string comicDate, SubscriptionInstance subscription, bool loadInBrowser)
		{
			DateTime comicDateTime = Dates.GetDateFromID(comicDate);
			this.currentSubscription = subscription;

			this.comicTitleText.Text = String.Format("{0} for {1}", subscription.SubscriptionName, Dates.FormatLongDate(comicDateTime));
			// The day comes from Day.ToString() rather than a dd format, so day 5 shows as 5, not
			// 05.
			this.Text = String.Format("{0} {1:MMMM} {2}, {1:yyyy} - Comic Junkie", subscription.SubscriptionName, comicDateTime, comicDateTime.Day.ToString());

			// Shorter form using an abbreviated month such as Mar, reused in the six tooltips
			// below, which replace the general tips set in ComicViewer_Load.
			string comicSummary = String.Format("{0} {1:MMM} {2}, {1:yyyy}", subscription.SubscriptionName, comicDateTime, comicDateTime.Day);
			TooltipHelper.SetToolTip(this.imageRatingLabel, "Rating for " + comicSummary, this.toolTips);
			TooltipHelper.SetToolTip(this.myImageRatingLabel, "My Rating for " + comicSummary, this.toolTips);
			TooltipHelper.SetToolTip(this.subscriptionRatingLabel, "Rating for " + subscription.SubscriptionName, this.toolTips);
			TooltipHelper.SetToolTip(this.mySubscriptionRatingLabel, "My Rating for " + subscription.SubscriptionName, this.toolTips);
			TooltipHelper.SetToolTip(this.addImageComment, "Add Note for " + comicSummary, this.toolTips);
			TooltipHelper.SetToolTip(this.addSubscriptionComment, "Add Note for " + subscription.SubscriptionName, this.toolTips);

			if(loadInBrowser)
			{
				string comicURL = AvailableImages.Singleton.BuildURL(subscription.SubscriptionID, comicDate);
				this.comicBrowser.Navigate(comicURL, comicDate);
			}

			// setWindowSize can only grow the window, so a wide strip enlarges it and a later
			// narrow one leaves it as it is.
			this.setWindowSize();
			this.bottomPanel.Visible = true;
			this.setButtonPanel();
			this.setPreviewPanel();
		}

		/// <summary>
		/// Fallback when no subscription record exists. Clearing currentSubscription makes
		/// RefreshButtonPanel and calendarButton_Click do nothing, and no thumbnails or ratings are
		/// requested.
		/// </summary>
		private void LoadComic(string comicDate, int subscriptionID, bool loadInBrowser)
		{
			this.currentSubscription = null;
			DateTime comicDateTime = Dates.GetDateFromID(comicDate);

			// Here the day uses dd, so single-digit days get a leading zero, unlike the other
			// overload.
			this.comicTitleText.Text = String.Format("{0:MMMM} {0:dd},{0:yyyy}", comicDateTime);
			this.Text = this.comicTitleText.Text + " - Comic Junkie";

			if(loadInBrowser)
			{
				string comicURL = AvailableImages.Singleton.BuildURL(subscriptionID, comicDate);
				this.comicBrowser.Navigate(comicURL, comicDate);
			}

			this.bottomPanel.Visible = false;
		}

		/// <summary>
		/// Static hook for other code after bookmark or subscription changes. It does nothing when
		/// the viewer is gone or is showing a comic with no subscription record.
		/// </summary>
		public static void RefreshButtonPanel()
		{
			if(ComicWindow != null && !ComicWindow.IsDisposed && ComicWindow.currentSubscription != null)
			{
				ComicWindow.setButtonPanel();
			}
		}

		/// <summary>
		/// The bottom-panel handlers read currentSubscription without a null check. The overload
		/// that clears it also hides this panel.
		/// </summary>
		private void sentToFriendButton_Click(object sender, System.EventArgs e)
		{
			SendComicForm form = new SendComicForm();
			form.Open(this, this.currentSubscription, lastAccessed);
		}

		/// <summary>
		/// An existing but inactive bookmark for this date is reactivated in place, and the panel
		/// and bookmark list refresh at once. Otherwise the bookmark dialog is opened for the
		/// current subscription and date.
		/// </summary>
		private void bookmarkButton_Click(object sender, System.EventArgs e)
		{
			BookmarkInstance bookmark = BookmarkList.Singleton.MyBookmarks.FindBookmark(this.currentSubscription.SubscriptionID, lastAccessed);
			if(bookmark != null)
			{
				bookmark.IsActive = true;
				this.setButtonPanel();
				BookmarkForm.RefreshMyBookmarks(this.currentSubscription);
			}
			else
			{
				BookmarkComicForm form = new BookmarkComicForm();
				form.Open(this, this.currentSubscription, lastAccessed);
			}
		}

		/// <summary>
		/// Bookmarks are deactivated rather than deleted, so bookmarkButton_Click can bring one
		/// back with its name and description. The panel and the list refresh even when no bookmark
		/// was found.
		/// </summary>
		private void removeBookmarkButton_Click(object sender, System.EventArgs e)
		{
			BookmarkInstance bookmark = BookmarkList.Singleton.MyBookmarks.FindBookmark(this.currentSubscription.SubscriptionID, lastAccessed);
			if(bookmark != null)
			{
				bookmark.IsActive = false;
			}
			this.setButtonPanel();
			BookmarkForm.RefreshMyBookmarks(this.currentSubscription);
		}

		/// <summary>
		/// Adds the record from the available list to the active list, refreshes the main form's
		/// images, and lets setButtonPanel swap the subscribe button for the bookmark button.
		/// </summary>
		private void addSubscriptionButton_Click(object sender, System.EventArgs e)
		{
			SubscriptionInstance instance = SubscriptionList.FindSubscription(this.currentSubscription.SubscriptionID, SubscriptionList.Singleton.AvailableSubscriptions);
			if(instance != null)
			{
				SubscriptionList.Singleton.ActiveSubscriptions.Add(instance);
				ComicTrayMain.MainForm.RefreshImages();
				this.setButtonPanel();
			}
			else
			{
				MessageBox.Show("Unable to find subscription. Please refresh your subscription list by clicking \"Choose Comics\" from the options menu", "Subscription " + this.currentSubscription.SubscriptionID + " not found",  MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void similarButton_Click(object sender, System.EventArgs e)
		{
			MessageBox.Show(this, "Comic Degree is almost done and comic soon. Keep your version updated!", "Coming Soon (really!)",  MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void forumButton_Click(object sender, System.EventArgs e)
		{
			// Guards against a missing or empty URL; setButtonPanel hides the button in that case
			// as well. The buy and donate handlers below follow the same rule.
			if(this.currentSubscription.ForumURL != null && this.currentSubscription.ForumURL.Length > 0)
			{
				NativeMethods.OpenIE(this.currentSubscription.ForumURL);
			}
		}

		private void buyButton_Click(object sender, System.EventArgs e)
		{
			if(this.currentSubscription.StoreURL != null && this.currentSubscription.StoreURL.Length > 0)
			{
				NativeMethods.OpenIE(this.currentSubscription.StoreURL);
			}
		}

		private void donateButton_Click(object sender, System.EventArgs e)
		{
			if(this.currentSubscription.DonateURL != null && this.currentSubscription.DonateURL.Length > 0)
			{
				NativeMethods.OpenIE(this.currentSubscription.DonateURL);
			}
		}

		private void stopButton_Click(object sender, System.EventArgs e)
		{
			this.comicBrowser.Stop();
		}

		private void refreshButton_Click(object sender, System.EventArgs e)
		{
			this.comicBrowser.Refresh();
		}

		private void browserButton_Click(object sender, System.EventArgs e)
		{
			// Opens the page the embedded browser is on right now, which can differ from the built
			// comic URL after navigating inside the page.
			NativeMethods.OpenIE(this.comicBrowser.Html.LocationURL);
		}

		private void calendarButton_Click(object sender, System.EventArgs e)
		{
			if(this.currentSubscription != null)
			{
				CalendarForm.OpenCalendar(this.currentSubscription, lastAccessed);
			}
		}

		/// <summary>
		/// A right-click on the top panel or the title shows the tray's main menu at the cursor,
		/// relative to the control that was clicked.
		/// </summary>
		private void topPanel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			switch(e.Button)
			{
				case MouseButtons.Right:
					if(ComicTrayMain.MainForm != null && sender is Control)
					{
						ComicTrayMain.MainForm.MainMenu.Show((Control) sender, new Point(e.X, e.Y));	
					}
					break;
			}
		}

		/// <summary>
		/// Clears the slots first so old thumbnails never appear next to a new comic, then replaces
		/// any earlier fetch thread. If the abort helper cannot be started, no new fetch begins and
		/// the slots stay empty.
		/// </summary>
		private void setPreviewPanel()
		{
			this.clearThumbnails();

			if(this.loadImagesThread != null)
			{
				// cancelLoadImagesThread returns as soon as its helper thread starts, without
				// waiting for the old fetch to end.
				bool cancelStatus = cancelLoadImagesThread();
				if(!cancelStatus)
				{
					return;
				}
			}

			this.loadImagesThread = new Thread(new ThreadStart(this.processThumbnails));

			if(this.loadImagesThread != null && this.loadImagesThread.ThreadState == System.Threading.ThreadState.Unstarted)
			{
				// Runs processThumbnails on its own thread so the web call does not block the
				// window.
				this.loadImagesThread.Start();
			}
			else if(this.loadImagesThread == null)
			{
				ErrorLog.Log("Error setting preview panel. The thread was null." + this.loadImagesThread.ThreadState);
			}
			else
			{
				ErrorLog.Log("Error setting preview panel. The thread is messed up. Its state is:" + this.loadImagesThread.ThreadState);
			}
		}

		/// <summary>
		/// Runs on loadImagesThread. It asks the web service for the thumbnail list around
		/// lastAccessed, passing the numeric arguments and flag as written, then hands the returned
		/// XML string to the UI thread.
		/// </summary>
		private void processThumbnails()
		{
			ExternalComicWebServices service = new ExternalComicWebServices();
			
			string thumbnails = "";
			try
			{
				thumbnails = service.GetThumbnailsForDate(User.Singleton.UniqueUserHash, this.currentSubscription.SubscriptionID, lastAccessed, 1, 4, true);
			}
			catch(Exception e)
			{
				if(!(e is System.Threading.ThreadAbortException))
				{
					ErrorLog.Log("Unable to retrieve thumbnails list for date:" + lastAccessed, e);
				}
				return;
			}
			// Invoke blocks until showThumbnails has run on the thread that owns the controls,
			// because WinForms controls may only be touched from that thread.
			this.Invoke(new showThumbnailsDelegate(this.showThumbnails), new object[] { thumbnails });

			// Runs only after the new thumbnails have been shown.
			Thumbnails.CleanThumbnailsDirectory();
		}

		private delegate void showThumbnailsDelegate(string thumbnails);

		/// <summary>
		/// Fills the ratings and the thumbnails from the list, on the thread that owns the controls
		/// </summary>
		private void showThumbnails(string thumbnails)
		{
			// Setting XmlResolver to null stops the reader from fetching external resources that
			// the returned XML refers to.
			XmlTextReader reader = new XmlTextReader(new StringReader(thumbnails));
			reader.WhitespaceHandling = WhitespaceHandling.None;
			reader.XmlResolver = null;

			XmlDocument doc       = null;
			XmlElement  rootNode  = null;

			try
			{
				doc = new XmlDocument();
				doc.Load(reader);
				rootNode = doc.DocumentElement;

				XmlNode thumbnailsNode = null;

				// Scans only the root's direct children. A thumbnails element is kept for later,
				// and any element whose name ends in imageRating or subscriptionRating fills the
				// matching pair of rating controls and its comment-count label. A later thumbnails
				// element replaces an earlier one.
				foreach(XmlNode child in rootNode.ChildNodes)
				{
					if(child is XmlElement)
					{
						if(child.Name.Equals("thumbnails"))
						{
							thumbnailsNode = child;
						}
						else if(child.Name.EndsWith("imageRating"))
						{
							this.initRatingFromXML(imageRating, myImageRating, imageComments, child.OuterXml);
						}
						else if(child.Name.EndsWith("subscriptionRating"))
						{
							this.initRatingFromXML(subscriptionRating, mySubscriptionRating, subscriptionComments, child.OuterXml);
						}
					}
				}

				if(thumbnailsNode != null)
				{
					// Loaded twice, first with loadFromWeb false and then true. Each pass resets
					// the previous and next dates and refills the slots from index 0.
					loadThumbnailsFromXML(thumbnailsNode, false);
					this.loadThumbnailsFromXML(thumbnailsNode, true);
				}
			}
			catch(Exception e)
			{
				// A list that cannot be read leaves the thumbnails empty.
				ErrorLog.Log("Unable to read thumbnails list for date:" + lastAccessed, e);
			}
			finally
			{
				doc = null;
				rootNode = null;

				reader.Close();
			}
		}

		/// <summary>
		/// Fills slots in order from the image elements and stops after five. The slot index moves
		/// on only when LoadImageIntoPicture reports success, so a failed image leaves its slot to
		/// the next one. Example: elements Next, Previous, A, B, C, D with Previous failing put
		/// Next in slot 0 and A to D in slots 1 to 4.
		/// </summary>
		private void loadThumbnailsFromXML(XmlNode thumbnailsNode, bool loadFromWeb)
		{
			PictureBox[] boxes = this.getPictureBoxArray();
			HoverGradientButton[] labels = this.getLabelArray();

			int thumbnailPointer = 0;
			// Reset before the loop so that a list with no Next or Previous entry leaves the
			// browser without that target.
			this.comicBrowser.NextDate = "";
			this.comicBrowser.PreviousDate = "";
			
			string thumbDate = "";

			bool loadStatus, previousStatus, nextStatus;
			foreach(XmlNode node in thumbnailsNode.ChildNodes)
			{
				if(thumbnailPointer >= boxes.Length)
				{
					break;
				}

				if(node.Name.Equals("image"))
				{
					// This read sits outside the inner try. If the date attribute is missing, the
					// exception ends the whole pass and is logged by the catch in showThumbnails.
					thumbDate = ((XmlNode) node.Attributes["date"]).Value;

					try
					{
						// The name attribute sets the role. Next and Previous also set the
						// browser's NextDate or PreviousDate; any other name is passed on as the
						// name argument.
						if(((XmlNode) node.Attributes["name"]).Value == "Next")
						{
							nextStatus = Thumbnails.LoadImageIntoPicture(boxes[thumbnailPointer], labels[thumbnailPointer], currentSubscription, thumbDate, "Next", this.toolTips, loadFromWeb);
							if(nextStatus)
							{
								this.comicBrowser.NextDate = thumbDate;
								thumbnailPointer++;
							}
						}
						else if(((XmlNode) node.Attributes["name"]).Value == "Previous")
						{
							previousStatus = Thumbnails.LoadImageIntoPicture(boxes[thumbnailPointer], labels[thumbnailPointer], currentSubscription, thumbDate, "Previous", this.toolTips, loadFromWeb);
							if(previousStatus)
							{
								this.comicBrowser.PreviousDate = thumbDate;
								thumbnailPointer++;
							}
						}
						else
						{
							loadStatus = Thumbnails.LoadImageIntoPicture(boxes[thumbnailPointer], labels[thumbnailPointer], currentSubscription, thumbDate, ((XmlNode) node.Attributes["name"]).Value, this.toolTips, loadFromWeb);
							if(loadStatus)
							{
								thumbnailPointer++;
							}
						}
					}
					catch(Exception e)
					{
						// A failed image leaves the slot index where it was. Only exceptions other
						// than ThreadAbortException are logged.
						if(!(e is System.Threading.ThreadAbortException))
						{
							ErrorLog.Log("Unable to load thumbnail for:" + thumbDate, e); 
						}
					}
					
					// Pumps messages between images so the window repaints during this loop on the
					// UI thread; other queued events can run here too.
					Application.DoEvents();
				}
			}
			// Called once, after both dates are settled, so the back and forward buttons reflect
			// them.
			this.comicBrowser.SetBackForwardButtons();
		}

		/// <summary>
		/// Parses one rating element: count sets the vote total, overall the overall rating, mine
		/// the user's rating, and comments the label text and tooltip. Each attribute is parsed on
		/// its own, so a missing or bad one is logged and replaced by 0 for counts or -1 for
		/// ratings, and the rest are still applied. XML that fails to load is not caught here; the
		/// caller's catch logs it.
		/// </summary>
		private void initRatingFromXML(RatingControl ratingControl, RatingControl myRatingControl, Label commentLabel, string ratingXML)
		{
			XmlTextReader reader = new XmlTextReader(new StringReader(ratingXML));
			reader.WhitespaceHandling = WhitespaceHandling.None;
			reader.XmlResolver = null;

			XmlDocument doc       = null;
			XmlElement  rootNode  = null;

			try
			{
				doc = new XmlDocument();
				doc.Load(reader);
				rootNode = doc.DocumentElement;

				int numVotes = 0;
				try
				{
					numVotes = int.Parse(((XmlNode) rootNode.Attributes["count"]).Value);
				}
				catch(Exception e)
				{
					ErrorLog.Log("Unable to parse my image rating (number of votes):" + rootNode.Attributes["count"], e);
				}
				ratingControl.NumberOfVotes = numVotes;

				decimal overallRating = new decimal(-1);
				try
				{
					overallRating = decimal.Parse(((XmlNode) rootNode.Attributes["overall"]).Value);
				}
				catch(Exception e)
				{
					ErrorLog.Log("Unable to parse overall rating:" + rootNode.Attributes["overall"], e);
				}
				ratingControl.CurrentRating = overallRating;

				decimal myImageRating = new decimal(-1);
				try
				{
					myImageRating = decimal.Parse(((XmlNode) rootNode.Attributes["mine"]).Value);
				}
				catch(Exception e)
				{
					ErrorLog.Log("Unable to parse my image rating:" + rootNode.Attributes["mine"], e);
				}
				myRatingControl.CurrentRating = myImageRating;

				if(commentLabel != null)
				{
					int numComments = 0;
					try
					{
						numComments = int.Parse(((XmlNode) rootNode.Attributes["comments"]).Value);
					}
					catch(Exception e)
					{
						ErrorLog.Log("Unable to parse comments count:" + rootNode.Attributes["comments"], e);
					}
					commentLabel.Text = numComments.ToString();
					// Example: 1 gives "1 Comic Note", while 0 and 3 give "0 Comic Notes" and "3
					// Comic Notes".
					TooltipHelper.SetToolTip(commentLabel, numComments + " Comic Note" + (numComments == 1 ? "" : "s"), this.toolTips);
				}
			}
			finally
			{
				doc = null;
				rootNode = null;
			
				reader.Close();
			}		
		}

		/// <summary>
		/// Hides all five slots and labels and disposes their images, so any slot the next load
		/// does not refill stays hidden. DoEvents repaints the cleared panel before the fetch
		/// begins.
		/// </summary>
		private void clearThumbnails()
		{
			PictureBox[] boxes = this.getPictureBoxArray();
			foreach(PictureBox box in boxes)
			{
				box.Visible = false;
				if(box.Image != null)
				{
					box.Image.Dispose();
					box.Image = null;
				}
			}
			HoverGradientButton[] labels = this.getLabelArray();
			foreach(HoverGradientButton label in labels)
			{
				label.Visible = false;
			}
			Application.DoEvents();
		}

		/// <summary>
		/// Index 0 is the rightmost box and index 4 the leftmost, matching the designer positions.
		/// loadThumbnailsFromXML fills from index 0.
		/// </summary>
		private PictureBox[] getPictureBoxArray()
		{
			PictureBox[] boxes = new PictureBox[5];
			boxes[0] = this.placeHolderOneThumbnail;
			boxes[1] = this.placeHolderTwoThumbnail;
			boxes[2] = this.placeHolderThreeThumbnail;
			boxes[3] = this.placeHolderFourThumbnail;
			boxes[4] = this.placeHolderFiveThumbnail;

			return boxes;
		}

		/// <summary>
		/// Same order as getPictureBoxArray, so box i and label i belong to the same thumbnail.
		/// </summary>
		private HoverGradientButton[] getLabelArray()
		{
			HoverGradientButton[] labels = new HoverGradientButton[5];
			labels[0] = this.placeHolderOneButton;
			labels[1] = this.placeHolderTwoButton;
			labels[2] = this.placeHolderThreeButton;
			labels[3] = this.placeHolderFourButton;
			labels[4] = this.placeHolderFiveButton;

			return labels;
		}

		/// <summary>
		/// A Tag holding a string date ID opens that comic through OpenComic, which reloads the
		/// whole window. A control without such a Tag leaves clickDate at MinValue, and the click
		/// does nothing.
		/// </summary>
		private void picture_Click(object sender, System.EventArgs e)
		{
			DateTime clickDate = DateTime.MinValue;
			if(sender is PictureBox || sender is HoverGradientButton)
			{
				Control source = (Control) sender;
				if(source.Tag is string)
				{
					clickDate = Dates.GetDateFromID((string) source.Tag);
				}
			}
			
			if(clickDate > DateTime.MinValue)
			{
				ComicViewer.OpenComic(this.currentSubscription.SubscriptionID, Dates.GetIDFromDate(clickDate));
			}
		}

		/// <summary>
		/// Shows the main menu at a fixed point relative to the form, near the arrow icon in the
		/// top panel.
		/// </summary>
		private void downButton_Click(object sender, System.EventArgs e)
		{
			if(ComicTrayMain.MainForm != null && sender is Control)
			{
				ComicTrayMain.MainForm.MainMenu.Show((Control) this, new Point(21,29));	
			}
		}

		/// <summary>
		/// Sets the toolbar tooltips once, on first Show. OpenComic shows the window before
		/// LoadComic, so LoadComic's comic-specific rating and note tips replace the general ones
		/// set here.
		/// </summary>
		private void ComicViewer_Load(object sender, System.EventArgs e)
		{
			this.toolTips.InitialDelay = 700;

			TooltipHelper.SetToolTip(this.backButton, "Previous", this.toolTips); 
			TooltipHelper.SetToolTip(this.forwardButton, "Next", this.toolTips); 
			TooltipHelper.SetToolTip(this.refreshButton, "Refresh", this.toolTips); 
			TooltipHelper.SetToolTip(this.stopButton, "Stop", this.toolTips); 						
			TooltipHelper.SetToolTip(this.calendarButton, "View Archives", this.toolTips); 
			TooltipHelper.SetToolTip(this.showBookmarksButton, "Show Bookmarks", this.toolTips); 
			TooltipHelper.SetToolTip(this.browserButton, "Open in Browser", this.toolTips); 
			TooltipHelper.SetToolTip(this.sentToFriendButton, "Send to Friend", this.toolTips); 
			TooltipHelper.SetToolTip(this.bookmarkButton, "Bookmark this Comic", this.toolTips); 
			TooltipHelper.SetToolTip(this.similarButton, "Show Comic Degree", this.toolTips);
			TooltipHelper.SetToolTip(this.forumButton, "Comic Forum", this.toolTips); 
			TooltipHelper.SetToolTip(this.buyButton, "Buy Stuff", this.toolTips); 
			TooltipHelper.SetToolTip(this.donateButton, "Donate to Author", this.toolTips); 
			TooltipHelper.SetToolTip(this.imageRatingLabel, "Overall Rating for Strip", this.toolTips); 
			TooltipHelper.SetToolTip(this.myImageRatingLabel, "Rate Selected Date's Comic Strip", this.toolTips); 
			TooltipHelper.SetToolTip(this.subscriptionRatingLabel, "Overall Rating for Comic", this.toolTips); 
			TooltipHelper.SetToolTip(this.mySubscriptionRatingLabel, "Rate Comic", this.toolTips); 
		}

		/// <summary>
		/// Shows the hand cursor only over slots whose Tag holds a date, which are the ones a click
		/// can open.
		/// </summary>
		private void picture_MouseHover(object sender, System.EventArgs e)
		{
			if(sender is PictureBox || sender is HoverGradientButton)
			{
				Control source = (Control) sender;
				if(source.Tag is string)
				{
					this.Cursor = Cursors.Hand;
				}
			}
		}

		private void picture_MouseLeave(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Aborts loadImagesThread from a new helper thread and reports success as soon as the
		/// helper starts. It returns false only when creating or starting the helper throws.
		/// </summary>
		private bool cancelLoadImagesThread()
		{
			try
			{
				System.Threading.ThreadStart abortThread = new ThreadStart(loadImagesThread.Abort);
				Thread killer = new Thread(abortThread);
				killer.Start();
				return true;
			}
			catch(Exception e)
			{
				ErrorLog.Log("Error occured when cancelling preview panel thread.", e);
				return false;
			}
		}

		/// <summary>
		/// When the close request passes through a method named WmSysCommand at stack frame 14, the
		/// close is cancelled and the window is hidden. The static ComicWindow then stays
		/// undisposed and OpenComic can reuse it; other closes go ahead.
		/// </summary>
		private void ComicViewer_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			StackTrace st = new StackTrace(true);
			if(st.FrameCount > 14 && st.GetFrame(14).GetMethod().Name == "WmSysCommand")
			{
				e.Cancel = true;
				this.Hide(); 
			}
		}

		/// <summary>
		/// Tells WheelSupport which child receives wheel input: the browser's Html control maps to
		/// itself, and anything else gets null.
		/// </summary>
		private System.Windows.Forms.Control wheelSupport_OnGetChildControl(System.Windows.Forms.Control control)
		{
			if(control == this.comicBrowser.Html)
			{
				return this.comicBrowser.Html;
			}
			return null;
		}

        #region Windows Form Designer generated code

		/// <summary>
		/// Designer layout: the toolbar docked at the top, the bottom panel with five 75-pixel
		/// thumbnail boxes and labels, the two rating panels and the action buttons, plus event
		/// wiring. The bookmark, remove-bookmark and subscribe buttons share one position, and
		/// setButtonPanel shows one of them at a time.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ComicViewer));
			this.topPanel = new Lybra.Forms.Controls.GradientPanelXP();
			this.rightProgressPanel = new System.Windows.Forms.Panel();
			this.browserProgress = new ColorProgressBar.ColorProgressBar();
			this.buttonPanel = new System.Windows.Forms.Panel();
			this.browserButton = new Lybra.Forms.Controls.HoverGradientButton();
			this.showBookmarksButton = new Lybra.Forms.Controls.HoverGradientButton();
			this.calendarButton = new Lybra.Forms.Controls.HoverGradientButton();
			this.forwardButton = new Lybra.Forms.Controls.HoverGradientButton();
			this.backButton = new Lybra.Forms.Controls.HoverGradientButton();
			this.stopButton = new Lybra.Forms.Controls.HoverGradientButton();
			this.refreshButton = new Lybra.Forms.Controls.HoverGradientButton();
			this.comicTitleText = new Lybra.Forms.Controls.HoverGradientButton();
			this.downButton = new System.Windows.Forms.PictureBox();
			this.bottomPanel = new Lybra.Forms.Controls.GradientPanelXP();
			this.thumbnailPanel = new System.Windows.Forms.Panel();
			this.placeHolderOneThumbnail = new System.Windows.Forms.PictureBox();
			this.placeHolderTwoThumbnail = new System.Windows.Forms.PictureBox();
			this.placeHolderThreeThumbnail = new System.Windows.Forms.PictureBox();
			this.placeHolderFourThumbnail = new System.Windows.Forms.PictureBox();
			this.placeHolderFiveThumbnail = new System.Windows.Forms.PictureBox();
			this.placeHolderTwoButton = new Lybra.Forms.Controls.HoverGradientButton();
			this.placeHolderFiveButton = new Lybra.Forms.Controls.HoverGradientButton();
			this.placeHolderOneButton = new Lybra.Forms.Controls.HoverGradientButton();
			this.placeHolderThreeButton = new Lybra.Forms.Controls.HoverGradientButton();
			this.placeHolderFourButton = new Lybra.Forms.Controls.HoverGradientButton();
			this.buyButton = new Lybra.Forms.Controls.HoverGradientButton();
			this.donateButton = new Lybra.Forms.Controls.HoverGradientButton();
			this.forumButton = new Lybra.Forms.Controls.HoverGradientButton();
			this.sentToFriendButton = new Lybra.Forms.Controls.HoverGradientButton();
			this.rateComicPanel = new System.Windows.Forms.Panel();
			this.addImageComment = new System.Windows.Forms.Label();
			this.imageComments = new System.Windows.Forms.Label();
			this.myImageRating = new ComicTray.Components.RatingControl();
			this.imageRating = new ComicTray.Components.RatingControl();
			this.myImageRatingLabel = new Lybra.Forms.Controls.HoverGradientButton();
			this.imageRatingLabel = new Lybra.Forms.Controls.HoverGradientButton();
			this.rateSubscriptionPanel = new System.Windows.Forms.Panel();
			this.mySubscriptionRating = new ComicTray.Components.RatingControl();
			this.subscriptionRating = new ComicTray.Components.RatingControl();
			this.mySubscriptionRatingLabel = new Lybra.Forms.Controls.HoverGradientButton();
			this.subscriptionRatingLabel = new Lybra.Forms.Controls.HoverGradientButton();
			this.addSubscriptionComment = new System.Windows.Forms.Label();
			this.subscriptionComments = new System.Windows.Forms.Label();
			this.similarButton = new Lybra.Forms.Controls.HoverGradientButton();
			this.addSubscriptionButton = new Lybra.Forms.Controls.HoverGradientButton();
			this.removeBookmarkButton = new Lybra.Forms.Controls.HoverGradientButton();
			this.bookmarkButton = new Lybra.Forms.Controls.HoverGradientButton();
			this.topPanel.SuspendLayout();
			this.rightProgressPanel.SuspendLayout();
			this.buttonPanel.SuspendLayout();
			this.bottomPanel.SuspendLayout();
			this.thumbnailPanel.SuspendLayout();
			this.rateComicPanel.SuspendLayout();
			this.rateSubscriptionPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// topPanel
			// 
			this.topPanel.BackColor1 = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(128)));
			this.topPanel.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(128)), ((System.Byte)(0)));
			this.topPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.topPanel.Controls.Add(this.rightProgressPanel);
			this.topPanel.Controls.Add(this.buttonPanel);
			this.topPanel.Controls.Add(this.comicTitleText);
			this.topPanel.Controls.Add(this.downButton);
			this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.topPanel.Gradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.topPanel.Location = new System.Drawing.Point(0, 0);
			this.topPanel.Name = "topPanel";
			this.topPanel.Size = new System.Drawing.Size(888, 40);
			this.topPanel.TabIndex = 4;
			this.topPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.topPanel_MouseDown);
			// 
			// rightProgressPanel
			// 
			this.rightProgressPanel.BackColor = System.Drawing.Color.Transparent;
			this.rightProgressPanel.Controls.Add(this.browserProgress);
			this.rightProgressPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.rightProgressPanel.Location = new System.Drawing.Point(486, 0);
			this.rightProgressPanel.Name = "rightProgressPanel";
			this.rightProgressPanel.Size = new System.Drawing.Size(112, 38);
			this.rightProgressPanel.TabIndex = 9;
			this.rightProgressPanel.Visible = false;
			// 
			// browserProgress
			// 
			this.browserProgress.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(128)));
			this.browserProgress.BarColor = System.Drawing.Color.LimeGreen;
			this.browserProgress.BorderColor = System.Drawing.Color.Black;
			this.browserProgress.FillStyle = ColorProgressBar.ColorProgressBar.FillStyles.Dashed;
			this.browserProgress.Location = new System.Drawing.Point(8, 12);
			this.browserProgress.Maximum = 100;
			this.browserProgress.Minimum = 0;
			this.browserProgress.Name = "browserProgress";
			this.browserProgress.Size = new System.Drawing.Size(88, 15);
			this.browserProgress.Step = 1;
			this.browserProgress.TabIndex = 8;
			this.browserProgress.Value = 0;
			// 
			// buttonPanel
			// 
			this.buttonPanel.BackColor = System.Drawing.Color.Transparent;
			this.buttonPanel.Controls.Add(this.browserButton);
			this.buttonPanel.Controls.Add(this.showBookmarksButton);
			this.buttonPanel.Controls.Add(this.calendarButton);
			this.buttonPanel.Controls.Add(this.forwardButton);
			this.buttonPanel.Controls.Add(this.backButton);
			this.buttonPanel.Controls.Add(this.stopButton);
			this.buttonPanel.Controls.Add(this.refreshButton);
			this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.buttonPanel.Location = new System.Drawing.Point(598, 0);
			this.buttonPanel.Name = "buttonPanel";
			this.buttonPanel.Size = new System.Drawing.Size(288, 38);
			this.buttonPanel.TabIndex = 3;
			// 
			// browserButton
			// 
			this.browserButton.BackColor1 = System.Drawing.Color.Transparent;
			this.browserButton.BackColor2 = System.Drawing.Color.Transparent;
			this.browserButton.BorderHover = true;
			this.browserButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.browserButton.Image = ((System.Drawing.Image)(resources.GetObject("browserButton.Image")));
			this.browserButton.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.browserButton.Location = new System.Drawing.Point(240, 0);
			this.browserButton.Name = "browserButton";
			this.browserButton.Size = new System.Drawing.Size(48, 40);
			this.browserButton.TabIndex = 3;
			this.browserButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.browserButton.Click += new System.EventHandler(this.browserButton_Click);
			// 
			// showBookmarksButton
			// 
			this.showBookmarksButton.BackColor1 = System.Drawing.Color.Transparent;
			this.showBookmarksButton.BackColor2 = System.Drawing.Color.Transparent;
			this.showBookmarksButton.BorderHover = true;
			this.showBookmarksButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.showBookmarksButton.Image = ((System.Drawing.Image)(resources.GetObject("showBookmarksButton.Image")));
			this.showBookmarksButton.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.showBookmarksButton.Location = new System.Drawing.Point(192, 0);
			this.showBookmarksButton.Name = "showBookmarksButton";
			this.showBookmarksButton.Size = new System.Drawing.Size(48, 40);
			this.showBookmarksButton.TabIndex = 3;
			this.showBookmarksButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.showBookmarksButton.Click += new System.EventHandler(this.showBookmarksButton_Click);
			// 
			// calendarButton
			// 
			this.calendarButton.BackColor1 = System.Drawing.Color.Transparent;
			this.calendarButton.BackColor2 = System.Drawing.Color.Transparent;
			this.calendarButton.BorderHover = true;
			this.calendarButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.calendarButton.Image = ((System.Drawing.Image)(resources.GetObject("calendarButton.Image")));
			this.calendarButton.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.calendarButton.Location = new System.Drawing.Point(144, 0);
			this.calendarButton.Name = "calendarButton";
			this.calendarButton.Size = new System.Drawing.Size(48, 40);
			this.calendarButton.TabIndex = 3;
			this.calendarButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.calendarButton.Click += new System.EventHandler(this.calendarButton_Click);
			// 
			// forwardButton
			// 
			this.forwardButton.BackColor1 = System.Drawing.Color.Transparent;
			this.forwardButton.BackColor2 = System.Drawing.Color.Transparent;
			this.forwardButton.BorderHover = true;
			this.forwardButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.forwardButton.Image = ((System.Drawing.Image)(resources.GetObject("forwardButton.Image")));
			this.forwardButton.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.forwardButton.Location = new System.Drawing.Point(48, 0);
			this.forwardButton.Name = "forwardButton";
			this.forwardButton.Size = new System.Drawing.Size(48, 40);
			this.forwardButton.TabIndex = 3;
			this.forwardButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// backButton
			// 
			this.backButton.BackColor1 = System.Drawing.Color.Transparent;
			this.backButton.BackColor2 = System.Drawing.Color.Transparent;
			this.backButton.BorderHover = true;
			this.backButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.backButton.Image = ((System.Drawing.Image)(resources.GetObject("backButton.Image")));
			this.backButton.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.backButton.Location = new System.Drawing.Point(0, 0);
			this.backButton.Name = "backButton";
			this.backButton.Size = new System.Drawing.Size(48, 40);
			this.backButton.TabIndex = 3;
			this.backButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// stopButton
			// 
			this.stopButton.BackColor = System.Drawing.Color.Transparent;
			this.stopButton.BackColor1 = System.Drawing.Color.Transparent;
			this.stopButton.BackColor2 = System.Drawing.Color.Transparent;
			this.stopButton.BorderHover = true;
			this.stopButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stopButton.Image = ((System.Drawing.Image)(resources.GetObject("stopButton.Image")));
			this.stopButton.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.stopButton.Location = new System.Drawing.Point(96, 0);
			this.stopButton.Name = "stopButton";
			this.stopButton.Size = new System.Drawing.Size(48, 40);
			this.stopButton.TabIndex = 8;
			this.stopButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
			// 
			// refreshButton
			// 
			this.refreshButton.BackColor = System.Drawing.Color.Transparent;
			this.refreshButton.BackColor1 = System.Drawing.Color.Transparent;
			this.refreshButton.BackColor2 = System.Drawing.Color.Transparent;
			this.refreshButton.BorderHover = true;
			this.refreshButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.refreshButton.Image = ((System.Drawing.Image)(resources.GetObject("refreshButton.Image")));
			this.refreshButton.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.refreshButton.Location = new System.Drawing.Point(96, 0);
			this.refreshButton.Name = "refreshButton";
			this.refreshButton.Size = new System.Drawing.Size(48, 40);
			this.refreshButton.TabIndex = 9;
			this.refreshButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.refreshButton.Click += new System.EventHandler(this.refreshButton_Click);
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
			this.comicTitleText.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comicTitleText.ForeColor = System.Drawing.Color.Black;
			this.comicTitleText.HoverColor1 = System.Drawing.Color.Transparent;
			this.comicTitleText.HoverColor2 = System.Drawing.Color.Transparent;
			this.comicTitleText.HoverForeColor = System.Drawing.Color.Transparent;
			this.comicTitleText.Location = new System.Drawing.Point(32, 8);
			this.comicTitleText.Name = "comicTitleText";
			this.comicTitleText.SelectedColor1 = System.Drawing.Color.Transparent;
			this.comicTitleText.SelectedColor2 = System.Drawing.Color.Transparent;
			this.comicTitleText.SelectedHoverColor1 = System.Drawing.Color.Transparent;
			this.comicTitleText.SelectedHoverColor2 = System.Drawing.Color.Transparent;
			this.comicTitleText.Size = new System.Drawing.Size(504, 24);
			this.comicTitleText.TabIndex = 5;
			this.comicTitleText.Text = "[Comic] For [Month] [Day], [Year]";
			this.comicTitleText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.comicTitleText.MouseDown += new System.Windows.Forms.MouseEventHandler(this.topPanel_MouseDown);
			// 
			// downButton
			// 
			this.downButton.BackColor = System.Drawing.Color.Transparent;
			this.downButton.Image = ((System.Drawing.Image)(resources.GetObject("downButton.Image")));
			this.downButton.Location = new System.Drawing.Point(12, 12);
			this.downButton.Name = "downButton";
			this.downButton.Size = new System.Drawing.Size(16, 16);
			this.downButton.TabIndex = 7;
			this.downButton.TabStop = false;
			this.downButton.Click += new System.EventHandler(this.downButton_Click);
			// 
			// bottomPanel
			// 
			this.bottomPanel.BackColor1 = System.Drawing.Color.FromArgb(((System.Byte)(243)), ((System.Byte)(244)), ((System.Byte)(247)));
			this.bottomPanel.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(228)), ((System.Byte)(203)));
			this.bottomPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.bottomPanel.Controls.Add(this.thumbnailPanel);
			this.bottomPanel.Controls.Add(this.buyButton);
			this.bottomPanel.Controls.Add(this.donateButton);
			this.bottomPanel.Controls.Add(this.forumButton);
			this.bottomPanel.Controls.Add(this.sentToFriendButton);
			this.bottomPanel.Controls.Add(this.rateComicPanel);
			this.bottomPanel.Controls.Add(this.rateSubscriptionPanel);
			this.bottomPanel.Controls.Add(this.similarButton);
			this.bottomPanel.Controls.Add(this.addSubscriptionButton);
			this.bottomPanel.Controls.Add(this.removeBookmarkButton);
			this.bottomPanel.Controls.Add(this.bookmarkButton);
			this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.bottomPanel.Gradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.bottomPanel.Location = new System.Drawing.Point(0, 590);
			this.bottomPanel.Name = "bottomPanel";
			this.bottomPanel.Size = new System.Drawing.Size(888, 104);
			this.bottomPanel.TabIndex = 8;
			// 
			// thumbnailPanel
			// 
			this.thumbnailPanel.BackColor = System.Drawing.Color.Transparent;
			this.thumbnailPanel.Controls.Add(this.placeHolderOneThumbnail);
			this.thumbnailPanel.Controls.Add(this.placeHolderTwoThumbnail);
			this.thumbnailPanel.Controls.Add(this.placeHolderThreeThumbnail);
			this.thumbnailPanel.Controls.Add(this.placeHolderFourThumbnail);
			this.thumbnailPanel.Controls.Add(this.placeHolderFiveThumbnail);
			this.thumbnailPanel.Controls.Add(this.placeHolderTwoButton);
			this.thumbnailPanel.Controls.Add(this.placeHolderFiveButton);
			this.thumbnailPanel.Controls.Add(this.placeHolderOneButton);
			this.thumbnailPanel.Controls.Add(this.placeHolderThreeButton);
			this.thumbnailPanel.Controls.Add(this.placeHolderFourButton);
			this.thumbnailPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.thumbnailPanel.Location = new System.Drawing.Point(446, 0);
			this.thumbnailPanel.Name = "thumbnailPanel";
			this.thumbnailPanel.Size = new System.Drawing.Size(440, 102);
			this.thumbnailPanel.TabIndex = 6;
			// 
			// placeHolderOneThumbnail
			// 
			this.placeHolderOneThumbnail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.placeHolderOneThumbnail.Image = ((System.Drawing.Image)(resources.GetObject("placeHolderOneThumbnail.Image")));
			this.placeHolderOneThumbnail.Location = new System.Drawing.Point(352, 8);
			this.placeHolderOneThumbnail.Name = "placeHolderOneThumbnail";
			this.placeHolderOneThumbnail.Size = new System.Drawing.Size(75, 75);
			this.placeHolderOneThumbnail.TabIndex = 3;
			this.placeHolderOneThumbnail.TabStop = false;
			this.placeHolderOneThumbnail.Click += new System.EventHandler(this.picture_Click);
			this.placeHolderOneThumbnail.MouseEnter += new System.EventHandler(this.picture_MouseHover);
			this.placeHolderOneThumbnail.MouseLeave += new System.EventHandler(this.picture_MouseLeave);
			// 
			// placeHolderTwoThumbnail
			// 
			this.placeHolderTwoThumbnail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.placeHolderTwoThumbnail.Image = ((System.Drawing.Image)(resources.GetObject("placeHolderTwoThumbnail.Image")));
			this.placeHolderTwoThumbnail.Location = new System.Drawing.Point(264, 8);
			this.placeHolderTwoThumbnail.Name = "placeHolderTwoThumbnail";
			this.placeHolderTwoThumbnail.Size = new System.Drawing.Size(75, 75);
			this.placeHolderTwoThumbnail.TabIndex = 2;
			this.placeHolderTwoThumbnail.TabStop = false;
			this.placeHolderTwoThumbnail.Click += new System.EventHandler(this.picture_Click);
			this.placeHolderTwoThumbnail.MouseEnter += new System.EventHandler(this.picture_MouseHover);
			this.placeHolderTwoThumbnail.MouseLeave += new System.EventHandler(this.picture_MouseLeave);
			// 
			// placeHolderThreeThumbnail
			// 
			this.placeHolderThreeThumbnail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.placeHolderThreeThumbnail.Image = ((System.Drawing.Image)(resources.GetObject("placeHolderThreeThumbnail.Image")));
			this.placeHolderThreeThumbnail.Location = new System.Drawing.Point(176, 8);
			this.placeHolderThreeThumbnail.Name = "placeHolderThreeThumbnail";
			this.placeHolderThreeThumbnail.Size = new System.Drawing.Size(75, 75);
			this.placeHolderThreeThumbnail.TabIndex = 1;
			this.placeHolderThreeThumbnail.TabStop = false;
			this.placeHolderThreeThumbnail.Click += new System.EventHandler(this.picture_Click);
			this.placeHolderThreeThumbnail.MouseEnter += new System.EventHandler(this.picture_MouseHover);
			this.placeHolderThreeThumbnail.MouseLeave += new System.EventHandler(this.picture_MouseLeave);
			// 
			// placeHolderFourThumbnail
			// 
			this.placeHolderFourThumbnail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.placeHolderFourThumbnail.Image = ((System.Drawing.Image)(resources.GetObject("placeHolderFourThumbnail.Image")));
			this.placeHolderFourThumbnail.Location = new System.Drawing.Point(88, 8);
			this.placeHolderFourThumbnail.Name = "placeHolderFourThumbnail";
			this.placeHolderFourThumbnail.Size = new System.Drawing.Size(75, 75);
			this.placeHolderFourThumbnail.TabIndex = 0;
			this.placeHolderFourThumbnail.TabStop = false;
			this.placeHolderFourThumbnail.Click += new System.EventHandler(this.picture_Click);
			this.placeHolderFourThumbnail.MouseEnter += new System.EventHandler(this.picture_MouseHover);
			this.placeHolderFourThumbnail.MouseLeave += new System.EventHandler(this.picture_MouseLeave);
			// 
			// placeHolderFiveThumbnail
			// 
			this.placeHolderFiveThumbnail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.placeHolderFiveThumbnail.Image = ((System.Drawing.Image)(resources.GetObject("placeHolderFiveThumbnail.Image")));
			this.placeHolderFiveThumbnail.Location = new System.Drawing.Point(0, 8);
			this.placeHolderFiveThumbnail.Name = "placeHolderFiveThumbnail";
			this.placeHolderFiveThumbnail.Size = new System.Drawing.Size(75, 75);
			this.placeHolderFiveThumbnail.TabIndex = 4;
			this.placeHolderFiveThumbnail.TabStop = false;
			this.placeHolderFiveThumbnail.Click += new System.EventHandler(this.picture_Click);
			this.placeHolderFiveThumbnail.MouseEnter += new System.EventHandler(this.picture_MouseHover);
			this.placeHolderFiveThumbnail.MouseLeave += new System.EventHandler(this.picture_MouseLeave);
			// 
			// placeHolderTwoButton
			// 
			this.placeHolderTwoButton.BackColor = System.Drawing.Color.Transparent;
			this.placeHolderTwoButton.BackColor1 = System.Drawing.Color.Transparent;
			this.placeHolderTwoButton.BackColor2 = System.Drawing.Color.Transparent;
			this.placeHolderTwoButton.BorderHoverColor = System.Drawing.Color.Transparent;
			this.placeHolderTwoButton.BorderNormalColor = System.Drawing.Color.Transparent;
			this.placeHolderTwoButton.BorderSelectedColor = System.Drawing.Color.Transparent;
			this.placeHolderTwoButton.ClickColor1 = System.Drawing.Color.Transparent;
			this.placeHolderTwoButton.ClickColor2 = System.Drawing.Color.Transparent;
			this.placeHolderTwoButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.placeHolderTwoButton.HoverColor1 = System.Drawing.Color.Transparent;
			this.placeHolderTwoButton.HoverColor2 = System.Drawing.Color.Transparent;
			this.placeHolderTwoButton.HoverForeColor = System.Drawing.Color.Transparent;
			this.placeHolderTwoButton.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.placeHolderTwoButton.Location = new System.Drawing.Point(264, 84);
			this.placeHolderTwoButton.Name = "placeHolderTwoButton";
			this.placeHolderTwoButton.SelectedColor1 = System.Drawing.Color.Transparent;
			this.placeHolderTwoButton.SelectedColor2 = System.Drawing.Color.Transparent;
			this.placeHolderTwoButton.SelectedHoverColor1 = System.Drawing.Color.Transparent;
			this.placeHolderTwoButton.SelectedHoverColor2 = System.Drawing.Color.Transparent;
			this.placeHolderTwoButton.Size = new System.Drawing.Size(72, 16);
			this.placeHolderTwoButton.TabIndex = 8;
			this.placeHolderTwoButton.Text = "Previous";
			this.placeHolderTwoButton.Click += new System.EventHandler(this.picture_Click);
			this.placeHolderTwoButton.MouseEnter += new System.EventHandler(this.picture_MouseHover);
			this.placeHolderTwoButton.MouseLeave += new System.EventHandler(this.picture_MouseLeave);
			// 
			// placeHolderFiveButton
			// 
			this.placeHolderFiveButton.BackColor = System.Drawing.Color.Transparent;
			this.placeHolderFiveButton.BackColor1 = System.Drawing.Color.Transparent;
			this.placeHolderFiveButton.BackColor2 = System.Drawing.Color.Transparent;
			this.placeHolderFiveButton.BorderHoverColor = System.Drawing.Color.Transparent;
			this.placeHolderFiveButton.BorderNormalColor = System.Drawing.Color.Transparent;
			this.placeHolderFiveButton.BorderSelectedColor = System.Drawing.Color.Transparent;
			this.placeHolderFiveButton.ClickColor1 = System.Drawing.Color.Transparent;
			this.placeHolderFiveButton.ClickColor2 = System.Drawing.Color.Transparent;
			this.placeHolderFiveButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.placeHolderFiveButton.HoverColor1 = System.Drawing.Color.Transparent;
			this.placeHolderFiveButton.HoverColor2 = System.Drawing.Color.Transparent;
			this.placeHolderFiveButton.HoverForeColor = System.Drawing.Color.Transparent;
			this.placeHolderFiveButton.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.placeHolderFiveButton.Location = new System.Drawing.Point(0, 84);
			this.placeHolderFiveButton.Name = "placeHolderFiveButton";
			this.placeHolderFiveButton.SelectedColor1 = System.Drawing.Color.Transparent;
			this.placeHolderFiveButton.SelectedColor2 = System.Drawing.Color.Transparent;
			this.placeHolderFiveButton.SelectedHoverColor1 = System.Drawing.Color.Transparent;
			this.placeHolderFiveButton.SelectedHoverColor2 = System.Drawing.Color.Transparent;
			this.placeHolderFiveButton.Size = new System.Drawing.Size(72, 16);
			this.placeHolderFiveButton.TabIndex = 5;
			this.placeHolderFiveButton.Text = "Mar 12";
			this.placeHolderFiveButton.Click += new System.EventHandler(this.picture_Click);
			this.placeHolderFiveButton.MouseEnter += new System.EventHandler(this.picture_MouseHover);
			this.placeHolderFiveButton.MouseLeave += new System.EventHandler(this.picture_MouseLeave);
			// 
			// placeHolderOneButton
			// 
			this.placeHolderOneButton.BackColor = System.Drawing.Color.Transparent;
			this.placeHolderOneButton.BackColor1 = System.Drawing.Color.Transparent;
			this.placeHolderOneButton.BackColor2 = System.Drawing.Color.Transparent;
			this.placeHolderOneButton.BorderHoverColor = System.Drawing.Color.Transparent;
			this.placeHolderOneButton.BorderNormalColor = System.Drawing.Color.Transparent;
			this.placeHolderOneButton.BorderSelectedColor = System.Drawing.Color.Transparent;
			this.placeHolderOneButton.ClickColor1 = System.Drawing.Color.Transparent;
			this.placeHolderOneButton.ClickColor2 = System.Drawing.Color.Transparent;
			this.placeHolderOneButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.placeHolderOneButton.HoverColor1 = System.Drawing.Color.Transparent;
			this.placeHolderOneButton.HoverColor2 = System.Drawing.Color.Transparent;
			this.placeHolderOneButton.HoverForeColor = System.Drawing.Color.Transparent;
			this.placeHolderOneButton.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.placeHolderOneButton.Location = new System.Drawing.Point(352, 84);
			this.placeHolderOneButton.Name = "placeHolderOneButton";
			this.placeHolderOneButton.SelectedColor1 = System.Drawing.Color.Transparent;
			this.placeHolderOneButton.SelectedColor2 = System.Drawing.Color.Transparent;
			this.placeHolderOneButton.SelectedHoverColor1 = System.Drawing.Color.Transparent;
			this.placeHolderOneButton.SelectedHoverColor2 = System.Drawing.Color.Transparent;
			this.placeHolderOneButton.Size = new System.Drawing.Size(72, 16);
			this.placeHolderOneButton.TabIndex = 9;
			this.placeHolderOneButton.Text = "Next";
			this.placeHolderOneButton.Click += new System.EventHandler(this.picture_Click);
			this.placeHolderOneButton.MouseEnter += new System.EventHandler(this.picture_MouseHover);
			this.placeHolderOneButton.MouseLeave += new System.EventHandler(this.picture_MouseLeave);
			// 
			// placeHolderThreeButton
			// 
			this.placeHolderThreeButton.BackColor = System.Drawing.Color.Transparent;
			this.placeHolderThreeButton.BackColor1 = System.Drawing.Color.Transparent;
			this.placeHolderThreeButton.BackColor2 = System.Drawing.Color.Transparent;
			this.placeHolderThreeButton.BorderHoverColor = System.Drawing.Color.Transparent;
			this.placeHolderThreeButton.BorderNormalColor = System.Drawing.Color.Transparent;
			this.placeHolderThreeButton.BorderSelectedColor = System.Drawing.Color.Transparent;
			this.placeHolderThreeButton.ClickColor1 = System.Drawing.Color.Transparent;
			this.placeHolderThreeButton.ClickColor2 = System.Drawing.Color.Transparent;
			this.placeHolderThreeButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.placeHolderThreeButton.HoverColor1 = System.Drawing.Color.Transparent;
			this.placeHolderThreeButton.HoverColor2 = System.Drawing.Color.Transparent;
			this.placeHolderThreeButton.HoverForeColor = System.Drawing.Color.Transparent;
			this.placeHolderThreeButton.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.placeHolderThreeButton.Location = new System.Drawing.Point(176, 84);
			this.placeHolderThreeButton.Name = "placeHolderThreeButton";
			this.placeHolderThreeButton.SelectedColor1 = System.Drawing.Color.Transparent;
			this.placeHolderThreeButton.SelectedColor2 = System.Drawing.Color.Transparent;
			this.placeHolderThreeButton.SelectedHoverColor1 = System.Drawing.Color.Transparent;
			this.placeHolderThreeButton.SelectedHoverColor2 = System.Drawing.Color.Transparent;
			this.placeHolderThreeButton.Size = new System.Drawing.Size(72, 16);
			this.placeHolderThreeButton.TabIndex = 7;
			this.placeHolderThreeButton.Text = "Mar 14";
			this.placeHolderThreeButton.Click += new System.EventHandler(this.picture_Click);
			this.placeHolderThreeButton.MouseEnter += new System.EventHandler(this.picture_MouseHover);
			this.placeHolderThreeButton.MouseLeave += new System.EventHandler(this.picture_MouseLeave);
			// 
			// placeHolderFourButton
			// 
			this.placeHolderFourButton.BackColor = System.Drawing.Color.Transparent;
			this.placeHolderFourButton.BackColor1 = System.Drawing.Color.Transparent;
			this.placeHolderFourButton.BackColor2 = System.Drawing.Color.Transparent;
			this.placeHolderFourButton.BorderHoverColor = System.Drawing.Color.Transparent;
			this.placeHolderFourButton.BorderNormalColor = System.Drawing.Color.Transparent;
			this.placeHolderFourButton.BorderSelectedColor = System.Drawing.Color.Transparent;
			this.placeHolderFourButton.ClickColor1 = System.Drawing.Color.Transparent;
			this.placeHolderFourButton.ClickColor2 = System.Drawing.Color.Transparent;
			this.placeHolderFourButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.placeHolderFourButton.HoverColor1 = System.Drawing.Color.Transparent;
			this.placeHolderFourButton.HoverColor2 = System.Drawing.Color.Transparent;
			this.placeHolderFourButton.HoverForeColor = System.Drawing.Color.Transparent;
			this.placeHolderFourButton.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.placeHolderFourButton.Location = new System.Drawing.Point(88, 84);
			this.placeHolderFourButton.Name = "placeHolderFourButton";
			this.placeHolderFourButton.SelectedColor1 = System.Drawing.Color.Transparent;
			this.placeHolderFourButton.SelectedColor2 = System.Drawing.Color.Transparent;
			this.placeHolderFourButton.SelectedHoverColor1 = System.Drawing.Color.Transparent;
			this.placeHolderFourButton.SelectedHoverColor2 = System.Drawing.Color.Transparent;
			this.placeHolderFourButton.Size = new System.Drawing.Size(72, 16);
			this.placeHolderFourButton.TabIndex = 6;
			this.placeHolderFourButton.Text = "Mar 13";
			this.placeHolderFourButton.Click += new System.EventHandler(this.picture_Click);
			this.placeHolderFourButton.MouseEnter += new System.EventHandler(this.picture_MouseHover);
			this.placeHolderFourButton.MouseLeave += new System.EventHandler(this.picture_MouseLeave);
			// 
			// buyButton
			// 
			this.buyButton.BackColor = System.Drawing.Color.Transparent;
			this.buyButton.BackColor1 = System.Drawing.Color.Transparent;
			this.buyButton.BackColor2 = System.Drawing.Color.Transparent;
			this.buyButton.BorderHover = true;
			this.buyButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buyButton.Image = ((System.Drawing.Image)(resources.GetObject("buyButton.Image")));
			this.buyButton.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.buyButton.Location = new System.Drawing.Point(256, 48);
			this.buyButton.Name = "buyButton";
			this.buyButton.Size = new System.Drawing.Size(48, 40);
			this.buyButton.TabIndex = 18;
			this.buyButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buyButton.Click += new System.EventHandler(this.buyButton_Click);
			// 
			// donateButton
			// 
			this.donateButton.BackColor = System.Drawing.Color.Transparent;
			this.donateButton.BackColor1 = System.Drawing.Color.Transparent;
			this.donateButton.BackColor2 = System.Drawing.Color.Transparent;
			this.donateButton.BorderHover = true;
			this.donateButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.donateButton.Image = ((System.Drawing.Image)(resources.GetObject("donateButton.Image")));
			this.donateButton.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.donateButton.Location = new System.Drawing.Point(312, 48);
			this.donateButton.Name = "donateButton";
			this.donateButton.Size = new System.Drawing.Size(48, 40);
			this.donateButton.TabIndex = 17;
			this.donateButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.donateButton.Click += new System.EventHandler(this.donateButton_Click);
			// 
			// forumButton
			// 
			this.forumButton.BackColor = System.Drawing.Color.Transparent;
			this.forumButton.BackColor1 = System.Drawing.Color.Transparent;
			this.forumButton.BackColor2 = System.Drawing.Color.Transparent;
			this.forumButton.BorderHover = true;
			this.forumButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.forumButton.Image = ((System.Drawing.Image)(resources.GetObject("forumButton.Image")));
			this.forumButton.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.forumButton.Location = new System.Drawing.Point(200, 48);
			this.forumButton.Name = "forumButton";
			this.forumButton.Size = new System.Drawing.Size(48, 40);
			this.forumButton.TabIndex = 16;
			this.forumButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.forumButton.Click += new System.EventHandler(this.forumButton_Click);
			// 
			// sentToFriendButton
			// 
			this.sentToFriendButton.BackColor = System.Drawing.Color.Transparent;
			this.sentToFriendButton.BackColor1 = System.Drawing.Color.Transparent;
			this.sentToFriendButton.BackColor2 = System.Drawing.Color.Transparent;
			this.sentToFriendButton.BorderHover = true;
			this.sentToFriendButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.sentToFriendButton.Image = ((System.Drawing.Image)(resources.GetObject("sentToFriendButton.Image")));
			this.sentToFriendButton.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.sentToFriendButton.Location = new System.Drawing.Point(200, 8);
			this.sentToFriendButton.Name = "sentToFriendButton";
			this.sentToFriendButton.Size = new System.Drawing.Size(48, 40);
			this.sentToFriendButton.TabIndex = 14;
			this.sentToFriendButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.sentToFriendButton.Click += new System.EventHandler(this.sentToFriendButton_Click);
			// 
			// rateComicPanel
			// 
			this.rateComicPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.rateComicPanel.Controls.Add(this.addImageComment);
			this.rateComicPanel.Controls.Add(this.imageComments);
			this.rateComicPanel.Controls.Add(this.myImageRating);
			this.rateComicPanel.Controls.Add(this.imageRating);
			this.rateComicPanel.Controls.Add(this.myImageRatingLabel);
			this.rateComicPanel.Controls.Add(this.imageRatingLabel);
			this.rateComicPanel.Location = new System.Drawing.Point(16, 8);
			this.rateComicPanel.Name = "rateComicPanel";
			this.rateComicPanel.Size = new System.Drawing.Size(172, 40);
			this.rateComicPanel.TabIndex = 13;
			// 
			// addImageComment
			// 
			this.addImageComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.addImageComment.Image = ((System.Drawing.Image)(resources.GetObject("addImageComment.Image")));
			this.addImageComment.Location = new System.Drawing.Point(138, 19);
			this.addImageComment.Name = "addImageComment";
			this.addImageComment.Size = new System.Drawing.Size(28, 16);
			this.addImageComment.TabIndex = 18;
			this.addImageComment.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.addImageComment.Click += new System.EventHandler(this.addImageComment_Click);
			this.addImageComment.MouseEnter += new System.EventHandler(this.link_MouseEnter);
			this.addImageComment.MouseHover += new System.EventHandler(this.link_MouseEnter);
			this.addImageComment.MouseLeave += new System.EventHandler(this.link_MouseLeave);
			// 
			// imageComments
			// 
			this.imageComments.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.imageComments.ForeColor = System.Drawing.Color.Navy;
			this.imageComments.Image = ((System.Drawing.Image)(resources.GetObject("imageComments.Image")));
			this.imageComments.Location = new System.Drawing.Point(136, 1);
			this.imageComments.Name = "imageComments";
			this.imageComments.Size = new System.Drawing.Size(28, 16);
			this.imageComments.TabIndex = 17;
			this.imageComments.Text = "0";
			this.imageComments.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.imageComments.Click += new System.EventHandler(this.imageComments_Click);
			this.imageComments.MouseEnter += new System.EventHandler(this.link_MouseEnter);
			this.imageComments.MouseHover += new System.EventHandler(this.link_MouseEnter);
			this.imageComments.MouseLeave += new System.EventHandler(this.link_MouseLeave);
			// 
			// myImageRating
			// 
			this.myImageRating.BackColor = System.Drawing.Color.Transparent;
			this.myImageRating.ChangeDelay = 2000;
			this.myImageRating.CurrentRating = new decimal(new int[] {
																		 1,
																		 0,
																		 0,
																		 -2147483648});
			this.myImageRating.Location = new System.Drawing.Point(80, 22);
			this.myImageRating.Name = "myImageRating";
			this.myImageRating.ReadOnly = false;
			this.myImageRating.Size = new System.Drawing.Size(56, 12);
			this.myImageRating.TabIndex = 0;
			// 
			// imageRating
			// 
			this.imageRating.BackColor = System.Drawing.Color.Transparent;
			this.imageRating.ChangeDelay = 2000;
			this.imageRating.CurrentRating = new decimal(new int[] {
																	   1,
																	   0,
																	   0,
																	   -2147483648});
			this.imageRating.Location = new System.Drawing.Point(80, 4);
			this.imageRating.Name = "imageRating";
			this.imageRating.ReadOnly = false;
			this.imageRating.Size = new System.Drawing.Size(56, 12);
			this.imageRating.TabIndex = 0;
			// 
			// myImageRatingLabel
			// 
			this.myImageRatingLabel.BackColor = System.Drawing.Color.Transparent;
			this.myImageRatingLabel.BackColor1 = System.Drawing.Color.Transparent;
			this.myImageRatingLabel.BackColor2 = System.Drawing.Color.Transparent;
			this.myImageRatingLabel.BorderHoverColor = System.Drawing.Color.Transparent;
			this.myImageRatingLabel.BorderNormalColor = System.Drawing.Color.Transparent;
			this.myImageRatingLabel.BorderSelectedColor = System.Drawing.Color.Transparent;
			this.myImageRatingLabel.ClickColor1 = System.Drawing.Color.Transparent;
			this.myImageRatingLabel.ClickColor2 = System.Drawing.Color.Transparent;
			this.myImageRatingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.myImageRatingLabel.HoverColor1 = System.Drawing.Color.Transparent;
			this.myImageRatingLabel.HoverColor2 = System.Drawing.Color.Transparent;
			this.myImageRatingLabel.HoverForeColor = System.Drawing.Color.Transparent;
			this.myImageRatingLabel.Location = new System.Drawing.Point(-40, 20);
			this.myImageRatingLabel.Name = "myImageRatingLabel";
			this.myImageRatingLabel.SelectedColor1 = System.Drawing.Color.Transparent;
			this.myImageRatingLabel.SelectedColor2 = System.Drawing.Color.Transparent;
			this.myImageRatingLabel.SelectedHoverColor1 = System.Drawing.Color.Transparent;
			this.myImageRatingLabel.SelectedHoverColor2 = System.Drawing.Color.Transparent;
			this.myImageRatingLabel.Size = new System.Drawing.Size(120, 16);
			this.myImageRatingLabel.TabIndex = 16;
			this.myImageRatingLabel.Text = "My Rating:";
			this.myImageRatingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// imageRatingLabel
			// 
			this.imageRatingLabel.BackColor = System.Drawing.Color.Transparent;
			this.imageRatingLabel.BackColor1 = System.Drawing.Color.Transparent;
			this.imageRatingLabel.BackColor2 = System.Drawing.Color.Transparent;
			this.imageRatingLabel.BorderHoverColor = System.Drawing.Color.Transparent;
			this.imageRatingLabel.BorderNormalColor = System.Drawing.Color.Transparent;
			this.imageRatingLabel.BorderSelectedColor = System.Drawing.Color.Transparent;
			this.imageRatingLabel.ClickColor1 = System.Drawing.Color.Transparent;
			this.imageRatingLabel.ClickColor2 = System.Drawing.Color.Transparent;
			this.imageRatingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.imageRatingLabel.HoverColor1 = System.Drawing.Color.Transparent;
			this.imageRatingLabel.HoverColor2 = System.Drawing.Color.Transparent;
			this.imageRatingLabel.HoverForeColor = System.Drawing.Color.Transparent;
			this.imageRatingLabel.Location = new System.Drawing.Point(0, 0);
			this.imageRatingLabel.Name = "imageRatingLabel";
			this.imageRatingLabel.SelectedColor1 = System.Drawing.Color.Transparent;
			this.imageRatingLabel.SelectedColor2 = System.Drawing.Color.Transparent;
			this.imageRatingLabel.SelectedHoverColor1 = System.Drawing.Color.Transparent;
			this.imageRatingLabel.SelectedHoverColor2 = System.Drawing.Color.Transparent;
			this.imageRatingLabel.Size = new System.Drawing.Size(80, 20);
			this.imageRatingLabel.TabIndex = 15;
			this.imageRatingLabel.Text = "Daily Rating:";
			this.imageRatingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// rateSubscriptionPanel
			// 
			this.rateSubscriptionPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.rateSubscriptionPanel.Controls.Add(this.mySubscriptionRating);
			this.rateSubscriptionPanel.Controls.Add(this.subscriptionRating);
			this.rateSubscriptionPanel.Controls.Add(this.mySubscriptionRatingLabel);
			this.rateSubscriptionPanel.Controls.Add(this.subscriptionRatingLabel);
			this.rateSubscriptionPanel.Controls.Add(this.addSubscriptionComment);
			this.rateSubscriptionPanel.Controls.Add(this.subscriptionComments);
			this.rateSubscriptionPanel.Location = new System.Drawing.Point(16, 47);
			this.rateSubscriptionPanel.Name = "rateSubscriptionPanel";
			this.rateSubscriptionPanel.Size = new System.Drawing.Size(172, 40);
			this.rateSubscriptionPanel.TabIndex = 12;
			// 
			// mySubscriptionRating
			// 
			this.mySubscriptionRating.BackColor = System.Drawing.Color.Transparent;
			this.mySubscriptionRating.ChangeDelay = 2000;
			this.mySubscriptionRating.CurrentRating = new decimal(new int[] {
																				1,
																				0,
																				0,
																				-2147483648});
			this.mySubscriptionRating.Location = new System.Drawing.Point(80, 22);
			this.mySubscriptionRating.Name = "mySubscriptionRating";
			this.mySubscriptionRating.ReadOnly = false;
			this.mySubscriptionRating.Size = new System.Drawing.Size(56, 12);
			this.mySubscriptionRating.TabIndex = 0;
			// 
			// subscriptionRating
			// 
			this.subscriptionRating.BackColor = System.Drawing.Color.Transparent;
			this.subscriptionRating.ChangeDelay = 2000;
			this.subscriptionRating.CurrentRating = new decimal(new int[] {
																			  1,
																			  0,
																			  0,
																			  -2147483648});
			this.subscriptionRating.Location = new System.Drawing.Point(80, 4);
			this.subscriptionRating.Name = "subscriptionRating";
			this.subscriptionRating.ReadOnly = false;
			this.subscriptionRating.Size = new System.Drawing.Size(56, 12);
			this.subscriptionRating.TabIndex = 0;
			// 
			// mySubscriptionRatingLabel
			// 
			this.mySubscriptionRatingLabel.BackColor = System.Drawing.Color.Transparent;
			this.mySubscriptionRatingLabel.BackColor1 = System.Drawing.Color.Transparent;
			this.mySubscriptionRatingLabel.BackColor2 = System.Drawing.Color.Transparent;
			this.mySubscriptionRatingLabel.BorderHoverColor = System.Drawing.Color.Transparent;
			this.mySubscriptionRatingLabel.BorderNormalColor = System.Drawing.Color.Transparent;
			this.mySubscriptionRatingLabel.BorderSelectedColor = System.Drawing.Color.Transparent;
			this.mySubscriptionRatingLabel.ClickColor1 = System.Drawing.Color.Transparent;
			this.mySubscriptionRatingLabel.ClickColor2 = System.Drawing.Color.Transparent;
			this.mySubscriptionRatingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mySubscriptionRatingLabel.HoverColor1 = System.Drawing.Color.Transparent;
			this.mySubscriptionRatingLabel.HoverColor2 = System.Drawing.Color.Transparent;
			this.mySubscriptionRatingLabel.HoverForeColor = System.Drawing.Color.Transparent;
			this.mySubscriptionRatingLabel.Location = new System.Drawing.Point(-8, 20);
			this.mySubscriptionRatingLabel.Name = "mySubscriptionRatingLabel";
			this.mySubscriptionRatingLabel.SelectedColor1 = System.Drawing.Color.Transparent;
			this.mySubscriptionRatingLabel.SelectedColor2 = System.Drawing.Color.Transparent;
			this.mySubscriptionRatingLabel.SelectedHoverColor1 = System.Drawing.Color.Transparent;
			this.mySubscriptionRatingLabel.SelectedHoverColor2 = System.Drawing.Color.Transparent;
			this.mySubscriptionRatingLabel.Size = new System.Drawing.Size(88, 16);
			this.mySubscriptionRatingLabel.TabIndex = 16;
			this.mySubscriptionRatingLabel.Text = "My Rating:";
			this.mySubscriptionRatingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// subscriptionRatingLabel
			// 
			this.subscriptionRatingLabel.BackColor = System.Drawing.Color.Transparent;
			this.subscriptionRatingLabel.BackColor1 = System.Drawing.Color.Transparent;
			this.subscriptionRatingLabel.BackColor2 = System.Drawing.Color.Transparent;
			this.subscriptionRatingLabel.BorderHoverColor = System.Drawing.Color.Transparent;
			this.subscriptionRatingLabel.BorderNormalColor = System.Drawing.Color.Transparent;
			this.subscriptionRatingLabel.BorderSelectedColor = System.Drawing.Color.Transparent;
			this.subscriptionRatingLabel.ClickColor1 = System.Drawing.Color.Transparent;
			this.subscriptionRatingLabel.ClickColor2 = System.Drawing.Color.Transparent;
			this.subscriptionRatingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.subscriptionRatingLabel.HoverColor1 = System.Drawing.Color.Transparent;
			this.subscriptionRatingLabel.HoverColor2 = System.Drawing.Color.Transparent;
			this.subscriptionRatingLabel.HoverForeColor = System.Drawing.Color.Transparent;
			this.subscriptionRatingLabel.Location = new System.Drawing.Point(-8, 0);
			this.subscriptionRatingLabel.Name = "subscriptionRatingLabel";
			this.subscriptionRatingLabel.SelectedColor1 = System.Drawing.Color.Transparent;
			this.subscriptionRatingLabel.SelectedColor2 = System.Drawing.Color.Transparent;
			this.subscriptionRatingLabel.SelectedHoverColor1 = System.Drawing.Color.Transparent;
			this.subscriptionRatingLabel.SelectedHoverColor2 = System.Drawing.Color.Transparent;
			this.subscriptionRatingLabel.Size = new System.Drawing.Size(88, 20);
			this.subscriptionRatingLabel.TabIndex = 15;
			this.subscriptionRatingLabel.Text = "Comic Rating:";
			this.subscriptionRatingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// addSubscriptionComment
			// 
			this.addSubscriptionComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.addSubscriptionComment.Image = ((System.Drawing.Image)(resources.GetObject("addSubscriptionComment.Image")));
			this.addSubscriptionComment.Location = new System.Drawing.Point(138, 19);
			this.addSubscriptionComment.Name = "addSubscriptionComment";
			this.addSubscriptionComment.Size = new System.Drawing.Size(28, 16);
			this.addSubscriptionComment.TabIndex = 17;
			this.addSubscriptionComment.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.addSubscriptionComment.Click += new System.EventHandler(this.addSubscriptionComment_Click);
			this.addSubscriptionComment.MouseEnter += new System.EventHandler(this.link_MouseEnter);
			this.addSubscriptionComment.MouseHover += new System.EventHandler(this.link_MouseEnter);
			this.addSubscriptionComment.MouseLeave += new System.EventHandler(this.link_MouseLeave);
			// 
			// subscriptionComments
			// 
			this.subscriptionComments.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.subscriptionComments.ForeColor = System.Drawing.Color.Navy;
			this.subscriptionComments.Image = ((System.Drawing.Image)(resources.GetObject("subscriptionComments.Image")));
			this.subscriptionComments.Location = new System.Drawing.Point(136, 1);
			this.subscriptionComments.Name = "subscriptionComments";
			this.subscriptionComments.Size = new System.Drawing.Size(28, 16);
			this.subscriptionComments.TabIndex = 17;
			this.subscriptionComments.Text = "0";
			this.subscriptionComments.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.subscriptionComments.Click += new System.EventHandler(this.subscriptionComments_Click);
			this.subscriptionComments.MouseEnter += new System.EventHandler(this.link_MouseEnter);
			this.subscriptionComments.MouseHover += new System.EventHandler(this.link_MouseEnter);
			this.subscriptionComments.MouseLeave += new System.EventHandler(this.link_MouseLeave);
			// 
			// similarButton
			// 
			this.similarButton.BackColor = System.Drawing.Color.Transparent;
			this.similarButton.BackColor1 = System.Drawing.Color.Transparent;
			this.similarButton.BackColor2 = System.Drawing.Color.Transparent;
			this.similarButton.BorderHover = true;
			this.similarButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.similarButton.Image = ((System.Drawing.Image)(resources.GetObject("similarButton.Image")));
			this.similarButton.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.similarButton.Location = new System.Drawing.Point(312, 8);
			this.similarButton.Name = "similarButton";
			this.similarButton.Size = new System.Drawing.Size(48, 40);
			this.similarButton.TabIndex = 15;
			this.similarButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.similarButton.Click += new System.EventHandler(this.similarButton_Click);
			// 
			// addSubscriptionButton
			// 
			this.addSubscriptionButton.BackColor = System.Drawing.Color.Transparent;
			this.addSubscriptionButton.BackColor1 = System.Drawing.Color.Transparent;
			this.addSubscriptionButton.BackColor2 = System.Drawing.Color.Transparent;
			this.addSubscriptionButton.BorderHover = true;
			this.addSubscriptionButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.addSubscriptionButton.Image = ((System.Drawing.Image)(resources.GetObject("addSubscriptionButton.Image")));
			this.addSubscriptionButton.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.addSubscriptionButton.Location = new System.Drawing.Point(256, 8);
			this.addSubscriptionButton.Name = "addSubscriptionButton";
			this.addSubscriptionButton.Size = new System.Drawing.Size(48, 40);
			this.addSubscriptionButton.TabIndex = 20;
			this.addSubscriptionButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.addSubscriptionButton.Visible = false;
			this.addSubscriptionButton.Click += new System.EventHandler(this.addSubscriptionButton_Click);
			// 
			// removeBookmarkButton
			// 
			this.removeBookmarkButton.BackColor = System.Drawing.Color.Transparent;
			this.removeBookmarkButton.BackColor1 = System.Drawing.Color.Transparent;
			this.removeBookmarkButton.BackColor2 = System.Drawing.Color.Transparent;
			this.removeBookmarkButton.BorderHover = true;
			this.removeBookmarkButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.removeBookmarkButton.Image = ((System.Drawing.Image)(resources.GetObject("removeBookmarkButton.Image")));
			this.removeBookmarkButton.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.removeBookmarkButton.Location = new System.Drawing.Point(256, 8);
			this.removeBookmarkButton.Name = "removeBookmarkButton";
			this.removeBookmarkButton.Size = new System.Drawing.Size(48, 40);
			this.removeBookmarkButton.TabIndex = 19;
			this.removeBookmarkButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.removeBookmarkButton.Visible = false;
			this.removeBookmarkButton.Click += new System.EventHandler(this.removeBookmarkButton_Click);
			// 
			// bookmarkButton
			// 
			this.bookmarkButton.BackColor = System.Drawing.Color.Transparent;
			this.bookmarkButton.BackColor1 = System.Drawing.Color.Transparent;
			this.bookmarkButton.BackColor2 = System.Drawing.Color.Transparent;
			this.bookmarkButton.BorderHover = true;
			this.bookmarkButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bookmarkButton.Image = ((System.Drawing.Image)(resources.GetObject("bookmarkButton.Image")));
			this.bookmarkButton.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.bookmarkButton.Location = new System.Drawing.Point(256, 8);
			this.bookmarkButton.Name = "bookmarkButton";
			this.bookmarkButton.Size = new System.Drawing.Size(48, 40);
			this.bookmarkButton.TabIndex = 15;
			this.bookmarkButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.bookmarkButton.Click += new System.EventHandler(this.bookmarkButton_Click);
			// 
			// ComicViewer
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(888, 694);
			this.Controls.Add(this.topPanel);
			this.Controls.Add(this.bottomPanel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(760, 528);
			this.Name = "ComicViewer";
			this.Text = "Comic Junkie";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.ComicViewer_Closing);
			this.Load += new System.EventHandler(this.ComicViewer_Load);
			this.topPanel.ResumeLayout(false);
			this.rightProgressPanel.ResumeLayout(false);
			this.buttonPanel.ResumeLayout(false);
			this.bottomPanel.ResumeLayout(false);
			this.thumbnailPanel.ResumeLayout(false);
			this.rateComicPanel.ResumeLayout(false);
			this.rateSubscriptionPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
        #endregion

		/// <summary>
		/// Releases the designer container on explicit disposal, then the base form's resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Rating

		/// <summary>
		/// Posts the user's new strip rating on a new thread so the web call does not block the
		/// window.
		/// </summary>
		public void myImageRating_RatingChanged(object sender, EventArgs e)
		{
			Thread setImageRatingThread = new Thread(new ThreadStart(this.setMyImageRating));

			if(setImageRatingThread != null && setImageRatingThread.ThreadState == System.Threading.ThreadState.Unstarted)
			{
				setImageRatingThread.Start();
			}
			else if(setImageRatingThread == null)
			{
				ErrorLog.Log("Error setting image rating. The thread was null." + setImageRatingThread.ThreadState);
			}
			else
			{
				ErrorLog.Log("Error setting image rating. The thread is messed up. Its state is:" + setImageRatingThread.ThreadState);
			}
		}
		
		/// <summary>
		/// Convert.ToInt32 rounds the decimal half to even, so 2.5 is sent as 2 and 3.5 as 4. The
		/// value goes with the shared date, and the server's reply XML refreshes both strip rating
		/// controls and the note count.
		/// </summary>
		private void setMyImageRating()
		{
			try
			{
				ExternalComicWebServices service = new ExternalComicWebServices();
				string ratingXML = service.SetImageRating(User.Singleton.UniqueUserHash, this.currentSubscription.SubscriptionID, lastAccessed, Convert.ToInt32(this.myImageRating.CurrentRating));
				this.initRatingFromXML(imageRating, myImageRating, imageComments, ratingXML);
			}
			catch(Exception e)
			{
				ErrorLog.Log("Error setting my overall rating on web server", e);
			}
		}

		/// <summary>
		/// Public hook that reloads the strip rating on a new thread, then refreshes the notes
		/// window if it is open.
		/// </summary>
		public void RefreshImageRating()
		{
			Thread getImageRatingThread = new Thread(new ThreadStart(this.getMyImageRating));

			if(getImageRatingThread != null && getImageRatingThread.ThreadState == System.Threading.ThreadState.Unstarted)
			{
				getImageRatingThread.Start();
			}
			else if(getImageRatingThread == null)
			{
				ErrorLog.Log("Error getting image rating. The thread was null." + getImageRatingThread.ThreadState);
			}
			else
			{
				ErrorLog.Log("Error getting image rating. The thread is messed up. Its state is:" + getImageRatingThread.ThreadState);
			}
		}
		
		private void getMyImageRating()
		{
			try
			{
				ExternalComicWebServices service = new ExternalComicWebServices();
				string ratingXML = service.GetImageRating(User.Singleton.UniqueUserHash, this.currentSubscription.SubscriptionID, lastAccessed);
				this.initRatingFromXML(this.imageRating, this.myImageRating, imageComments, ratingXML);
			}
			catch(Exception e)
			{
				ErrorLog.Log("Error getting my overall rating on web server", e);
			}

			// Runs even when the rating fetch failed, so an open notes window still refreshes.
			if(this.notesForm != null && !this.notesForm.IsDisposed)
			{				
				this.notesForm.RefreshNotes();
			}
		}

		/// <summary>
		/// Same pattern as myImageRating_RatingChanged, for the rating of the whole comic.
		/// </summary>
		private void mySubscriptionRating_RatingChanged(object sender, EventArgs e)
		{
			Thread setSubscriptionRatingThread = new Thread(new ThreadStart(this.setMySubscriptionRating));

			if(setSubscriptionRatingThread != null && setSubscriptionRatingThread.ThreadState == System.Threading.ThreadState.Unstarted)
			{
				setSubscriptionRatingThread.Start();
			}
			else if(setSubscriptionRatingThread == null)
			{
				ErrorLog.Log("Error setting subscription rating. The thread was null." + setSubscriptionRatingThread.ThreadState);
			}
			else
			{
				ErrorLog.Log("Error setting subscription rating. The thread is messed up. Its state is:" + setSubscriptionRatingThread.ThreadState);
			}
		}
		
		/// <summary>
		/// The comic rating is sent without a date because it covers the subscription as a whole;
		/// it is rounded the same way as the strip rating.
		/// </summary>
		private void setMySubscriptionRating()
		{
			try
			{
				ExternalComicWebServices service = new ExternalComicWebServices();
				string ratingXML = service.SetSubscriptionRating(User.Singleton.UniqueUserHash, this.currentSubscription.SubscriptionID, Convert.ToInt32(this.mySubscriptionRating.CurrentRating));
				this.initRatingFromXML(this.subscriptionRating, mySubscriptionRating, subscriptionComments, ratingXML);
			}
			catch(Exception e)
			{
				ErrorLog.Log("Error setting my overall rating on web server", e);
			}
		}

		public void RefreshSubscriptionRating()
		{
			Thread getSubscriptionRatingThread = new Thread(new ThreadStart(this.getMySubscriptionRating));

			if(getSubscriptionRatingThread != null && getSubscriptionRatingThread.ThreadState == System.Threading.ThreadState.Unstarted)
			{
				getSubscriptionRatingThread.Start();
			}
			else if(getSubscriptionRatingThread == null)
			{
				ErrorLog.Log("Error getting subscription rating. The thread was null." + getSubscriptionRatingThread.ThreadState);
			}
			else
			{
				ErrorLog.Log("Error getting subscription rating. The thread is messed up. Its state is:" + getSubscriptionRatingThread.ThreadState);
			}
		}
		
		/// <summary>
		/// Reloads the comic-wide rating and note count, then refreshes an open notes window even
		/// if the fetch failed.
		/// </summary>
		private void getMySubscriptionRating()
		{
			try
			{
				ExternalComicWebServices service = new ExternalComicWebServices();
				string ratingXML = service.GetSubscriptionRating(User.Singleton.UniqueUserHash, this.currentSubscription.SubscriptionID);
				this.initRatingFromXML(this.subscriptionRating, this.mySubscriptionRating, subscriptionComments, ratingXML);
			}
			catch(Exception e)
			{
				ErrorLog.Log("Error getting my overall rating on web server", e);
			}

			if(this.notesForm != null && !this.notesForm.IsDisposed)
			{				
				this.notesForm.RefreshNotes();
			}
		}

		#endregion 

		/// <summary>
		/// Grows each axis on its own to the subscription's preferred size but never shrinks it,
		/// and ignores a zero or negative preference. Example with a 1280-wide work area: a
		/// preference of 1000 on an 888-wide window sets 1000, while 1400 moves the window to x 0
		/// and sets the width to 1280.
		/// </summary>
		private void setWindowSize()
		{
			if(this.currentSubscription.WindowWidth > 0)
			{
				if(this.currentSubscription.WindowWidth > this.Size.Width)
				{
					if(this.currentSubscription.WindowWidth < Screen.PrimaryScreen.WorkingArea.Width)
					{
						this.Size = new System.Drawing.Size(this.currentSubscription.WindowWidth, this.Size.Height);
					}
					else
					{
						this.Location = new System.Drawing.Point(0, this.Location.Y);
						this.Size = new System.Drawing.Size(Screen.PrimaryScreen.WorkingArea.Width, this.Size.Height);
					}
				}
			}
			if(this.currentSubscription.WindowHeight > 0)
			{
				if(this.currentSubscription.WindowHeight > this.Size.Height)
				{
					if(this.currentSubscription.WindowHeight < Screen.PrimaryScreen.WorkingArea.Height)
					{
						this.Size = new System.Drawing.Size(this.Size.Width, this.currentSubscription.WindowHeight);
					}
					else
					{
						this.Location = new System.Drawing.Point(this.Location.X, 0);
						this.Size = new System.Drawing.Size(this.Size.Width, Screen.PrimaryScreen.WorkingArea.Height);
					}
				}
			}
		}


		/// <summary>
		/// Shows forum, buy and donate only for non-empty URLs. It then shows exactly one button in
		/// the shared spot: subscribe when the comic is not in the active list, remove-bookmark
		/// when an active bookmark exists for the shared date, and bookmark otherwise.
		/// </summary>
		private void setButtonPanel()
		{
			if(this.currentSubscription == null)
			{
				ErrorLog.Log("Tried to update the button panel but the window has no subscription");
				return;
			}

			if(this.currentSubscription.ForumURL != null && this.currentSubscription.ForumURL.Length > 0)
			{
				this.forumButton.Visible = true;
			}
			else
			{
				this.forumButton.Visible = false;
			}
			
			if(this.currentSubscription.StoreURL != null && this.currentSubscription.StoreURL.Length > 0)
			{
				this.buyButton.Visible = true;
			}
			else
			{
				this.buyButton.Visible = false;
			}
						
			if(this.currentSubscription.DonateURL != null && this.currentSubscription.DonateURL.Length > 0)
			{
				this.donateButton.Visible = true;
			}
			else
			{
				this.donateButton.Visible = false;	
			}

			SubscriptionInstance activeSubscription = SubscriptionList.FindSubscription(this.currentSubscription.SubscriptionID, SubscriptionList.Singleton.ActiveSubscriptions);
			if(activeSubscription == null)
			{
				this.addSubscriptionButton.Visible = true;
				TooltipHelper.SetToolTip(this.addSubscriptionButton, "Subscribe to " + currentSubscription.SubscriptionName, this.toolTips); 

				this.bookmarkButton.Visible = false;
				this.removeBookmarkButton.Visible = false;
			}
			else
			{
				BookmarkInstance bookmarkInstance = BookmarkList.Singleton.MyBookmarks.FindBookmark(this.currentSubscription.SubscriptionID, lastAccessed);
				if(bookmarkInstance != null && bookmarkInstance.IsActive)
				{
					this.removeBookmarkButton.Visible = true;
					
					string bookmarkSummary = "";
					// The bookmark name and description each add a tooltip line only when they are
					// non-empty.
					if(bookmarkInstance.BookmarkName.Length > 0)
					{
						bookmarkSummary = "\n" + bookmarkInstance.BookmarkName;
					}
					string bookmarkDescription = "";
					if(bookmarkInstance.BookmarkDescription.Length > 0)
					{
						bookmarkDescription = "\n" + bookmarkInstance.BookmarkDescription;
					}

					TooltipHelper.SetToolTip(this.removeBookmarkButton, String.Format("Remove Bookmark for {0:MMM} {1}, {0:yyyy} {2}{3}", Dates.GetDateFromID(bookmarkInstance.ComicDate), Dates.GetDateFromID(bookmarkInstance.ComicDate).Day, bookmarkSummary, bookmarkDescription), this.toolTips); 

					this.addSubscriptionButton.Visible = false;
					this.bookmarkButton.Visible = false;
				}
				else
				{
					this.bookmarkButton.Visible = true;
					
					this.addSubscriptionButton.Visible = false;
					this.removeBookmarkButton.Visible = false;
				}
			}
		}
	
		private void showBookmarksButton_Click(object sender, System.EventArgs e)
		{
			BookmarkForm.OpenBookmarks(this.currentSubscription);
		}

		/// <summary>
		/// Labels showing 0 keep the default cursor, matching the click handlers, which open
		/// nothing for a zero count. The add-note labels have no text, so they always get the hand
		/// cursor.
		/// </summary>
		private void link_MouseEnter(object sender, System.EventArgs e)
		{
			if(sender is Label)
			{
				Label source = (Label) sender;
				if(source.Text == "0")
				{
					return;	
				}
			}

			this.Cursor = Cursors.Hand;
		}

		private void link_MouseLeave(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Opens the reused notes window for the shared date only when the count is not zero.
		/// LoadForm runs after Show and Activate, and the caption carries the count.
		/// </summary>
		private void imageComments_Click(object sender, System.EventArgs e)
		{
			if(imageComments.Text != "0")
			{
				if(this.notesForm == null || this.notesForm.IsDisposed)
				{
					this.notesForm = new ComicTray.Client.NotesForm();
				}
				this.notesForm.Show();
				this.notesForm.Activate();
				this.notesForm.LoadForm(this.currentSubscription, lastAccessed);
				this.notesForm.Text = "Daily Notes (" + imageComments.Text + ")";
			}
		}

		/// <summary>
		/// Reuses one add-note window and reloads it for the current subscription and shared date
		/// on each click.
		/// </summary>
		public void addImageComment_Click(object sender, System.EventArgs e)
		{
			if(this.addNoteForm == null || this.addNoteForm.IsDisposed)
			{
				this.addNoteForm = new ComicTray.Client.AddNoteForm();
			}
			this.addNoteForm.Show();
			this.addNoteForm.Activate();
			this.addNoteForm.LoadForm(this.currentSubscription, lastAccessed);
			this.addNoteForm.Text = "Add Daily Note";
		}
		
		/// <summary>
		/// Same as imageComments_Click, but loads the notes for the whole comic with no date.
		/// </summary>
		private void subscriptionComments_Click(object sender, System.EventArgs e)
		{
			if(subscriptionComments.Text != "0")
			{
				if(this.notesForm == null || this.notesForm.IsDisposed)
				{
					this.notesForm = new ComicTray.Client.NotesForm();
				}
				this.notesForm.Show();
				this.notesForm.Activate();
				this.notesForm.LoadForm(this.currentSubscription);
				this.notesForm.Text = "Comic Notes (" + subscriptionComments.Text + ")";
			}
		}

		/// <summary>
		/// Same as addImageComment_Click, but the note is attached to the whole comic rather than
		/// to one date.
		/// </summary>
		public void addSubscriptionComment_Click(object sender, System.EventArgs e)
		{
			if(this.addNoteForm == null || this.addNoteForm.IsDisposed)
			{
				this.addNoteForm = new ComicTray.Client.AddNoteForm();
			}
			this.addNoteForm.Show();
			this.addNoteForm.Activate();
			this.addNoteForm.LoadForm(this.currentSubscription);
			this.addNoteForm.Text = "Add Comic Note";
		}
	}
}
