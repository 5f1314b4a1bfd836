using System;
using System.IO;
using System.Windows.Forms;
using ComicTray.Client;
using ComicTray.Components;
using ComicTray.Data;
using ComicTray.Utility;
using Xunit;

namespace ComicTray.Tests
{
	/// <summary>
	/// The tray program, its viewer and its archive, against the stand-in server
	/// </summary>
	[Collection("server")]
	public class ClientTests : IDisposable
	{
		private ComicTrayMain main;
		/// <summary>
		/// Kept so that Dispose can restore the fixture's server URL after serverDown has pointed
		/// it at a dead port.
		/// </summary>
		private string live = Config.WebServerURL;

		public ClientTests()
		{
			DataTests.ResetState();
			// Startup checks and popups are turned off before ComicTrayMain is built on the last
			// line of this constructor.
			Config.Singleton.CheckForNewComicsOnStartup = false;
			Config.Singleton.CheckForUpdatesOnStartup = false;
			Config.Singleton.ShowPopupsForComics = false;
			Config.Singleton.ShowPopupsForMessages = false;
			SubscriptionList.Singleton.LoadFromXML(new ComicTray.Data.ComicWebServices.ExternalComicWebServices().GetSubscriptions(User.Singleton.UniqueUserHash));
			main = new ComicTrayMain();
		}

		public void Dispose()
		{
			// Copied first because disposing a form takes it out of Application.OpenForms, and
			// changing that collection while enumerating it would throw.
			foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
			{
				form.Dispose();
			}
			main.Dispose();
			Config.WebServerURL = live;
			Config.Singleton.LoggedIn = false;
			DataTests.ResetState();
			// Restores the cache settings that the thumbnail trim test changes.
			Config.Singleton.CacheThumbnails = true;
			Config.Singleton.CacheThumbnailsSize = 5;
		}

		private void subscribe(int subscriptionID)
		{
			// Activates a comic by adding its entry from the available list to the active list.
			SubscriptionList.Singleton.ActiveSubscriptions.Add(SubscriptionList.FindSubscription(subscriptionID, SubscriptionList.Singleton.AvailableSubscriptions));
		}

		/// <summary>
		/// Loads the strips of the active subscriptions through the program's own refresh
		/// </summary>
		private void refresh()
		{
			main.RefreshImages();
			// A GroupMenuItem at the top of the menu shows that the refresh has built the strip
			// groups.
			Assert.True(Pump.Until(delegate { return main.MainMenu.MenuItems[0] is GroupMenuItem; }));
		}

		[Fact]
		public void RefreshBringsStripsIntoTheMenuAndKeepsReadFlags()
		{
			subscribe(5);
			main.RefreshImages();
			string today = Dates.GetIDFromDate(DateTime.Today);
			Assert.True(Pump.Until(delegate { return main.ImageMenuManager.FindImage(main.MainMenu, 5, today) != null; }));
			GroupMenuItem group = (GroupMenuItem)main.MainMenu.MenuItems[0];
			// The group title carries a count that falls to 6 once one of the strips is marked
			// read, as the assertion below shows.
			Assert.Equal("Space Cats (7)", group.Text);

			ImageMenuItem item = main.ImageMenuManager.FindImage(main.MainMenu, 5, today);
			item.MenuImage.IsRead = true;
			ContextMenu shown = main.MainMenu;
			main.RefreshImages();
			// A refresh builds new menu items, so the wait ends once today's strip is a different
			// object from the one marked read.
			Assert.True(Pump.Until(delegate { return main.ImageMenuManager.FindImage(main.MainMenu, 5, today) != item; }));
			// a menu still open during the refresh keeps its items
			Assert.Same(item, main.ImageMenuManager.FindImage(shown, 5, today));
			// The read flag set on the old item survives the reload and shows as a check mark.
			Assert.True(main.ImageMenuManager.FindImage(main.MainMenu, 5, today).Checked);
			Assert.Equal("Space Cats (6)", main.MainMenu.MenuItems[0].Text);
			// Comic 4 was never subscribed, so no item exists for it.
			Assert.Null(main.ImageMenuManager.FindImage(main.MainMenu, 4, today));
		}

