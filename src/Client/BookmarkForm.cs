/*
 * Shows one window of bookmarks for a single subscription, in two columns: the user's own
 * bookmarks and shared bookmarks (labelled "Comic Events"). Loading a subscription stops any
 * running loader threads, then rebuilds both columns from the BookmarkList singleton. It then
 * starts background threads that load each panel's picture and make the panel visible through
 * Invoke on the UI thread. The shared column can be fetched again from the web service; the
 * response goes into BookmarkList, and the column is rebuilt from that data. While shared loading
 * runs, a progress bar takes the place of the refresh button, and the previous and next buttons
 * step through the active subscriptions with wraparound.
 */
using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using ComicTray.Data;
using ComicTray.Utility;
using ComicTray.Client;
using ComicTray.Components;
using ColorProgressBar;

namespace ComicTray.Client
{
	public class BookmarkForm : System.Windows.Forms.Form
	{
		#region Window Handling methods
		/// <summary>
		/// Shared instance used by the static helpers; OpenBookmarks creates a new form only when
		/// this is null or disposed, so repeated calls reuse one live window.
		/// </summary>
		public static BookmarkForm BookmarkWindow = null;
		public static void OpenBookmarks(SubscriptionInstance newSubscription)
		{
			if(BookmarkWindow == null || BookmarkWindow.IsDisposed)
			{
				BookmarkWindow = new BookmarkForm(newSubscription);
			}
			try
			{
				BookmarkWindow.Show();
				BookmarkWindow.Activate();
			}
			catch(Exception ex)
			{
				ErrorLog.Log("Unable to show bookmark viewer window",ex);
			}
			// Runs after the try block, so the subscription is loaded whether or not showing the
			// window succeeded; an already open window switches to the new subscription.
			BookmarkWindow.LoadSubscription(newSubscription);
		}

		/// <summary>
		/// Does nothing unless the window is open and showing the same subscription ID, so other
		/// code can call this without checking which subscription is on screen.
		/// </summary>
		public static void RefreshMyBookmarks(SubscriptionInstance subscription)
		{
			if(BookmarkWindow != null && !BookmarkWindow.IsDisposed)
			{
				if(BookmarkWindow.subscription.SubscriptionID == subscription.SubscriptionID)
				{
					BookmarkWindow.refreshMyBookmarks();
				}
			}
		}


		private SubscriptionInstance subscription = null;
		private ToolTip toolTips = new ToolTip();

		private void LoadSubscription(SubscriptionInstance subscription)
		{
			this.subscription = subscription;
			titleLabel.Text = subscription.SubscriptionName + " Bookmarks";
			this.Text = titleLabel.Text + " - Comic Junkie";
			// Loader threads from the previous subscription are stopped before the panel
			// collections they walk are cleared and rebuilt.
			this.cancelAll();
			this.refreshMyBookmarks();
			this.refreshSharedBookmarks(false,false);
		}

		private void cancelAll()
		{
			if(this.loadMyBookmarksThread != null)
			{
				try
				{
					if(this.loadMyBookmarksThread.IsAlive == true)
					{
						this.loadMyBookmarksThread.Abort();
						// Only the own-bookmarks thread gets a one second wait after Abort; the
						// shared thread is aborted without waiting.
						Thread.Sleep(1000);
					}
				}
				catch(Exception ex)
				{
					ErrorLog.Log("Error stopping loadMyBookmarks Thread",ex);
				}
			}

			if(this.loadSharedBookmarksThread != null)
			{
				try
				{
					if(this.loadSharedBookmarksThread.IsAlive == true)
					{
						this.loadSharedBookmarksThread.Abort();
					}
				}
				catch(Exception ex)
				{
					ErrorLog.Log("Error stopping loadSharedBookmarks Thread",ex);
				}
			}

		}

		#endregion

		#region My Bookmark Control Handling

