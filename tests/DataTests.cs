/*
 * Checks parsing, merging and saving of the program's data singletons, using fixed XML strings in
 * place of server replies. Each test gets its own temporary folder for saved files, deleted in
 * Dispose. ResetState empties the singletons before and after each test and is also used by the
 * client tests. Parallel test runs are disabled for the whole assembly because every test shares
 * these singletons.
 */
using System;
using System.Collections;
using System.IO;
using ComicTray.Components;
using ComicTray.Data;
using ComicTray.Utility;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ComicTray.Tests
{
	/// <summary>
	/// The data: configuration, subscriptions, strips, messages, bookmarks and the saved state
	/// </summary>
	public class DataTests : IDisposable
	{
		/// <summary>
		/// Zig (id 2) runs Monday to Friday and Sunny Side (id 5) only on Sunday: the days string
		/// starts with Monday and ends with Sunday. Message 7 comes from "friend" and message 8
		/// from "anonymous", so the sharing filters keep 0, 1 or 2 of them.
		/// </summary>
		public const string SubscriptionsXML =
			"<subscriptions>" +
			"<activeSubscriptions startupID=\"2\" startupName=\"Zig\">" +
			"<subscription name=\"Zig\" shortname=\"zig\" id=\"2\" days=\"1111100\" started=\"1/3/2000\" />" +
			"</activeSubscriptions>" +
			"<availableSubscriptions lastUpdated=\"6/1/2005\">" +
			"<subscriptionGroup name=\"Classics\">" +
			"<subscription name=\"Zig\" shortname=\"zig\" id=\"2\" days=\"1111100\" started=\"1/3/2000\" />" +
			"<subscription name=\"Sunny Side\" shortname=\"sunny\" id=\"5\" days=\"0000001\" started=\"1/3/2000\" />" +
			"</subscriptionGroup>" +
			"</availableSubscriptions>" +
			"<userStatus><registered>false</registered><expiresOn>7/1/2005</expiresOn><messages>" +
			"<message id=\"7\" title=\"Hi\" from=\"friend\" body=\"look\" subscriptionid=\"2\" comicdate=\"20050620\" sent=\"6/20/2005\" />" +
			"<message id=\"8\" title=\"Yo\" from=\"anonymous\" sent=\"6/20/2005\" />" +
			"</messages></userStatus>" +
			"</subscriptions>";

		/// <summary>
		/// Two Zig strips, hashed as h21 and h22; extraImage is placed inside the same group to add
		/// a third.
		/// </summary>
		public static string ImagesXML(string extraImage)
		{
			return "<images baseUrl=\"http://127.0.0.1/\" lastUpdated=\"6/22/2005\">" +
				"<group name=\"Classics\">" +
				"<image subscription=\"2\" date=\"20050621\" name=\"Zig\" url=\"h21\" />" +
				"<image subscription=\"2\" date=\"20050622\" name=\"Zig\" url=\"h22\" />" +
				extraImage +
				"</group></images>";
		}

		private string folder;

		public DataTests()
		{
			// A new GUID per test keeps saved files of different tests apart.
			folder = Path.Combine(Path.GetTempPath(), "comictray-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			ResetState();
		}

		public void Dispose()
		{
			Directory.Delete(folder, true);
			ResetState();
		}

		/// <summary>
		/// Empties the program's singletons so that each test starts from nothing
		/// </summary>
		public static void ResetState()
		{
			// Replaces the collections with new empty ones and restores the default message
			// filters: anonymous senders allowed, not only trusted ones, and no trusted users.
			AvailableImages.Singleton.Available = new ImageGroup();
			AvailableImages.Singleton.Messages.Clear();
			SubscriptionList.Singleton.ActiveSubscriptions.Clear();
			SubscriptionList.Singleton.AvailableSubscriptions.Clear();
			BookmarkList.Singleton.MyBookmarks = new BookmarkGroup();
			BookmarkList.Singleton.SharedBookmarks = new BookmarkGroup();
			Config.Singleton.AllowReceivingFromAnon = true;
			Config.Singleton.AllowReceivingOnlyFromTrusted = false;
			Config.Singleton.TrustedUserList = new ArrayList();
		}

		[Fact]
		public void SubscriptionsAreParsedFromTheServer()
		{
			SubscriptionList.Singleton.LoadFromXML(SubscriptionsXML);
			// The active ids come back as a comma-separated string; see "2,9" further down.
			Assert.Equal("2", SubscriptionList.Singleton.GetActiveSubscriptionIDs());
			Assert.Equal(2, SubscriptionList.Singleton.StartupSubscriptionID);
			SubscriptionInstance sunny = SubscriptionList.FindSubscription(5, SubscriptionList.Singleton.AvailableSubscriptions);
			Assert.True(sunny.DayIncluded(DayOfWeek.Sunday));
			Assert.False(sunny.DayIncluded(DayOfWeek.Monday));
			Assert.False(AvailableImages.Singleton.IsUserRegistered);
			// The expiry date "7/1/2005" is read month first, as July 1.
			Assert.Equal(new DateTime(2005, 7, 1), AvailableImages.Singleton.TrialExpiration);
		}

		[Fact]
		public void StripsKeepTheirReadAndNewFlagsAcrossLoads()
		{
			AvailableImages.Singleton.LoadFromXML(ImagesXML(""));
			// Both strips are new on a first load.
			Assert.Equal(2, AvailableImages.Singleton.Available.CountNew);
			AvailableImages.Singleton.LookupHashedURL("h21").IsRead = true;

			// Reloading with a third strip: h21 keeps its read flag, h22 loses its new flag, and
			// only h23 is new, which leaves h22 and h23 unread.
			AvailableImages.Singleton.LoadFromXML(ImagesXML("<image subscription=\"2\" date=\"20050623\" name=\"Zig\" url=\"h23\" />"));
			Assert.True(AvailableImages.Singleton.LookupHashedURL("h21").IsRead);
			Assert.False(AvailableImages.Singleton.LookupHashedURL("h22").IsNew);
			Assert.True(AvailableImages.Singleton.LookupHashedURL("h23").IsNew);
			Assert.Equal(2, AvailableImages.Singleton.Available.CountUnread());
			// The strip URL is made from the images' baseUrl, the subscription, the date id and
			// the user's session hash.
			Assert.Equal("http://127.0.0.1/viewcomic.aspx?subscriptionid=2&date=20050622&session=" + User.Singleton.UniqueUserHash,
				AvailableImages.Singleton.BuildURL(2, "20050622"));
		}

		[Fact]
		public void MessagesAreFilteredBySharingSettingsAndKeptAcrossSaves()
		{
			Config.Singleton.AllowReceivingFromAnon = false;
			SubscriptionList.Singleton.LoadFromXML(SubscriptionsXML);
			// With anonymous senders refused, only message 7 from "friend" is kept.
			Assert.Equal(1, AvailableImages.Singleton.Messages.Count);

			// the same message again is not added twice
			SubscriptionList.Singleton.LoadFromXML(SubscriptionsXML);
			Assert.Equal(1, AvailableImages.Singleton.Messages.Count);

			string file = Path.Combine(folder, "images.xml");
			AvailableImages.Singleton.SaveToFile(file);
			AvailableImages.Singleton.Messages.Clear();
			AvailableImages.Singleton.LoadFromFile(file);
			MessageInstance message = (MessageInstance)AvailableImages.Singleton.Messages[0];
			Assert.Equal(7, message.MessageID);
			Assert.Equal("friend", message.MessageFrom);
			// After a save and load, message 7 is named "Comic Received", not by its title "Hi".
			Assert.Equal("Comic Received", message.Name);
		}

		[Fact]
		public void OnlyTrustedSendersAreKeptWhenAsked()
		{
			Config.Singleton.AllowReceivingOnlyFromTrusted = true;
			Config.Singleton.TrustedUserList.Add("someone else");
			SubscriptionList.Singleton.LoadFromXML(SubscriptionsXML);
			// With only trusted senders allowed, neither message passes, since neither "friend"
			// nor "anonymous" is in the list, even though anonymous senders are allowed.
			Assert.Equal(0, AvailableImages.Singleton.Messages.Count);

			Config.Singleton.TrustedUserList.Add("friend");
			SubscriptionList.Singleton.LoadFromXML(SubscriptionsXML);
			// Adding "friend" lets message 7 through; message 8 from "anonymous" is still dropped.
			Assert.Equal(1, AvailableImages.Singleton.Messages.Count);
		}

		[Fact]
		public void BookmarksAreAddedReplacedFoundAndSaved()
		{
			BookmarkGroup mine = BookmarkList.Singleton.MyBookmarks;
			mine.AddEditBookmark(2, "20050622", "Late", "");
			mine.AddEditBookmark(2, "20050601", "Early", "first one");
			// A second bookmark for the same comic and date replaces the first, so "Late" becomes
			// "Best" and two bookmarks remain.
			mine.AddEditBookmark(2, "20050622", "Best", "the best");
			Assert.Equal("Best", mine.FindBookmark(2, "20050622").BookmarkName);
			Assert.Null(mine.FindBookmark(5, "20050622"));
			ArrayList active = mine.FindActiveBookmarks();
			Assert.Equal(2, active.Count);
			// Early, dated 20050601, heads the active list, although the 20050622 bookmark was
			// added and edited around it.
			Assert.Equal("Early", ((BookmarkInstance)active[0]).BookmarkName);

			// An inactive bookmark is not found after the save and load below.
			mine.FindBookmark(2, "20050601").IsActive = false;
			BookmarkList.Singleton.LoadSharedBookmarksForSubscription(2,
				"<bookmarks><group subscription=\"2\"><bookmark subscription=\"2\" date=\"20050610\" name=\"Shared\">text</bookmark></group></bookmarks>");
			string file = Path.Combine(folder, "bookmarks.xml");
			BookmarkList.Singleton.SaveToFile(file);
			ResetState();
			BookmarkList.Singleton.LoadFromFile(file);
			Assert.Null(BookmarkList.Singleton.MyBookmarks.FindBookmark(2, "20050601"));
			Assert.Equal("the best", BookmarkList.Singleton.MyBookmarks.FindBookmark(2, "20050622").BookmarkDescription);
			// Shared bookmarks are saved and loaded along with the user's own.
			Assert.Equal("text", BookmarkList.Singleton.SharedBookmarks.FindBookmark(2, "20050610").BookmarkDescription);
		}

		[Fact]
		public void SharedBookmarksOfASubscriptionAreReplaced()
		{
			BookmarkList.Singleton.LoadSharedBookmarksForSubscription(2,
				"<b><group subscription=\"2\"><bookmark subscription=\"2\" date=\"20050610\" name=\"Old\" /></group></b>");
			BookmarkList.Singleton.LoadSharedBookmarksForSubscription(2,
				"<b><group subscription=\"2\"><bookmark subscription=\"2\" date=\"20050611\" name=\"New\" /></group></b>");
			// A second load for the same subscription replaces its shared bookmarks, leaving just
			// "New".
			Assert.Null(BookmarkList.Singleton.SharedBookmarks.FindBookmark(2, "20050610"));
			Assert.Equal("New", BookmarkList.Singleton.SharedBookmarks.FindBookmark(2, "20050611").BookmarkName);
			Assert.Equal(1, BookmarkList.Singleton.SharedBookmarks.Contents.Count);
		}

		[Fact]
		public void StateIsSavedAndLoadedBesideTheProgram()
		{
			// The path is a plain directory, not a file: URI.
			Assert.False(StatePersistence.ApplicationFilePath.StartsWith("file:"));
			Assert.True(Directory.Exists(StatePersistence.ApplicationFilePath));

			SubscriptionList.Singleton.LoadFromXML(SubscriptionsXML);
			// a comic whose start date is not known
			SubscriptionInstance plain = new SubscriptionInstance();
			plain.SubscriptionID = 9;
			plain.SubscriptionName = "Plain";
			plain.ShortName = "plain";
			SubscriptionList.Singleton.ActiveSubscriptions.Add(plain);
			AvailableImages.Singleton.LoadFromXML(ImagesXML(""));
			AvailableImages.Singleton.LookupHashedURL("h22").IsRead = true;
			BookmarkList.Singleton.MyBookmarks.AddEditBookmark(2, "20050622", "Best", "");
			Config.Singleton.CacheThumbnailsSize = 9;
			new StatePersistence().SaveStateToFile();

			ResetState();
			// Set to 5 before loading, so 9 can only come from the saved state.
			Config.Singleton.CacheThumbnailsSize = 5;
			new StatePersistence().LoadStateFromFile();
			Assert.Equal(9, Config.Singleton.CacheThumbnailsSize);
			Assert.Equal("2,9", SubscriptionList.Singleton.GetActiveSubscriptionIDs());
			Assert.True(AvailableImages.Singleton.LookupHashedURL("h22").IsRead);
			Assert.False(AvailableImages.Singleton.LookupHashedURL("h22").IsNew);
			// Both messages come back because ResetState allows anonymous senders again.
			Assert.Equal(2, AvailableImages.Singleton.Messages.Count);
			Assert.NotNull(BookmarkList.Singleton.MyBookmarks.FindBookmark(2, "20050622"));
			// Cleanup: restores the cache size and deletes the config folder the save left beside
			// the program.
			Config.Singleton.CacheThumbnailsSize = 5;
			Directory.Delete(Path.Combine(StatePersistence.ApplicationFilePath, "config"), true);
		}
	}
}