		[Fact]
		public void AStripOpensInTheViewerWithItsNeighbours()
		{
			subscribe(5);
			refresh();
			string date = Dates.GetIDFromDate(DateTime.Today.AddDays(-3));
			// Opens the strip of three days ago, so its neighbours are four days ago and two days
			// ago.
			ComicViewer.OpenComic(5, date);

			ComicBrowser browser = (ComicBrowser)Pump.Find(ComicViewer.ComicWindow, "browserPanel");
			Assert.Equal(AvailableImages.Singleton.BuildURL(5, date), browser.Html.LocationURL);
			Control back = Pump.Find(ComicViewer.ComicWindow, "backButton");
			Control forward = Pump.Find(ComicViewer.ComicWindow, "forwardButton");
			// Both buttons are enabled only once neighbours exist on both sides.
			Assert.True(Pump.Until(delegate { return back.Enabled && forward.Enabled; }));
			Assert.Equal(Dates.GetIDFromDate(DateTime.Today.AddDays(-4)), browser.PreviousDate);
			Assert.Equal(Dates.GetIDFromDate(DateTime.Today.AddDays(-2)), browser.NextDate);
			// The previous strip's thumbnail is expected on disk at the path Thumbnails gives for
			// it.
			Assert.True(File.Exists(Thumbnails.GetThumbnailPath(SubscriptionList.FindSubscription(5, SubscriptionList.Singleton.ActiveSubscriptions), browser.PreviousDate)));
		}

		[Fact]
		public void TheArchiveLaysOutTheMonthAndLoadsThePublishingDays()
		{
			// Office Hours is published Monday to Friday; November 2026 starts on a Sunday
			subscribe(3);
			refresh();
			SubscriptionInstance office = SubscriptionList.FindSubscription(3, SubscriptionList.Singleton.AvailableSubscriptions);
			CalendarForm calendar = CalendarForm.OpenCalendar(office, "20261111");
			// Rows run Monday to Sunday, so Nov 30 is the Monday of week 6, and Tuesday of that
			// row is Dec 1 and stays hidden. The wait is needed because the tags are filled in
			// after the form opens.
			Assert.True(Pump.Until(delegate { return "20261130".Equals(Pump.Find(calendar, "week6MonPicture").Tag); }));
			Assert.True(Pump.Until(delegate { return !Pump.Find(calendar, "week6TuePicture").Visible; }));
			// Nov 2 to Nov 6 fill the second row; Saturday Nov 7 is no publishing day and gets no
			// tag.
			Assert.Equal("20261102", Pump.Find(calendar, "week2MonPicture").Tag);
			Assert.Equal("20261106", Pump.Find(calendar, "week2FriPicture").Tag);
			Assert.Null(Pump.Find(calendar, "week2SatPicture").Tag);
			// Nov 1 is the Sunday that closes week 1: its cell is shown but untagged, while Monday
			// to Saturday of that row fall before the month and are hidden.
			Assert.True(Pump.Find(calendar, "week1SunPicture").Visible);
			Assert.Null(Pump.Find(calendar, "week1SunPicture").Tag);
			Assert.False(Pump.Find(calendar, "week1MonPicture").Visible);
		}

		[Fact]
		public void TrustedUsersEditedInTheirFormDecideWhichMessagesAreKept()
		{
			Config.Singleton.AllowReceivingOnlyFromTrusted = true;
			TrustedUsersForm form = new TrustedUsersForm();
			form.Show();
			Pump.Find(form, "userText").Text = "friend";
			((Button)Pump.Find(form, "addButton")).PerformClick();
			((Button)Pump.Find(form, "okButton")).PerformClick();
			// Only OK writes the edited list back into the configuration.
			Assert.Equal(new object[] { "friend" }, Config.Singleton.TrustedUserList.ToArray());

			form = new TrustedUsersForm();
			form.Show();
			Pump.Find(form, "userText").Text = "stranger";
			((Button)Pump.Find(form, "addButton")).PerformClick();
			// Closing without OK leaves "stranger" out of the list.
			form.Close();
			Assert.Equal(1, Config.Singleton.TrustedUserList.Count);
		}

		/// <summary>
		/// Points the program at a port where nothing answers, as when the network is down
		/// </summary>
		private void serverDown()
		{
			// Nothing listens on port 1, so every request to the server fails.
			Config.WebServerURL = "http://localhost:1/";
		}

		/// <summary>
		/// Opens a modal dialog, clicks its button, and tells whether the dialog was still open
		/// with the button given back once the call ended
		/// </summary>
		private bool keptOpen(Form dialog, string buttonName, MethodInvoker open)
		{
			// A modal dialog blocks open() until it closes, so a WinForms timer that ticks inside
			// its message loop does the clicking.
			bool buttonBack = false;
			int ticks = 0;
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				Control button = Pump.Find(dialog, buttonName);
				// The first tick clicks; later ticks wait for the button to be enabled again, or
				// give up after 200 ticks (about 20 s at 100 ms), then record the state and close
				// the dialog so that open() returns.
				if (ticks++ == 0)
				{
					Pump.Click(button);
				}
				else if (button.Enabled || ticks > 200)
				{
					buttonBack = button.Enabled;
					timer.Stop();
					dialog.Close();
				}
			};
			timer.Start();
			open();
			timer.Dispose();
			return buttonBack;
		}

