// Stand-in for the comic web service (comicservices.asmx) and its image pages (viewcomic.aspx,
// viewthumbnail.aspx), which cannot be had here. It listens on 127.0.0.1 at the port given on its
// command line, answers the SOAP calls of ComicTray's ExternalComicWebServices proxy from state it
// keeps in memory, and draws the strips and thumbnails it serves. It never grants a licence: every
// user is answered as unregistered, with a trial that ends a fixed number of days after the server
// first saw that user.
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml;

namespace ComicServer
{
	/// <summary>
	/// One comic of the catalog
	/// </summary>
	public class Comic
	{
		public int ID;
		public string Name;
		public string ShortName;
		public string Days;
		public DateTime Started;
		public string Group;

		public bool PublishedOn(DateTime date)
		{
			int index = ((int)date.DayOfWeek + 6) % 7;
			return date >= this.Started && this.Days[index] == '1';
		}
	}

	/// <summary>
	/// The server: catalog, state and request handling
	/// </summary>
	public class Server
	{
		private const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";
		private const string Service = "http://tempuri.org/";

		private HttpListener listener = new HttpListener();
		private ArrayList comics = new ArrayList();
		private string version, versionDate, features;
		private int trialDays;
		private object lockObject = new object();

		private Hashtable firstSeen = new Hashtable();
		private Hashtable logins = new Hashtable();
		private Hashtable ratings = new Hashtable();
		private Hashtable notes = new Hashtable();
		private Hashtable events = new Hashtable();
		private Hashtable pendingMessages = new Hashtable();
		private int nextMessageID = 1;

		public string BaseURL;

		public static void Main(string[] args)
		{
			int port = args.Length > 0 ? int.Parse(args[0]) : 8790;
			Server server = new Server(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "catalog.xml"), port);
			server.Start();
			Console.WriteLine("Comic server listening at " + server.BaseURL);
			Thread.Sleep(Timeout.Infinite);
		}

		public Server(string catalogPath, int port)
		{
			this.BaseURL = "http://127.0.0.1:" + port + "/";
			XmlDocument doc = new XmlDocument();
			doc.Load(catalogPath);
			XmlElement root = doc.DocumentElement;
			this.version = root.GetAttribute("version");
			this.versionDate = root.GetAttribute("versionDate");
			this.features = root.GetAttribute("features");
			this.trialDays = int.Parse(root.GetAttribute("trialDays"));
			foreach (XmlElement node in root.GetElementsByTagName("comic"))
			{
				Comic comic = new Comic();
				comic.ID = int.Parse(node.GetAttribute("id"));
				comic.Name = node.GetAttribute("name");
				comic.ShortName = node.GetAttribute("shortname");
				comic.Days = node.GetAttribute("days");
				comic.Started = DateTime.ParseExact(node.GetAttribute("started"), "yyyy-MM-dd", CultureInfo.InvariantCulture);
				comic.Group = node.GetAttribute("group");
				this.comics.Add(comic);
			}
			this.listener.Prefixes.Add(this.BaseURL);
		}

		public void Start()
		{
			this.listener.Start();
			Thread thread = new Thread(new ThreadStart(this.listen));
			thread.IsBackground = true;
			thread.Start();
		}

		public void Stop()
		{
			this.listener.Close();
		}

		private void listen()
		{
			while (this.listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = this.listener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				ThreadPool.QueueUserWorkItem(new WaitCallback(this.handle), context);
			}
		}