		/// <summary>
		/// Own bookmarks are rebuilt from local data only; the web service is never called here.
		/// </summary>
		private void refreshMyBookmarks()
		{
			try
			{
				myBookmarksPanel.Controls.Clear();
				BookmarkGroup group = BookmarkList.Singleton.MyBookmarks.FindBySubscriptionID(subscription.SubscriptionID);
				if(group != null)
				{
					int count = 0;
					ArrayList bookmarks = group.FindActiveBookmarks();
					foreach(BookmarkInstance bookmark in bookmarks)
					{
						BookmarkPanel panel = new BookmarkPanel();
						// Panels are stacked 88 pixels apart, so the third bookmark (count 2) sits
						// at y = 176.
						panel.Location = new System.Drawing.Point(0,count*88);
						panel.SetBookmark(this,bookmark,subscription,BookmarkList.Singleton.MyBookmarks,true);
						myBookmarksPanel.Controls.Add(panel);
						count ++;
					}
				}
				// Queued with BeginInvoke so the picture thread starts only after this method has
				// finished adding all panels.
				this.BeginInvoke(new EventHandler(this.startLoadingMyBookmarkPictures));
			}
			catch(Exception ex)
			{
				// Aborts and errors after the form is disposed are expected while switching or
				// closing, so they are not logged.
				if(!this.IsDisposed && !(ex is ThreadAbortException))
				{
					ErrorLog.Log("Error refreshing my bookmarks",ex);
				}
			}
		}

		public delegate void setBookmarkPanelVisibleDelegate(BookmarkPanel panel);

		/// <summary>
		/// Called through Invoke from a loader thread, so each panel appears as soon as its own
		/// picture is loaded.
		/// </summary>
		private void setBookmarkPanelVisible(BookmarkPanel panel)
		{
			panel.Visible = true;
		}

		/// <summary>
		/// Any running picture loader is aborted first, so an earlier run does not keep working on
		/// the rebuilt panel list.
		/// </summary>
		private void startLoadingMyBookmarkPictures(Object  sender, EventArgs e)
		{
			if(this.loadMyBookmarksThread != null)
			{
				try
				{
					if(this.loadMyBookmarksThread.IsAlive == true)
					{
						this.loadMyBookmarksThread.Abort();
					}
				}
				catch(Exception ex)
				{
					ErrorLog.Log("Error stopping loadMyBookmarks Thread",ex);
				}
			}
			
			loadMyBookmarksThread = new Thread(new ThreadStart(this.loadMyBookmarkPictures));
			loadMyBookmarksThread.Start();
		}

		/// <summary>
		/// Runs on a background thread: each picture loads on that thread, and only the Visible
		/// change is marshalled to the UI thread.
		/// </summary>
		private void loadMyBookmarkPictures()
		{
			try
			{
				foreach(Control control in myBookmarksPanel.Controls)
				{
					if(control is BookmarkPanel)
					{
						((BookmarkPanel)control).LoadBookmarkPicture();
						setBookmarkPanelVisibleDelegate deleg = new setBookmarkPanelVisibleDelegate(this.setBookmarkPanelVisible);
						this.Invoke(deleg, new object[] { (BookmarkPanel)control });
					}
				}
			}
			catch(Exception ex)
			{
				if(!this.IsDisposed && !(ex is ThreadAbortException))
				{
					ErrorLog.Log("Error loading my bookmark pictures",ex);
				}
			}
		}

		#endregion

		#region Shared Bookmark Control Handling

		public delegate void refreshSharedBookmarkDelegate(bool alreadyLoaded, bool forceWebRefresh);

