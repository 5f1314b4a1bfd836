namespace ComicTray.Client
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.IO;
	using System.Threading;
	using System.Windows.Forms;
	using ComicTray.Components;
	using ComicTray.Data;
	using ComicTray.Data.ComicWebServices;
	using ComicTray.Utility;

	/// <summary>
	/// The start of the program: a form that is never shown and owns the tray icon, its menu and
	/// the refresh timer
	/// </summary>
	public class ComicTrayMain : System.Windows.Forms.Form
	{
		public static ComicTrayMain MainForm = null;
		public ImageMenuManager ImageMenuManager = new ImageMenuManager();
		/// <summary>
		/// The tray menu; each rebuild makes a new one, so that a menu still open is never emptied
		/// </summary>
		public ContextMenu MainMenu = null;

		private NotifyIcon trayIcon = new NotifyIcon();
		/// <summary>
		/// The Config.SelectedIcon that the tray icon was loaded from
		/// </summary>
		private string trayIconName = null;
		private System.Windows.Forms.Timer refreshTimer = new System.Windows.Forms.Timer();
		private Thread refreshThread = null;

		private delegate void refreshDoneDelegate(string subscriptionsXML, string imagesXML);
		private delegate void checkForNewVersionDelegate(bool askedByUser);

		[STAThread]
		public static void Main()
		{
			new StatePersistence().LoadStateFromFile();
			// The ID is read here, once, before the refresh thread and the version check both ask for it
			User user = User.Singleton;
			new ComicTrayMain();
			Application.Run();
		}

		public ComicTrayMain()
		{
			MainForm = this;
			this.CreateHandle();
			this.trayIcon.DoubleClick += new EventHandler(this.trayIcon_DoubleClick);
			this.refreshTimer.Tick += new EventHandler(this.refreshTimer_Tick);
			this.UpdateMainMenu();
			this.trayIcon.Visible = true;
			this.UpdateTimerSettings();

			if (Config.Singleton.CheckForNewComicsOnStartup)
			{
				this.RefreshImages();
			}
			if (Config.Singleton.CheckForUpdatesOnStartup)
			{
				this.BeginInvoke(new checkForNewVersionDelegate(this.CheckForNewVersion), new object[] { false });
			}
			if (Config.Singleton.OpenComicViewerOnStartup)
			{
				this.openFirstUnread();
			}
		}

		#region Menu and icon

		/// <summary>
		/// Rebuilds the tray menu: the strip groups, the messages, the archives of the active
		/// subscriptions and the commands; then the tray icon
		/// </summary>
		public void UpdateMainMenu()
		{
			this.MainMenu = new ContextMenu();
			this.ImageMenuManager.AddImageGroups(this.MainMenu, AvailableImages.Singleton.Available,
				new EventHandler(this.imageMenuItem_Click), new EventHandler(this.markAllAsReadMenuItem_Click));

			if (AvailableImages.Singleton.Messages.Count > 0)
			{
				this.MainMenu.MenuItems.Add("-");
				foreach (MessageInstance message in AvailableImages.Singleton.Messages)
				{
					MessageMenuItem messageItem = new MessageMenuItem();
					messageItem.MenuMessage = message;
					messageItem.Text = message.Name;
					messageItem.Click += new EventHandler(this.messageMenuItem_Click);
					this.MainMenu.MenuItems.Add(messageItem);
				}
			}

			this.MainMenu.MenuItems.Add("-");
			MenuItem archives = this.MainMenu.MenuItems.Add("Archives");
			foreach (SubscriptionInstance subscription in SubscriptionList.Singleton.ActiveSubscriptions)
			{
				SubscriptionMenuItem subscriptionItem = new SubscriptionMenuItem();
				subscriptionItem.MenuSubscription = subscription;
				subscriptionItem.Text = subscription.SubscriptionName;
				subscriptionItem.Click += new EventHandler(this.subscriptionMenuItem_Click);
				archives.MenuItems.Add(subscriptionItem);
			}
			archives.Enabled = archives.MenuItems.Count > 0;
			this.MainMenu.MenuItems.Add("Check for New Comics", new EventHandler(this.checkMenuItem_Click));
			this.MainMenu.MenuItems.Add("Options...", new EventHandler(this.optionsMenuItem_Click));
			this.MainMenu.MenuItems.Add("About...", new EventHandler(this.aboutMenuItem_Click));
			this.MainMenu.MenuItems.Add("-");
			this.MainMenu.MenuItems.Add("Exit", new EventHandler(this.exitMenuItem_Click));
			this.trayIcon.ContextMenu = this.MainMenu;

			this.UpdateTrayIcon();
		}

		/// <summary>
		/// Shows the chosen tray icon (loaded again only when the choice changes), and the number of
		/// unread strips in its text when asked
		/// </summary>
		public void UpdateTrayIcon()
		{
			if (Config.Singleton.SelectedIcon != this.trayIconName)
			{
				try
				{
					string iconPath = Path.Combine(Path.Combine(StatePersistence.ApplicationFilePath, "icons"), Config.Singleton.SelectedIcon + ".png");
					Bitmap iconImage = new Bitmap(iconPath);
					this.trayIcon.Icon = Icon.FromHandle(iconImage.GetHicon());
					iconImage.Dispose();
					this.trayIconName = Config.Singleton.SelectedIcon;
				}
				catch (Exception ex)
				{
					ErrorLog.Log("Unable to load the tray icon " + Config.Singleton.SelectedIcon, ex);
				}
			}
			int unread = AvailableImages.Singleton.Available.CountUnread();
			if (Config.Singleton.ShowUnreadComicsInTray && unread > 0)
			{
				this.trayIcon.Text = String.Format("{0} - {1} unread comic{2}", Config.ApplicationName, unread, unread == 1 ? "" : "s");
			}
			else
			{
				this.trayIcon.Text = Config.ApplicationName;
			}
		}

		private void imageMenuItem_Click(object sender, EventArgs e)
		{
			ImageInstance image = ((ImageMenuItem)sender).MenuImage;
			ComicViewer.OpenComic(image.SubscriptionID, image.ComicDate);
		}

		private void markAllAsReadMenuItem_Click(object sender, EventArgs e)
		{
			((MarkAllAsReadMenuItem)sender).MenuGroup.MenuGroup.MarkAllAsRead();
			this.UpdateMainMenu();
		}

		private void messageMenuItem_Click(object sender, EventArgs e)
		{
			AlertNotifier.NewMessageAlert(((MessageMenuItem)sender).MenuMessage, true);
		}

		private void subscriptionMenuItem_Click(object sender, EventArgs e)
		{
			CalendarForm.OpenCalendar(((SubscriptionMenuItem)sender).MenuSubscription, Dates.GetIDFromDate(DateTime.Now));
		}

		private void checkMenuItem_Click(object sender, EventArgs e)
		{
			this.RefreshImages();
		}

		private void optionsMenuItem_Click(object sender, EventArgs e)
		{
			new SettingsForm(this).ShowDialog();
		}

		private void aboutMenuItem_Click(object sender, EventArgs e)
		{
			new About().ShowDialog();
		}

		private void exitMenuItem_Click(object sender, EventArgs e)
		{
			this.refreshTimer.Stop();
			new StatePersistence().SaveStateToFile();
			this.trayIcon.Visible = false;
			Application.Exit();
		}

		private void trayIcon_DoubleClick(object sender, EventArgs e)
		{
			if (Config.Singleton.DoubleClickEnabled)
			{
				this.openFirstUnread();
			}
		}

		private void openFirstUnread()
		{
			foreach (ImageInstance image in AvailableImages.Singleton.Available.FindAllImages())
			{
				if (!image.IsRead)
				{
					ComicViewer.OpenComic(image.SubscriptionID, image.ComicDate);
					return;
				}
			}
		}

		#endregion

		#region Refresh

		/// <summary>
		/// Refreshes every Config.RefreshEveryXMin minutes; 0 turns the refresh off
		/// </summary>
		public void UpdateTimerSettings()
		{
			this.refreshTimer.Stop();
			if (Config.Singleton.RefreshEveryXMin > 0)
			{
				this.refreshTimer.Interval = Config.Singleton.RefreshEveryXMin * 60000;
				this.refreshTimer.Start();
			}
		}

		private void refreshTimer_Tick(object sender, EventArgs e)
		{
			this.RefreshImages();
		}

		/// <summary>
		/// Fetches the subscriptions with the user status and the strips of the active
		/// subscriptions on a worker thread, then loads them on this form's thread
		/// </summary>
		public void RefreshImages()
		{
			if (this.refreshThread != null && this.refreshThread.IsAlive)
			{
				return;
			}
			this.refreshThread = new Thread(new ThreadStart(this.fetchImages));
			this.refreshThread.IsBackground = true;
			this.refreshThread.Start();
		}

		private void fetchImages()
		{
			try
			{
				ExternalComicWebServices service = new ExternalComicWebServices();
				string subscriptionsXML = service.GetSubscriptions(User.Singleton.UniqueUserHash);
				string imagesXML = service.GetAvailableImages(User.Singleton.UniqueUserHash, SubscriptionList.Singleton.GetActiveSubscriptionIDs());
				this.Invoke(new refreshDoneDelegate(this.refreshDone), new object[] { subscriptionsXML, imagesXML });
			}
			catch (Exception ex)
			{
				ErrorLog.Log("Unable to check for new comics", ex);
			}
		}

		/// <summary>
		/// Loads what the service sent, rebuilds the menu, alerts for strips and messages that were
		/// not there before, and saves the state
		/// </summary>
		private void refreshDone(string subscriptionsXML, string imagesXML)
		{
			ArrayList imagesBefore = AvailableImages.Singleton.Available.FindAllImages();
			int messagesBefore = AvailableImages.Singleton.Messages.Count;
			SubscriptionList.Singleton.LoadFromXML(subscriptionsXML);
			AvailableImages.Singleton.LoadFromXML(imagesXML);
			this.UpdateMainMenu();
			ComicViewer.RefreshButtonPanel();

			foreach (ImageInstance image in AvailableImages.Singleton.Available.FindAllImages())
			{
				if (image.IsNew && !imagesBefore.Contains(image))
				{
					AlertNotifier.NewComicAlert();
					break;
				}
			}
			for (int i = messagesBefore; i < AvailableImages.Singleton.Messages.Count; i++)
			{
				AlertNotifier.NewMessageAlert((MessageInstance)AvailableImages.Singleton.Messages[i], false);
			}
			new StatePersistence().SaveStateToFile();
		}

		#endregion

		/// <summary>
		/// Offers the newer version that the service names; when the user asked, says so when
		/// there is none
		/// </summary>
		public void CheckForNewVersion(bool askedByUser)
		{
			try
			{
				VersionInfo info = new VersionInfo(new ExternalComicWebServices().GetVersionInfo(User.Singleton.UniqueUserHash));
				if (new Version(info.Version) > new Version(Config.Singleton.ApplicationVersion))
				{
					string question = String.Format("Version {0} of {1} is available.\n{2}\n\nDownload it now?",
						info.Version, Config.ApplicationName, info.FeaturesUpdated);
					if (MessageBox.Show(question, "New Version - " + Config.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
					{
						NativeMethods.OpenIE(info.DownloadURL);
					}
				}
				else if (askedByUser)
				{
					MessageBox.Show("You have the latest version, " + Config.Singleton.ApplicationVersion + ".", Config.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			catch (Exception ex)
			{
				ErrorLog.Log("Unable to check for a new version", ex);
				if (askedByUser)
				{
					MessageBox.Show("Unable to check for a new version.", Config.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}
	}
}
