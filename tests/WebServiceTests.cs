/*
 * These tests drive each ExternalComicWebServices call against a server and check the returned XML
 * text or the data objects loaded from it. Each test resets the shared singleton state in the
 * constructor and again in Dispose, after logging the user out, so logins and loaded data from one
 * test don't leak into the next. The "server" collection keeps these tests from running in
 * parallel with others in that collection. The Begin... forms wait up to ten seconds on their
 * handle before the later steps rely on the call's effect.
 */
using System;
using System.Threading;
using ComicTray.Data;
using ComicTray.Data.ComicWebServices;
using ComicTray.Utility;
using Xunit;

namespace ComicTray.Tests
{
	/// <summary>
	/// The calls that go through the web service proxy, against the stand-in server
	/// </summary>
	[Collection("server")]
	public class WebServiceTests : IDisposable
	{
		private ExternalComicWebServices service = new ExternalComicWebServices();
		/// <summary>
		/// The current user's hash is the caller identity for every call this proxy makes.
		/// </summary>
		private string me = User.Singleton.UniqueUserHash;

		public WebServiceTests()
		{
			DataTests.ResetState();
		}

		public void Dispose()
		{
			// Logging out before the reset clears any login a test made.
			service.Logout(me);
			DataTests.ResetState();
		}

		[Fact]
		public void RatingsAreSetAndReadBack()
		{
			// Another user's rating of 2 comes first, so adding mine of 4 gives count 2 and
			// overall (2+4)/2 = 3.
			service.SetImageRating("someone else", 1, "20050620", 2);
			Assert.Contains("count=\"2\" overall=\"3\" mine=\"4\"", service.SetImageRating(me, 1, "20050620", 4));
			Assert.Contains("count=\"2\" overall=\"3\" mine=\"4\"", service.GetImageRating(me, 1, "20050620"));
			Assert.Contains("mine=\"5\"", service.SetSubscriptionRating(me, 1, 5));
			Assert.Contains("subscriptionRating count=\"1\"", service.GetSubscriptionRating(me, 1));
		}

		[Fact]
		public void NotesNeedALoginAndAreListed()
		{
			// Before login, adding a note must throw, of any exception type.
			Assert.ThrowsAny<Exception>(delegate { service.AddImageNote(me, 3, "20050620", "first"); });
			service.Login(me, "me@example.com", "Me");
			service.AddImageNote(me, 3, "20050620", "funny one");
			service.AddSubscriptionNote(me, 3, "good comic");
			Assert.Contains("userName=\"Me\" email=\"me@example.com\">funny one</note>", service.GetImageNotes(me, 3, "20050620"));
			Assert.DoesNotContain("good comic", service.GetImageNotes(me, 3, "20050620"));
			Assert.Contains("good comic", service.GetSubscriptionNotes(me, 3));
		}

		[Fact]
		public void AStripSentToALoggedInUserArrivesInTheMessages()
		{
			// Login uses a mixed-case address while comics go to the lowercase one, so delivery is
			// expected to ignore case.
			IAsyncResult login = service.BeginLogin(me, "Me@Example.com", "Me", null, null);
			login.AsyncWaitHandle.WaitOne(10000);
			ExternalComicWebServices friend = new ExternalComicWebServices();
			friend.Login("friend hash", "friend@example.com", "Friend");
			IAsyncResult sent = friend.BeginSendComic("friend hash", "me@example.com", "look", 1, "20050620", null, null);
			sent.AsyncWaitHandle.WaitOne(10000);
			// This sender never logged in, so it counts as anonymous.
			friend.SendComic("stranger hash", "me@example.com", "anon", 1, "20050621");

			// Must be set before loading, so the anonymous strip is filtered out and only the
			// friend's message remains.
			Config.Singleton.AllowReceivingFromAnon = false;
			SubscriptionList.Singleton.LoadFromXML(service.GetSubscriptions(me));
			Assert.Equal(1, AvailableImages.Singleton.Messages.Count);
			MessageInstance message = (MessageInstance)AvailableImages.Singleton.Messages[0];
			Assert.Equal("Friend", message.MessageFrom);
			Assert.Equal("look", message.MessageBody);
			Assert.Equal("20050620", message.ComicDate);
			friend.Logout("friend hash");
		}

		[Fact]
		public void SharedBookmarkEventsAreSubmittedAndLoaded()
		{
			IAsyncResult submit = service.BeginSubmitComicEvent(me, 4, "20050620", "Wedding", "they marry", null, null);
			submit.AsyncWaitHandle.WaitOne(10000);
			BookmarkList.Singleton.LoadSharedBookmarksForSubscription(4, service.RefreshComicEvents(me, 4));
			Assert.Equal("they marry", BookmarkList.Singleton.SharedBookmarks.FindBookmark(4, "20050620").BookmarkDescription);
		}

		[Fact]
		public void VersionInfoIsRead()
		{
			// The expected version, date and URL are the values the server returns.
			VersionInfo info = new VersionInfo(service.GetVersionInfo(me));
			Assert.Equal("1.5.2.0", info.Version);
			Assert.Equal(new DateTime(2005, 10, 1), info.VersionDate);
			Assert.StartsWith(Config.WebServerURL, info.DownloadURL);
		}
	}
}