		/// <summary>
		/// Chooses between cached data and a web fetch. With (false,false) and cached bookmarks,
		/// pictures load locally; with no group or no active bookmarks, triggerRefresh stays false
		/// and a web fetch starts. With (true,false), used after a fetch, pictures load locally
		/// even if the list is empty, so a fetch never starts another fetch. With (false,true),
		/// from the refresh button, the panel is cleared and refetched.
		/// </summary>
		private void refreshSharedBookmarks(bool alreadyLoaded, bool forceWebRefresh)
		{
			try
			{
				Delegate showProgressDeleg = new setProgressBarVisibleDelegate(setProgressBarVisible);
				// The progress bar hides the refresh button. It is hidden again at the end of
				// loadSharedBookmarkPictures or when a fetch fails.
				this.Invoke(showProgressDeleg, new object[] { true });

				sharedBookmarksPanel.Controls.Clear();
				bool triggerRefresh = alreadyLoaded;
				if(!forceWebRefresh)
				{
					BookmarkGroup group = BookmarkList.Singleton.SharedBookmarks.FindBySubscriptionID(subscription.SubscriptionID);
					if(group != null)
					{
						int count = 0;
						ArrayList bookmarks = group.FindActiveBookmarks();
						foreach(BookmarkInstance bookmark in bookmarks)
						{
							BookmarkPanel panel = new BookmarkPanel();
							panel.Location = new System.Drawing.Point(0,count*88);
							// Shared panels are given the user's own bookmark list with the flag
							// false. They raise RefreshSharedEvent, which rebuilds this column.
							panel.SetBookmark(this,bookmark,subscription,BookmarkList.Singleton.MyBookmarks,false);
							panel.RefreshSharedEvent += new EventHandler(this.bookmarkPanel_RefreshSharedEvent);
							sharedBookmarksPanel.Controls.Add(panel);
							count ++;
							triggerRefresh = true;
						}
					}
				}
				if(!triggerRefresh || forceWebRefresh)
				{
					this.BeginInvoke(new EventHandler(this.startLoadingSharedBookmarkPicturesFromWeb));
				}
				else
				{
					this.BeginInvoke(new EventHandler(this.startLoadingSharedBookmarkPictures));
				}
			}
			catch(Exception ex)
			{
				if(!this.IsDisposed && !(ex is ThreadAbortException))
				{
					ErrorLog.Log("Error in Refresh Shared Bookmarks",ex);
				}
			}
		}

		private void startLoadingSharedBookmarkPictures(Object  sender, EventArgs e)
		{
			if(this.loadSharedBookmarksThread != null)
			{
				try
				{
					if(this.loadSharedBookmarksThread.IsAlive == true)
					{
						this.loadSharedBookmarksThread.Abort();
					}
				}
				catch(Exception ex)
				{
					ErrorLog.Log("Error stopping loadSharedBookmarks Thread",ex);
				}
			}
			
			loadSharedBookmarksThread = new Thread(new ThreadStart(this.loadSharedBookmarkPictures));
			loadSharedBookmarksThread.Start();
		}

		/// <summary>
		/// Hides the progress bar only after every shared panel's picture has been loaded.
		/// </summary>
		private void loadSharedBookmarkPictures()
		{
			try
			{
				foreach(Control control in sharedBookmarksPanel.Controls)
				{
					if(control is BookmarkPanel)
					{
						((BookmarkPanel)control).LoadBookmarkPicture();
						setBookmarkPanelVisibleDelegate deleg = new setBookmarkPanelVisibleDelegate(this.setBookmarkPanelVisible);
						this.Invoke(deleg, new object[] { (BookmarkPanel)control });
					}
				}
				setProgressBarVisibleDelegate hideProgressDeleg = new setProgressBarVisibleDelegate(setProgressBarVisible);
				this.Invoke(hideProgressDeleg, new object[] { false });
			}
			catch(Exception ex)
			{
				if(!this.IsDisposed && !(ex is ThreadAbortException))
				{
					ErrorLog.Log("Error loading my bookmark pictures",ex);
				}
			}
		}

		private void startLoadingSharedBookmarkPicturesFromWeb(Object  sender, EventArgs e)
		{
			if(this.loadSharedBookmarksThread != null)
			{
				try
				{
					if(this.loadSharedBookmarksThread.IsAlive == true)
					{
						this.loadSharedBookmarksThread.Abort();
					}
				}
				catch(Exception ex)
				{
					ErrorLog.Log("Error stopping loadSharedBookmarks Thread",ex);
				}
			}
			
			loadSharedBookmarksThread = new Thread(new ThreadStart(this.loadSharedBookmarkPicturesFromWeb));
			loadSharedBookmarksThread.Start();
		}