		private void handle(object state)
		{
			HttpListenerContext context = (HttpListenerContext)state;
			HttpListenerResponse response = context.Response;
			try
			{
				string path = context.Request.Url.AbsolutePath.ToLower();
				byte[] body;
				if (path.EndsWith("comicservices.asmx"))
				{
					string request = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
					body = this.answerSoap(request, response);
					response.ContentType = "text/xml; charset=utf-8";
				}
				else if (path.EndsWith("viewcomic.aspx") || path.EndsWith("viewthumbnail.aspx"))
				{
					Comic comic = this.findComic(int.Parse(context.Request.QueryString["subscriptionid"]));
					DateTime date = DateTime.ParseExact(context.Request.QueryString["date"], "yyyyMMdd", CultureInfo.InvariantCulture);
					if (comic == null || !comic.PublishedOn(date) || date > DateTime.Today)
					{
						response.StatusCode = 404;
						body = Encoding.UTF8.GetBytes("No such strip");
					}
					else
					{
						body = draw(comic, date, path.EndsWith("viewthumbnail.aspx"));
						response.ContentType = "image/png";
					}
				}
				else
				{
					body = Encoding.UTF8.GetBytes("Comic server page " + context.Request.Url.PathAndQuery);
					response.ContentType = "text/plain";
				}
				response.ContentLength64 = body.Length;
				response.OutputStream.Write(body, 0, body.Length);
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e);
				response.StatusCode = 500;
			}
			response.Close();
		}

		/// <summary>
		/// Draws a strip (three panels) or its thumbnail, with the comic's name and the date
		/// </summary>
		private static byte[] draw(Comic comic, DateTime date, bool thumbnail)
		{
			int width = thumbnail ? 72 : 600, height = thumbnail ? 72 : 200;
			Bitmap bitmap = new Bitmap(width, height);
			Graphics g = Graphics.FromImage(bitmap);
			g.Clear(Color.White);
			Font font = new Font(FontFamily.GenericSansSerif, thumbnail ? 7 : 14);
			for (int i = 0; i < 3; i++)
			{
				g.DrawRectangle(Pens.Black, 2 + i * (width - 4) / 3, 2, (width - 4) / 3 - 4, height - 5);
			}
			g.DrawString(comic.Name, font, Brushes.Black, 6, 6);
			g.DrawString(date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), font, Brushes.DarkBlue, 6, height / 2);
			g.Dispose();
			MemoryStream stream = new MemoryStream();
			bitmap.Save(stream, ImageFormat.Png);
			bitmap.Dispose();
			return stream.ToArray();
		}

		private byte[] answerSoap(string request, HttpListenerResponse response)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(request);
			XmlNamespaceManager names = new XmlNamespaceManager(doc.NameTable);
			names.AddNamespace("soap", Soap);
			XmlElement call = (XmlElement)doc.SelectSingleNode("/soap:Envelope/soap:Body/*", names);
			Hashtable args = new Hashtable();
			foreach (XmlNode node in call.ChildNodes)
			{
				if (node is XmlElement)
				{
					args[node.LocalName] = node.InnerText;
				}
			}
			StringBuilder text = new StringBuilder();
			XmlTextWriter writer = new XmlTextWriter(new StringWriter(text));
			writer.WriteStartElement("soap", "Envelope", Soap);
			writer.WriteStartElement("soap", "Body", Soap);
			try
			{
				string result;
				lock (this.lockObject)
				{
					result = this.call(call.LocalName, args);
				}
				writer.WriteStartElement(call.LocalName + "Response", Service);
				writer.WriteElementString(call.LocalName + "Result", result);
				writer.WriteEndElement();
			}
			catch (Exception e)
			{
				response.StatusCode = 500;
				writer.WriteStartElement("soap", "Fault", Soap);
				writer.WriteElementString("faultcode", "soap:Server");
				writer.WriteElementString("faultstring", e.Message);
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
			writer.WriteEndElement();
			writer.Close();
			return Encoding.UTF8.GetBytes(text.ToString());
		}

		private string call(string method, Hashtable args)
		{
			string user = (string)args["userHash"];
			int subscriptionID = args["subscriptionID"] != null ? int.Parse((string)args["subscriptionID"]) : 0;
			string comicDate = (string)args["comicDate"];
			if (this.firstSeen[user] == null)
			{
				this.firstSeen[user] = DateTime.Today;
			}
			switch (method)
			{
				case "GetSubscriptions":
					return this.subscriptions(user);
				case "GetAvailableImages":
					return this.availableImages((string)args["subscriptionIDs"]);
				case "GetVersionInfo":
					return "<versionInfo><version>" + this.version + "</version><versionDate>" + this.versionDate +
						"</versionDate><featuresUpdated>" + escape(this.features) + "</featuresUpdated><downloadURL>" +
						escape(this.BaseURL + "download.aspx") + "</downloadURL></versionInfo>";
				case "GetThumbnailsForDate":
					return this.thumbnails(user, subscriptionID, comicDate, int.Parse((string)args["numberNext"]),
						int.Parse((string)args["numberPrevious"]), (string)args["includeRatings"] == "true");
				case "SetImageRating":
				case "SetSubscriptionRating":
					this.rate(user, subscriptionID + ":" + comicDate, int.Parse((string)args["rating"]));
					return this.rating(method == "SetImageRating" ? "imageRating" : "subscriptionRating", user, subscriptionID + ":" + comicDate);
				case "GetImageRating":
					return this.rating("imageRating", user, subscriptionID + ":" + comicDate);
				case "GetSubscriptionRating":
					return this.rating("subscriptionRating", user, subscriptionID + ":");
				case "AddImageNote":
				case "AddSubscriptionNote":
					return this.addNote(user, subscriptionID + ":" + comicDate, (string)args["note"]);
				case "GetImageNotes":
				case "GetSubscriptionNotes":
					return this.listNotes(subscriptionID + ":" + comicDate);
				case "Login":
					this.logins[user] = new string[] { ((string)args["email"]).ToLower(), (string)args["userName"] };
					return "<login result=\"true\" />";
				case "Logout":
					this.logins.Remove(user);
					return "<logout result=\"true\" />";
				case "SendComic":
					return this.sendComic(user, ((string)args["email"]).ToLower(), (string)args["message"], subscriptionID, comicDate);
				case "SubmitComicEvent":
					return this.submitEvent(subscriptionID, comicDate, (string)args["title"], (string)args["description"]);
				case "RefreshComicEvents":
					return this.listEvents(subscriptionID);
			}
			throw new Exception("Unknown method " + method);
		}

		private Comic findComic(int id)
		{
			foreach (Comic comic in this.comics)
			{
				if (comic.ID == id)
				{
					return comic;
				}
			}
			return null;
		}

		private static string escape(string text)
		{
			return System.Security.SecurityElement.Escape("" + text);
		}

		private static string dateID(DateTime date)
		{
			return date.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
		}

		private string subscriptions(string user)
		{
			StringBuilder xml = new StringBuilder("<subscriptions><availableSubscriptions lastUpdated=\"" +
				DateTime.Today.ToString("yyyy-MM-dd") + "\">");
			ArrayList groups = new ArrayList();
			foreach (Comic comic in this.comics)
			{
				if (!groups.Contains(comic.Group))
				{
					groups.Add(comic.Group);
				}
			}
			foreach (string group in groups)
			{
				xml.Append("<subscriptionGroup name=\"" + escape(group) + "\">");
				foreach (Comic comic in this.comics)
				{
					if (comic.Group == group)
					{
						string link = this.BaseURL + "{0}.aspx?subscriptionid=" + comic.ID;
						xml.AppendFormat("<subscription name=\"{0}\" shortname=\"{1}\" id=\"{2}\" days=\"{3}\" started=\"{4:yyyy-MM-dd}\" url=\"{5}\" forum=\"{6}\" store=\"{7}\" donate=\"{8}\" />",
							escape(comic.Name), comic.ShortName, comic.ID, comic.Days, comic.Started,
							escape(string.Format(link, "comic")), escape(string.Format(link, "forum")),
							escape(string.Format(link, "store")), escape(string.Format(link, "donate")));
					}
				}
				xml.Append("</subscriptionGroup>");
			}
			xml.Append("</availableSubscriptions><userStatus><registered>false</registered><expiresOn>" +
				((DateTime)this.firstSeen[user]).AddDays(this.trialDays).ToString("yyyy-MM-dd") + "</expiresOn><messages>");
			string[] login = (string[])this.logins[user];
			if (login != null && this.pendingMessages[login[0]] != null)
			{
				foreach (string message in (ArrayList)this.pendingMessages[login[0]])
				{
					xml.Append(message);
				}
				this.pendingMessages.Remove(login[0]);
			}
			xml.Append("</messages></userStatus></subscriptions>");
			return xml.ToString();
		}

		/// <summary>
		/// The strips of the last seven days of each subscription, a group for each comic
		/// </summary>
		private string availableImages(string subscriptionIDs)
		{
			StringBuilder xml = new StringBuilder("<images baseUrl=\"" + this.BaseURL + "\" lastUpdated=\"" +
				DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") + "\">");
			foreach (string id in ("" + subscriptionIDs).Split(','))
			{
				Comic comic = id.Length > 0 ? this.findComic(int.Parse(id)) : null;
				if (comic == null)
				{
					continue;
				}
				xml.Append("<group name=\"" + escape(comic.Name) + "\">");
				for (DateTime day = DateTime.Today; day > DateTime.Today.AddDays(-7); day = day.AddDays(-1))
				{
					if (comic.PublishedOn(day))
					{
						xml.AppendFormat("<image subscription=\"{0}\" date=\"{1}\" name=\"{2}\" url=\"{3}\" />",
							comic.ID, dateID(day), escape(comic.Name), hash(comic.ID + ":" + dateID(day)));
					}
				}
				xml.Append("</group>");
			}
			xml.Append("</images>");
			return xml.ToString();
		}

		private static string hash(string text)
		{
			byte[] bytes = System.Security.Cryptography.MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(text));
			return BitConverter.ToString(bytes).Replace("-", "").ToLower();
		}

		/// <summary>
		/// The next publishing days after the date (up to today) and the ones before it, nearest first
		/// </summary>
		private string thumbnails(string user, int subscriptionID, string comicDate, int numberNext, int numberPrevious, bool includeRatings)
		{
			Comic comic = this.findComic(subscriptionID);
			DateTime date = DateTime.ParseExact(comicDate, "yyyyMMdd", CultureInfo.InvariantCulture);
			StringBuilder xml = new StringBuilder("<thumbnailInfo><thumbnails>");
			int found = 0;
			for (DateTime day = date.AddDays(1); comic != null && found < numberNext && day <= DateTime.Today; day = day.AddDays(1))
			{
				if (comic.PublishedOn(day))
				{
					xml.Append("<image date=\"" + dateID(day) + "\" name=\"Next\" />");
					found++;
				}
			}
			found = 0;
			for (DateTime day = date.AddDays(-1); comic != null && found < numberPrevious && day >= comic.Started; day = day.AddDays(-1))
			{
				if (comic.PublishedOn(day))
				{
					xml.Append("<image date=\"" + dateID(day) + "\" name=\"" + (found == 0 ? "Previous" : "") + "\" />");
					found++;
				}
			}
			xml.Append("</thumbnails>");
			if (includeRatings)
			{
				xml.Append(this.rating("imageRating", user, subscriptionID + ":" + comicDate));
				xml.Append(this.rating("subscriptionRating", user, subscriptionID + ":"));
			}
			xml.Append("</thumbnailInfo>");
			return xml.ToString();
		}

		private void rate(string user, string key, int rating)
		{
			if (this.ratings[key] == null)
			{
				this.ratings[key] = new Hashtable();
			}
			((Hashtable)this.ratings[key])[user] = rating;
		}

		/// <summary>
		/// The votes averaged over the users, the user's own vote and the number of notes
		/// </summary>
		private string rating(string element, string user, string key)
		{
			Hashtable votes = this.ratings[key] == null ? new Hashtable() : (Hashtable)this.ratings[key];
			int total = 0;
			foreach (int vote in votes.Values)
			{
				total += vote;
			}
			decimal overall = votes.Count == 0 ? -1 : Math.Round((decimal)total / votes.Count, 1);
			int mine = votes[user] == null ? -1 : (int)votes[user];
			int comments = this.notes[key] == null ? 0 : ((ArrayList)this.notes[key]).Count;
			return string.Format(CultureInfo.InvariantCulture, "<{0} count=\"{1}\" overall=\"{2}\" mine=\"{3}\" comments=\"{4}\" />",
				element, votes.Count, overall, mine, comments);
		}

		private string addNote(string user, string key, string text)
		{
			string[] login = (string[])this.logins[user];
			if (login == null)
			{
				throw new Exception("Log in to add notes");
			}
			if (this.notes[key] == null)
			{
				this.notes[key] = new ArrayList();
			}
			((ArrayList)this.notes[key]).Add(string.Format("<note datePosted=\"{0:yyyy-MM-ddTHH:mm:ss}\" userName=\"{1}\" email=\"{2}\">{3}</note>",
				DateTime.Now, escape(login[1]), escape(login[0]), escape(text)));
			return "<note result=\"true\" />";
		}

		private string listNotes(string key)
		{
			StringBuilder xml = new StringBuilder("<notes>");
			if (this.notes[key] != null)
			{
				foreach (string note in (ArrayList)this.notes[key])
				{
					xml.Append(note);
				}
			}
			return xml.Append("</notes>").ToString();
		}

		/// <summary>
		/// Queues the strip as a message for the user who logs in with the address
		/// </summary>
		private string sendComic(string user, string email, string message, int subscriptionID, string comicDate)
		{
			string[] login = (string[])this.logins[user];
			string from = login == null ? "anonymous" : login[1];
			if (this.pendingMessages[email] == null)
			{
				this.pendingMessages[email] = new ArrayList();
			}
			((ArrayList)this.pendingMessages[email]).Add(string.Format(
				"<message id=\"{0}\" title=\"{1}\" from=\"{2}\" body=\"{3}\" url=\"{4}\" subscriptionid=\"{5}\" comicdate=\"{6}\" sent=\"{7:yyyy-MM-ddTHH:mm:ss}\" />",
				this.nextMessageID++, escape("Comic from " + from), escape(from), escape(message),
				escape(this.BaseURL + "viewcomic.aspx?subscriptionid=" + subscriptionID + "&date=" + comicDate),
				subscriptionID, comicDate, DateTime.Now));
			return "<sent result=\"true\" />";
		}

		private string submitEvent(int subscriptionID, string comicDate, string title, string description)
		{
			if (this.events[subscriptionID] == null)
			{
				this.events[subscriptionID] = new ArrayList();
			}
			((ArrayList)this.events[subscriptionID]).Add(string.Format("<bookmark subscription=\"{0}\" date=\"{1}\" name=\"{2}\">{3}</bookmark>",
				subscriptionID, escape(comicDate), escape(title), escape(description)));
			return "<event result=\"true\" />";
		}

		private string listEvents(int subscriptionID)
		{
			StringBuilder xml = new StringBuilder("<events><group subscription=\"" + subscriptionID + "\">");
			if (this.events[subscriptionID] != null)
			{
				foreach (string bookmark in (ArrayList)this.events[subscriptionID])
				{
					xml.Append(bookmark);
				}
			}
			return xml.Append("</group></events>").ToString();
		}
	}
}