		[Fact]
		public void ALoginOrLogoutThatFailsChangesNothing()
		{
			serverDown();
			// The same failing login is tried through both forms that offer it.
			foreach (Form form in new Form[] { new LoginForm(), new SettingsForm(main) })
			{
				Config.Singleton.LoggedIn = false;
				form.Show();
				Pump.Find(form, "emailTextBox").Text = "me@example.com";
				Control login = Pump.Find(form, "loginButton");
				Pump.Click(login);
				// The button is disabled while a request is pending and enabled again after it
				// fails.
				Assert.True(Pump.Until(delegate { return login.Enabled; }));
				Assert.False(Config.Singleton.LoggedIn);
				Assert.Equal("Login", login.Text);
			}
			// Logging out also needs the server, so with it down the user stays logged in.
			Config.Singleton.LoggedIn = true;
			LoginForm logout = new LoginForm();
			logout.Show();
			Control button = Pump.Find(logout, "loginButton");
			Pump.Click(button);
			Assert.True(Pump.Until(delegate { return button.Enabled; }));
			Assert.True(Config.Singleton.LoggedIn);
		}

		[Fact]
		public void ASendOrBookmarkThatFailsKeepsItsDialogOpen()
		{
			serverDown();
			SubscriptionInstance office = SubscriptionList.FindSubscription(3, SubscriptionList.Singleton.AvailableSubscriptions);
			SendComicForm send = new SendComicForm();
			Pump.Find(send, "emailText").Text = "friend@example.com";
			// The send fails with the server down; true means the dialog stayed open with its
			// button enabled again.
			Assert.True(keptOpen(send, "sendComicButton", delegate { send.Open(null, office, "20261201"); }));

			BookmarkComicForm bookmark = new BookmarkComicForm();
			Pump.Find(bookmark, "titleText").Text = "Wedding";
			((CheckBox)Pump.Find(bookmark, "submitBookmarkCheck")).Checked = true;
			Assert.True(keptOpen(bookmark, "bookmarkComicButton", delegate { bookmark.Open(null, office, "20261201"); }));
			// The bookmark is kept locally even though sharing it with the server failed.
			Assert.Equal("Wedding", BookmarkList.Singleton.MyBookmarks.FindBookmark(3, "20261201").BookmarkName);
		}

		[Fact]
		public void NotesAndSharedBookmarksThatFailToLoadCanBeRefreshed()
		{
			serverDown();
			SubscriptionInstance office = SubscriptionList.FindSubscription(3, SubscriptionList.Singleton.AvailableSubscriptions);
			NotesForm notes = new NotesForm();
			notes.Show();
			notes.LoadForm(office, "20261201");
			// A refresh button appears once the notes fail to load.
			Assert.True(Pump.Until(delegate { return Pump.Find(notes, "refreshButton").Visible; }));

			BookmarkForm.OpenBookmarks(office);
			Assert.True(Pump.Until(delegate { return Pump.Find(BookmarkForm.BookmarkWindow, "refreshButton").Visible; }));
		}

		[Fact]
		public void TheThumbnailCacheIsTrimmedOldestFirst()
		{
			string folder = Path.Combine(Path.Combine(Directory.GetCurrentDirectory(), "thumbs"), "trim");
			Directory.CreateDirectory(folder);
			string[] names = { "old.png", "middle.png", "new.png" };
			for (int i = 0; i < names.Length; i++)
			{
				string file = Path.Combine(folder, names[i]);
				File.WriteAllBytes(file, new byte[600 * 1024]);
				// Write times of 3, 2 and 1 days ago make old.png the oldest and new.png the
				// newest.
				File.SetLastWriteTime(file, DateTime.Now.AddDays(i - 3));
			}
			// With a limit of 1 the test expects two of the three 600 KB files to go, oldest
			// first, leaving only new.png.
			Config.Singleton.CacheThumbnailsSize = 1;
			Thumbnails.CleanThumbnailsDirectory();
			Assert.Equal(new string[] { Path.Combine(folder, "new.png") }, Directory.GetFiles(folder));

			// With caching off, every file goes, including those in subfolders of thumbs.
			Config.Singleton.CacheThumbnails = false;
			Thumbnails.CleanThumbnailsDirectory();
			Assert.Empty(Directory.GetFiles(folder));
		}
	}
}