		/// <summary>
		/// Fetches the shared bookmarks for this user and subscription, stores them in
		/// BookmarkList, then rebuilds the column on the UI thread with alreadyLoaded true so the
		/// stored data is shown.
		/// </summary>
		private void loadSharedBookmarkPicturesFromWeb()
		{
			try
			{
				Data.ComicWebServices.ExternalComicWebServices webServices = new Data.ComicWebServices.ExternalComicWebServices();
				string response = webServices.RefreshComicEvents(User.Singleton.UniqueUserHash,subscription.SubscriptionID);
				BookmarkList.Singleton.LoadSharedBookmarksForSubscription(subscription.SubscriptionID,response);


				refreshSharedBookmarkDelegate deleg2 = new refreshSharedBookmarkDelegate(this.refreshSharedBookmarks);
				this.Invoke(deleg2, new object[] { true, false });
			}
			catch(Exception ex)
			{
				if(!this.IsDisposed && !(ex is ThreadAbortException))
				{
					ErrorLog.Log("Error loading my bookmark pictures",ex);
					// A failed fetch hides the progress bar, so refresh can be clicked again.
					this.Invoke(new setProgressBarVisibleDelegate(this.setProgressBarVisible), new object[] { false });
				}
			}
		}
		
		public delegate void setProgressBarVisibleDelegate(bool isVisible);
		
		/// <summary>
		/// Keeps the progress bar and refresh button mutually exclusive, starting the bar's
		/// animation when shown and stopping it when hidden.
		/// </summary>
		private void setProgressBarVisible(bool visible)
		{
			try
			{
				this.progressBar.Visible = visible;
				
				refreshButton.Visible = !visible;

				if(visible == true)
				{
					this.progressBar.ProgressStart(700);
				}
				else
				{
					this.progressBar.ProgressStop();
				}
			}
			catch(Exception ex)
			{
				if(!this.IsDisposed && !(ex is ThreadAbortException))
				{
					ErrorLog.Log("Error setting the progress panel:" + visible,ex);
				}
			}
		}

		#endregion
		
		#region Bookmark Thread Handling
		/// <summary>
		/// Each field is replaced whenever a new load starts; the previous thread is aborted first
		/// if it is still alive.
		/// </summary>
		private Thread loadMyBookmarksThread = null;
		private Thread loadSharedBookmarksThread = null;
		#endregion

		#region Windows Form Designer generated code
		private Lybra.Forms.Controls.GradientPanelXP topPanel;
		private Lybra.Forms.Controls.HoverGradientButton titleLabel;
		private Lybra.Forms.Controls.HoverGradientButton refreshButton;
		private Lybra.Forms.Controls.HoverGradientButton sharedBookmarksLabel;
		private Lybra.Forms.Controls.HoverGradientButton myBookmarksLabel;
		private Lybra.Forms.Controls.HoverGradientButton previousComicButton;
		private Lybra.Forms.Controls.HoverGradientButton nextComicButton;
		private System.Windows.Forms.Panel myBookmarksPanel;
		private System.Windows.Forms.Panel sharedBookmarksPanel;
		private ColorProgressBar.ColorProgressBar progressBar;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Only the subscription field is set here; the title and both columns are filled by
		/// LoadSubscription, which OpenBookmarks calls after construction.
		/// </summary>
		public BookmarkForm(SubscriptionInstance subscription)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.subscription = subscription;
			this.titleLabel.TextQuality = Lybra.Forms.Controls.LybraEnums.TextRendering.AntiAliasGridFit;
		}

		/// <summary>
		/// Clean up any resources being used.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BookmarkForm));
			this.sharedBookmarksLabel = new Lybra.Forms.Controls.HoverGradientButton();
			this.myBookmarksLabel = new Lybra.Forms.Controls.HoverGradientButton();
			this.titleLabel = new Lybra.Forms.Controls.HoverGradientButton();
			this.topPanel = new Lybra.Forms.Controls.GradientPanelXP();
			this.previousComicButton = new Lybra.Forms.Controls.HoverGradientButton();
			this.nextComicButton = new Lybra.Forms.Controls.HoverGradientButton();
			this.myBookmarksPanel = new System.Windows.Forms.Panel();
			this.sharedBookmarksPanel = new System.Windows.Forms.Panel();
			this.refreshButton = new Lybra.Forms.Controls.HoverGradientButton();
			this.progressBar = new ColorProgressBar.ColorProgressBar();
			this.topPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// sharedBookmarksLabel
			// 
			this.sharedBookmarksLabel.BackColor = System.Drawing.Color.Transparent;
			this.sharedBookmarksLabel.BackColor1 = System.Drawing.Color.Transparent;
			this.sharedBookmarksLabel.BackColor2 = System.Drawing.Color.Transparent;
			this.sharedBookmarksLabel.BorderHoverColor = System.Drawing.Color.Transparent;
			this.sharedBookmarksLabel.BorderNormalColor = System.Drawing.Color.Transparent;
			this.sharedBookmarksLabel.BorderSelectedColor = System.Drawing.Color.Transparent;
			this.sharedBookmarksLabel.ClickColor1 = System.Drawing.Color.Transparent;
			this.sharedBookmarksLabel.ClickColor2 = System.Drawing.Color.Transparent;
			this.sharedBookmarksLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
			this.sharedBookmarksLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.sharedBookmarksLabel.HoverColor1 = System.Drawing.Color.Transparent;
			this.sharedBookmarksLabel.HoverColor2 = System.Drawing.Color.Transparent;
			this.sharedBookmarksLabel.HoverForeColor = System.Drawing.Color.Transparent;
			this.sharedBookmarksLabel.Location = new System.Drawing.Point(296, 48);
			this.sharedBookmarksLabel.Name = "sharedBookmarksLabel";
			this.sharedBookmarksLabel.SelectedColor1 = System.Drawing.Color.Transparent;
			this.sharedBookmarksLabel.SelectedColor2 = System.Drawing.Color.Transparent;
			this.sharedBookmarksLabel.SelectedHoverColor1 = System.Drawing.Color.Transparent;
			this.sharedBookmarksLabel.SelectedHoverColor2 = System.Drawing.Color.Transparent;
			this.sharedBookmarksLabel.Size = new System.Drawing.Size(168, 24);
			this.sharedBookmarksLabel.TabIndex = 22;
			this.sharedBookmarksLabel.Text = "Comic Events";
			this.sharedBookmarksLabel.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// myBookmarksLabel
			// 
			this.myBookmarksLabel.BackColor = System.Drawing.Color.Transparent;
			this.myBookmarksLabel.BackColor1 = System.Drawing.Color.Transparent;
			this.myBookmarksLabel.BackColor2 = System.Drawing.Color.Transparent;
			this.myBookmarksLabel.BorderHoverColor = System.Drawing.Color.Transparent;
			this.myBookmarksLabel.BorderNormalColor = System.Drawing.Color.Transparent;
			this.myBookmarksLabel.BorderSelectedColor = System.Drawing.Color.Transparent;
			this.myBookmarksLabel.ClickColor1 = System.Drawing.Color.Transparent;
			this.myBookmarksLabel.ClickColor2 = System.Drawing.Color.Transparent;
			this.myBookmarksLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
			this.myBookmarksLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.myBookmarksLabel.HoverColor1 = System.Drawing.Color.Transparent;
			this.myBookmarksLabel.HoverColor2 = System.Drawing.Color.Transparent;
			this.myBookmarksLabel.HoverForeColor = System.Drawing.Color.Transparent;
			this.myBookmarksLabel.Location = new System.Drawing.Point(16, 48);
			this.myBookmarksLabel.Name = "myBookmarksLabel";
			this.myBookmarksLabel.SelectedColor1 = System.Drawing.Color.Transparent;
			this.myBookmarksLabel.SelectedColor2 = System.Drawing.Color.Transparent;
			this.myBookmarksLabel.SelectedHoverColor1 = System.Drawing.Color.Transparent;
			this.myBookmarksLabel.SelectedHoverColor2 = System.Drawing.Color.Transparent;
			this.myBookmarksLabel.Size = new System.Drawing.Size(248, 24);
			this.myBookmarksLabel.TabIndex = 25;
			this.myBookmarksLabel.Text = "My Bookmarks";
			this.myBookmarksLabel.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// titleLabel
			// 
			this.titleLabel.BackColor = System.Drawing.Color.Transparent;
			this.titleLabel.BackColor1 = System.Drawing.Color.Transparent;
			this.titleLabel.BackColor2 = System.Drawing.Color.Transparent;
			this.titleLabel.BorderHoverColor = System.Drawing.Color.Transparent;
			this.titleLabel.BorderNormalColor = System.Drawing.Color.Transparent;
			this.titleLabel.BorderSelectedColor = System.Drawing.Color.Transparent;
			this.titleLabel.ClickColor1 = System.Drawing.Color.Transparent;
			this.titleLabel.ClickColor2 = System.Drawing.Color.Transparent;
			this.titleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.titleLabel.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.titleLabel.HoverColor1 = System.Drawing.Color.Transparent;
			this.titleLabel.HoverColor2 = System.Drawing.Color.Transparent;
			this.titleLabel.HoverForeColor = System.Drawing.Color.Transparent;
			this.titleLabel.Location = new System.Drawing.Point(48, 8);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.SelectedColor1 = System.Drawing.Color.Transparent;
			this.titleLabel.SelectedColor2 = System.Drawing.Color.Transparent;
			this.titleLabel.SelectedHoverColor1 = System.Drawing.Color.Transparent;
			this.titleLabel.SelectedHoverColor2 = System.Drawing.Color.Transparent;
			this.titleLabel.Size = new System.Drawing.Size(456, 24);
			this.titleLabel.TabIndex = 5;
			this.titleLabel.Text = "Bookmarks - Comic Junkie";
			// 
			// topPanel
			// 
			this.topPanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.topPanel.BackColor1 = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(170)), ((System.Byte)(255)));
			this.topPanel.BackColor2 = System.Drawing.Color.Blue;
			this.topPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.topPanel.Controls.Add(this.previousComicButton);
			this.topPanel.Controls.Add(this.nextComicButton);
			this.topPanel.Controls.Add(this.titleLabel);
			this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.topPanel.Gradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.topPanel.Location = new System.Drawing.Point(0, 0);
			this.topPanel.Name = "topPanel";
			this.topPanel.Size = new System.Drawing.Size(554, 40);
			this.topPanel.TabIndex = 20;
			// 
			// previousComicButton
			// 
			this.previousComicButton.BackColor = System.Drawing.Color.Transparent;
			this.previousComicButton.BackColor1 = System.Drawing.Color.Transparent;
			this.previousComicButton.BackColor2 = System.Drawing.Color.Transparent;
			this.previousComicButton.BorderHover = true;
			this.previousComicButton.BorderSelectedColor = System.Drawing.Color.SeaGreen;
			this.previousComicButton.ClickColor1 = System.Drawing.Color.Blue;
			this.previousComicButton.ClickColor2 = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.previousComicButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.previousComicButton.HoverColor1 = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.previousComicButton.HoverColor2 = System.Drawing.Color.Blue;
			this.previousComicButton.Image = ((System.Drawing.Image)(resources.GetObject("previousComicButton.Image")));
			this.previousComicButton.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.previousComicButton.Location = new System.Drawing.Point(0, 0);
			this.previousComicButton.Name = "previousComicButton";
			this.previousComicButton.Size = new System.Drawing.Size(48, 40);
			this.previousComicButton.TabIndex = 23;
			this.previousComicButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.previousComicButton.Click += new System.EventHandler(this.previousComicButton_Click);
			// 
			// nextComicButton
			// 
			this.nextComicButton.BackColor = System.Drawing.Color.Transparent;
			this.nextComicButton.BackColor1 = System.Drawing.Color.Transparent;
			this.nextComicButton.BackColor2 = System.Drawing.Color.Transparent;
			this.nextComicButton.BorderHover = true;
			this.nextComicButton.BorderSelectedColor = System.Drawing.Color.SeaGreen;
			this.nextComicButton.ClickColor1 = System.Drawing.Color.Blue;
			this.nextComicButton.ClickColor2 = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.nextComicButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.nextComicButton.HoverColor1 = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.nextComicButton.HoverColor2 = System.Drawing.Color.Blue;
			this.nextComicButton.Image = ((System.Drawing.Image)(resources.GetObject("nextComicButton.Image")));
			this.nextComicButton.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.nextComicButton.Location = new System.Drawing.Point(504, 0);
			this.nextComicButton.Name = "nextComicButton";
			this.nextComicButton.Size = new System.Drawing.Size(48, 40);
			this.nextComicButton.TabIndex = 22;
			this.nextComicButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.nextComicButton.Click += new System.EventHandler(this.nextComicButton_Click);
			// 
			// myBookmarksPanel
			// 
			this.myBookmarksPanel.AutoScroll = true;
			this.myBookmarksPanel.Location = new System.Drawing.Point(16, 72);
			this.myBookmarksPanel.Name = "myBookmarksPanel";
			this.myBookmarksPanel.Size = new System.Drawing.Size(248, 352);
			this.myBookmarksPanel.TabIndex = 141;
			// 
			// sharedBookmarksPanel
			// 
			this.sharedBookmarksPanel.AutoScroll = true;
			this.sharedBookmarksPanel.Location = new System.Drawing.Point(296, 72);
			this.sharedBookmarksPanel.Name = "sharedBookmarksPanel";
			this.sharedBookmarksPanel.Size = new System.Drawing.Size(248, 352);
			this.sharedBookmarksPanel.TabIndex = 142;
			// 
			// refreshButton
			// 
			this.refreshButton.BackColor = System.Drawing.Color.Transparent;
			this.refreshButton.BackColor1 = System.Drawing.Color.Transparent;
			this.refreshButton.BackColor2 = System.Drawing.Color.Transparent;
			this.refreshButton.BorderHover = true;
			this.refreshButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.refreshButton.Image = ((System.Drawing.Image)(resources.GetObject("refreshButton.Image")));
			this.refreshButton.Location = new System.Drawing.Point(520, 44);
			this.refreshButton.Name = "refreshButton";
			this.refreshButton.Size = new System.Drawing.Size(24, 24);
			this.refreshButton.TabIndex = 144;
			this.refreshButton.Click += new System.EventHandler(this.refreshButton_Click);
			// 
			// progressBar
			// 
			this.progressBar.BarColor = System.Drawing.Color.LimeGreen;
			this.progressBar.BorderColor = System.Drawing.Color.Black;
			this.progressBar.FillStyle = ColorProgressBar.ColorProgressBar.FillStyles.Dashed;
			this.progressBar.Location = new System.Drawing.Point(464, 48);
			this.progressBar.Maximum = 100;
			this.progressBar.Minimum = 0;
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(80, 15);
			this.progressBar.Step = 10;
			this.progressBar.TabIndex = 145;
			this.progressBar.Value = 0;
			this.progressBar.Visible = false;
			// 
			// BookmarkForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(554, 432);
			this.Controls.Add(this.sharedBookmarksPanel);
			this.Controls.Add(this.myBookmarksPanel);
			this.Controls.Add(this.refreshButton);
			this.Controls.Add(this.myBookmarksLabel);
			this.Controls.Add(this.sharedBookmarksLabel);
			this.Controls.Add(this.topPanel);
			this.Controls.Add(this.progressBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(560, 464);
			this.MinimumSize = new System.Drawing.Size(560, 464);
			this.Name = "BookmarkForm";
			this.Text = "Dilbert Bookmarks - Comic Junkie";
			this.Load += new System.EventHandler(this.BookmarkForm_Load);
			this.topPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Tooltips are attached on Load, using the form's own ToolTip instance.
		/// </summary>
		private void BookmarkForm_Load(object sender, System.EventArgs e)
		{
			ComicTray.Utility.TooltipHelper.SetToolTip(this.previousComicButton,"Previous Comic",this.toolTips);
			ComicTray.Utility.TooltipHelper.SetToolTip(this.nextComicButton,"Next Comic",this.toolTips);
			ComicTray.Utility.TooltipHelper.SetToolTip(this.refreshButton,"Refresh From Server",this.toolTips);
		}

		private void myBookmarksRefreshButton_Click(object sender, System.EventArgs e)
		{
			this.refreshMyBookmarks();
		}
		
		private void bookmarkPanel_RefreshEvent(object sender, System.EventArgs e)
		{
			ComicViewer.RefreshButtonPanel();
			// Refreshes the comic viewer's button panel before rebuilding the own-bookmarks
			// column.
			this.refreshMyBookmarks();
		}

		private void refreshButton_Click(object sender, System.EventArgs e)
		{
			// Forces a web fetch of the shared bookmarks, even when cached data exists.
			this.refreshSharedBookmarks(false, true);
		}

		private void bookmarkPanel_RefreshSharedEvent(object sender, System.EventArgs e)
		{
			// Rebuilds the shared column from stored data; alreadyLoaded true makes it load
			// pictures locally instead of fetching again.
			Delegate deleg = new refreshSharedBookmarkDelegate(this.refreshSharedBookmarks);
			this.Invoke(deleg, new object[] { true, false });
		}

		private void nextComicButton_Click(object sender, System.EventArgs e)
		{
			// Finds the current subscription by ID with a linear scan of the active list, then
			// loads the next one.
			ArrayList subscriptions = SubscriptionList.Singleton.ActiveSubscriptions;
			if(subscriptions.Count == 0)
				return;

			int index = 0;

			foreach(SubscriptionInstance instance in subscriptions)
			{
				if(instance.SubscriptionID == this.subscription.SubscriptionID)
					break;
				index++;
			}

			int newIndex = index+1;
			// Wraps to the first item: with 3 subscriptions and the current one at index 2,
			// newIndex 3 becomes 0. If the current ID is not found, index ends at 3 and newIndex 4
			// also becomes 0.
			if(newIndex >= subscriptions.Count || newIndex <0 )
				newIndex = 0;

			SubscriptionInstance instance2 = ((SubscriptionInstance)subscriptions[newIndex]);
			LoadSubscription(instance2);
		}

		private void previousComicButton_Click(object sender, System.EventArgs e)
		{
			ArrayList subscriptions = SubscriptionList.Singleton.ActiveSubscriptions;
			if(subscriptions.Count == 0)
				return;

			int index = 0;

			foreach(SubscriptionInstance instance in subscriptions)
			{
				if(instance.SubscriptionID == this.subscription.SubscriptionID)
					break;
				index++;
			}

			int newIndex = index-1;
			// Wraps to the last item: from index 0, newIndex -1 becomes Count-1. If the current ID
			// is not found, index equals Count and newIndex is Count-1, which also selects the
			// last item.
			if(newIndex >= subscriptions.Count || newIndex <0 )
				newIndex = subscriptions.Count-1;

			SubscriptionInstance instance2 = ((SubscriptionInstance)subscriptions[newIndex]);
			LoadSubscription(instance2);
		}

		#endregion
	}
}
