/*
 * Holds the application's settings as public fields on one lazily created shared instance and
 * moves them to and from XML files. Loading reads a file into an XmlDocument, walks the root's
 * child elements and passes each known section to a parse method. Each parse method fills its
 * fields one at a time through the Get*Option helpers; a missing or malformed entry throws inside
 * a helper, is logged, and leaves that field at its current value. Saving builds a fresh document
 * under a config root, with sections produced by the create*XML methods through the Create*Node
 * helpers, so element names on both sides must match exactly. The application section travels on
 * its own: SaveToFile leaves it out and SaveAppSettingsToFile writes only it, while both
 * LoadFromFile and LoadAppSettingsFromFile read it.
 */
namespace ComicTray.Data
{
	using System;
	using System.Collections;
	using System.Xml;
	using ComicTray.Utility;

	/// <summary>
	/// This class is used to represent the application's configuration options.
	/// It handles reading and writing the configuration file.
	/// </summary>
	public class Config
	{
		// Singleton instance
		static private Config current = null;
		/// <summary>
		/// Private, so the only instance comes from Singleton; its fields hold the initializer
		/// defaults below until a load overwrites them.
		/// </summary>
		private Config()
		{
		}
		/// <summary>
		/// Every read returns the same object, so settings loaded into it or changed on it are seen
		/// by all code that goes through this property.
		/// </summary>
		static public Config Singleton
		{
			get
			{
				// Creation is lazy: nothing is built until the first read, and later reads skip
				// this branch.
				if(current == null) 
				{
					current = new Config();
				}
				return current;
			}
		}

		// Server name
		static public string WebServerURL = "http://www.tray-server.example/services/";

		// Buy now url
		static public string BuyNowURL
		{
			get
			{
				// Reads User.Singleton and Config.Singleton, so using this property also creates
				// the config instance if needed. With a base ending in "/", hash "abc" and
				// Referrer "r1", the result is the base followed by "buy.aspx?session=abc&ref=r1".
				// It is recomputed on every read, so a later load that changes Referrer changes
				// the link.
				return String.Format("{0}buy.aspx?session={1}&ref={2}",
						WebServerURL, User.Singleton.UniqueUserHash, Singleton.Referrer);
			}
		}

		// Help site url
		static public string HelpGuideURL
		{
			get
			{
				// The format string has no placeholders, so the result is always the same fixed
				// text.
				return String.Format("http://guide.tray-help.example");
			}
		}
		// Platform name use to lookup which comics to download
		public const string PlatformName = "comicjunkiepc";
		// Name of the application
		public const string ApplicationName = "Comic Junkie";

		// Webservice URL
		static public string WebServicesURL
		{
			get 
			{ 
				// Appends the file name directly to WebServerURL with no separator, so the base
				// must end in a slash. It is recomputed on every read, so assigning WebServerURL
				// at run time changes this value too.
				return (String.Format("{0}comicservices.asmx", WebServerURL));
			}
		}

		// **********************
		// Config Options
		// **********************

		#region Application Options
		public string Referrer = "comicjunkie";
		/// <summary>
		/// The version and its date are kept as plain strings. They round-trip through the
		/// application section unchanged, and nothing here parses or compares them.
		/// </summary>
		public string ApplicationVersion = "1.5.1.1";
		public string ApplicationVersionDate = "20050701";
		/// <summary>
		/// Persisted in the application section only, so SaveToFile never writes it.
		/// </summary>
		public bool ThankYou = false;
		#endregion

		#region General Options
		/// <summary>
		/// Loaded with int.Parse and no range check, so any integer the file holds, including zero
		/// or a negative value, is kept.
		/// </summary>
		public int RefreshEveryXMin = 1;
		public bool CheckForNewComicsOnStartup = true;
		public bool CheckForUpdatesOnStartup = true;
		public bool OpenComicViewerOnStartup = false;
		public bool UpdatePromotionMenuItems = true;
		#endregion
        
		#region Display Options
		public bool ShowComicsInViewer = true;
		/// <summary>
		/// Taken as free text. Any string in the file, including an empty one, replaces this value.
		/// </summary>
		public string SelectedIcon = "Green";
		public bool ShowUnreadComicsInTray = true;
		#endregion
    
		#region Navigation Options
		public bool ShowPreviewPanel = true;
		/// <summary>
		/// Like the other int options, no bounds are applied when loading or saving.
		/// </summary>
		public int PreviewPanelWidth = 7;
		public bool EnableThumbnails = true;
		public bool CacheThumbnails = true;
		/// <summary>
		/// An integer with no range check here.
		/// </summary>
		public int CacheThumbnailsSize = 5;
		#endregion

		#region Action Options
		/// <summary>
		/// The double-click options come in four groups (plain, Alt, Ctrl and Shift), each with
		/// Enabled, ShowsNext and ShowsUnread. Load and save look up all twelve by name.
		/// </summary>
		public bool DoubleClickEnabled = true;
		public bool DoubleClickShowsNext = true;
		public bool DoubleClickShowsUnread = true;
		
		public bool DoubleClickAltEnabled = true;
		public bool DoubleClickAltShowsNext = true;
		public bool DoubleClickAltShowsUnread = false;
		
		public bool DoubleClickCtrlEnabled = true;
		public bool DoubleClickCtrlShowsNext = false;
		public bool DoubleClickCtrlShowsUnread = false;
		
		public bool DoubleClickShiftEnabled = true;
		public bool DoubleClickShiftShowsNext = false;
		public bool DoubleClickShiftShowsUnread = true;

		public bool ClickComicEnabled = true;
		public bool ClickComicPreview = true;
		public bool ClickComicShowsNewest = true;

		public bool ClickBlogEnabled = true;
		public bool ClickBlogPreview = true;
		public bool ClickBlogShowsNewest = true;
		#endregion

		#region Alert Options
		public bool ShowPopupsForComics = true;
		public bool ShowPopupsForMessages = true;
		public bool ShowPopupsForBlogs = false;
		
		/// <summary>
		/// The three skin indexes are plain ints. This class does not check that they fit any list.
		/// </summary>
		public int ComicPopupSkinIndex = 0;
		public int MessagePopupSkinIndex = 0;
		public int BlogPopupSkinIndex = 0;

		public bool PlaySoundForComics = false;
		public bool PlaySoundForMessages = false;
		public bool PlaySoundForBlogs = false;

		public string ComicSoundPath = ".\\sounds\\Default.wav";
		public string MessageSoundPath = ".\\sounds\\Default.wav";
		/// <summary>
		/// Empty by default, unlike the other two paths. An empty string saves as an empty element
		/// and loads back as "".
		/// </summary>
		public string BlogSoundPath = "";
		#endregion

		#region Notification Options
		public string EmailAddress = "";
		public string Username = "";
		/// <summary>
		/// Persisted in shareOptions, so a value saved as true is still true after the next load.
		/// </summary>
		public bool LoggedIn = false;

		public bool AllowReceivingFromAnon = true;
		public bool AllowReceivingOnlyFromTrusted = false;
		/// <summary>
		/// When shareOptions is loaded, this list is replaced, not merged. On save each item is
		/// cast to string, so only strings should be added to it.
		/// </summary>
		public ArrayList TrustedUserList = new ArrayList();

		#endregion

		/// <summary>
		/// This method loads all of the Config options from
		/// the file the passed path.
		/// </summary>
		public void LoadFromFile(string filePath) 
		{

			// The reader is created before the try block, so the finally that closes it covers
			// everything after this line.
			XmlTextReader reader = new XmlTextReader(filePath);
			// Drops whitespace-only nodes, so ChildNodes below holds no formatting text between
			// elements.
			reader.WhitespaceHandling = WhitespaceHandling.None;
			// With no resolver, external resources referenced from the file, such as a DTD, are
			// not fetched while loading.
			reader.XmlResolver = null;
			XmlDocument doc = null;
			XmlElement root = null;
			try 
			{
				doc = new XmlDocument();
				// A file that is not well-formed XML throws out of Load to the caller. Only the
				// finally runs here, and nothing is logged, unlike errors on single fields.
				doc.Load(reader);
				root = doc.DocumentElement;
				foreach (XmlNode node in root.ChildNodes) 
				{
					// Comments and other non-element nodes are skipped, and so is the webserver
					// element, so the address SaveToFile writes is never read back. Section names
					// that match none of the branches below are ignored.
					if (node is XmlElement && !node.Name.Equals("webserver")) 
					{
					
						// Names are compared exactly, including case, and sections can come in any
						// order. A repeated section is parsed again and overwrites values from the
						// earlier one.
						if(node.Name.Equals("application")) 
						{   
							parseApplicationOptions((XmlElement)node);
						}
						else if(node.Name.Equals("generalOptions")) 
						{   
							parseGeneralOptions((XmlElement)node);
						}
						else if(node.Name.Equals("displayOptions")) 
						{   
							parseDisplayOptions((XmlElement)node);
						}
						else if(node.Name.Equals("navigationOptions")) 
						{
							parseNavigationOptions((XmlElement)node);
						}
						else if(node.Name.Equals("actionOptions")) 
						{   
							parseActionOptions((XmlElement)node);
						}
						else if(node.Name.Equals("alertOptions")) 
						{   
							parseAlertOptions((XmlElement)node);
						}
						else if(node.Name.Equals("shareOptions")) 
						{   
							parseShareOptions((XmlElement)node);
						}
					}
				}
			}
			finally 
			{
				doc = null;
				root = null;
				// Closing in finally releases the file whether parsing succeeds or throws.
				reader.Close();
			}
		}

		/// <summary>
		/// Counterpart of SaveAppSettingsToFile. It reads only the application section and leaves
		/// every other field as it is.
		/// </summary>
		public void LoadAppSettingsFromFile(string filePath) 
		{

			XmlTextReader reader = new XmlTextReader(filePath);
			reader.WhitespaceHandling = WhitespaceHandling.None;
			reader.XmlResolver = null;
			XmlDocument doc = null;
			XmlElement root = null;
			try 
			{
				doc = new XmlDocument();
				doc.Load(reader);
				root = doc.DocumentElement;
				foreach (XmlNode node in root.ChildNodes) 
				{
					// Any other section in the file is skipped here, even when the file also holds
					// the full settings.
					if (node is XmlElement && node.Name.Equals("application")) 
					{
						parseApplicationOptions((XmlElement)node);
					}
				}
			}
			finally 
			{
				doc = null;
				root = null;
				reader.Close();
			}
		}

		/// <summary>
		/// Each field gets its own try block, so one missing or bad entry is logged and skipped
		/// while the rest still load. That field keeps its previous value, either the initializer
		/// default or the result of an earlier load.
		/// </summary>
		private void parseApplicationOptions(XmlElement element) 
		{
			try 
			{
				// The XML name "ref" differs from the field name; createApplicationXML writes the
				// same "ref" name.
				Referrer 	   = GetStringOption("ref", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}

			try 
			{
				ApplicationVersion = GetStringOption("version", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
			try 
			{
				// versionDate is read as text, so any content is accepted.
				ApplicationVersionDate = GetStringOption("versionDate", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
			try 
			{
				// Only the exact text "true" or "false" is accepted; anything else is logged and
				// ThankYou keeps its value.
				ThankYou   	   = GetBooleanOption("thankYou", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
		}
		/// <summary>
		/// Fills the startup and refresh fields from the generalOptions section written by
		/// createGeneralOptionsXML.
		/// </summary>
		private void parseGeneralOptions(XmlElement element) 
		{
			try 
			{
				// GetIntOption reports text that fails to parse as "not found", so such a value is
				// logged here and the field stays unchanged.
				RefreshEveryXMin        = GetIntOption("RefreshEveryXMin", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
			try 
			{
				CheckForNewComicsOnStartup = GetBooleanOption("CheckForNewComicsOnStartup", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
			try 
			{
				CheckForUpdatesOnStartup = GetBooleanOption("CheckForUpdatesOnStartup", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
			try 
			{
				OpenComicViewerOnStartup = GetBooleanOption("OpenComicViewerOnStartup", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
			try 
			{
				UpdatePromotionMenuItems = GetBooleanOption("UpdatePromotionMenuItems", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
		}
		/// <summary>
		/// Fills the display fields from displayOptions, one try block per field.
		/// </summary>
		private void parseDisplayOptions(XmlElement element) 
		{
			try 
			{
				ShowComicsInViewer	 = GetBooleanOption("ShowComicsInViewer", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
			try 
			{
				// GetStringOption does not check the content, so an empty element sets
				// SelectedIcon to "".
				SelectedIcon = GetStringOption("SelectedIcon", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
			try 
			{
				ShowUnreadComicsInTray = GetBooleanOption("ShowUnreadComicsInTray", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}

		}

		/// <summary>
		/// Fills the preview and thumbnail fields. The two ints go through GetIntOption and the
		/// three flags through GetBooleanOption.
		/// </summary>
		private void parseNavigationOptions(XmlElement element) 
		{
			try 
			{
				ShowPreviewPanel		  = GetBooleanOption("ShowPreviewPanel", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
			try 
			{
				// A non-numeric width such as "7px" fails int.Parse, is logged, and leaves the
				// current width in place.
				PreviewPanelWidth    	  = GetIntOption("PreviewPanelWidth", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
			try 
			{
				EnableThumbnails 		  = GetBooleanOption("EnableThumbnails", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
			try 
			{
				CacheThumbnails 		  = GetBooleanOption("CacheThumbnails", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
			try 
			{
				CacheThumbnailsSize 	  = GetIntOption("CacheThumbnailsSize", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
		}

		/// <summary>
		/// Reads all eighteen click flags by the names createActionOptionsXML writes. A name
		/// mismatch on either side makes that flag fall back to its current value on every load.
		/// </summary>
		private void parseActionOptions(XmlElement element) 
		{
			try 
			{
				DoubleClickEnabled 		  = GetBooleanOption("DoubleClickEnabled", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
			try 
			{
				DoubleClickShowsNext      = GetBooleanOption("DoubleClickShowsNext", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
			try 
			{
				DoubleClickShowsUnread    = GetBooleanOption("DoubleClickShowsUnread", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
			try 
			{
				DoubleClickAltEnabled	  = GetBooleanOption("DoubleClickAltEnabled", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
			try 
			{
				DoubleClickAltShowsNext   = GetBooleanOption("DoubleClickAltShowsNext", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
			try 
			{
				DoubleClickAltShowsUnread = GetBooleanOption("DoubleClickAltShowsUnread", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
			try 
			{
				DoubleClickCtrlEnabled	 = GetBooleanOption("DoubleClickCtrlEnabled", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
			try 
			{
				DoubleClickCtrlShowsNext  = GetBooleanOption("DoubleClickCtrlShowsNext", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
			try 
			{
				DoubleClickCtrlShowsUnread = GetBooleanOption("DoubleClickCtrlShowsUnread", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
			try 
			{
				DoubleClickShiftEnabled 	    = GetBooleanOption("DoubleClickShiftEnabled", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
			try 
			{
				DoubleClickShiftShowsNext 	    = GetBooleanOption("DoubleClickShiftShowsNext", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
			try 
			{
				DoubleClickShiftShowsUnread 	= GetBooleanOption("DoubleClickShiftShowsUnread", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
			try 
			{
				// The click options for comics and blogs follow the same pattern as the
				// double-click groups.
				ClickComicEnabled = GetBooleanOption("ClickComicEnabled", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
			try 
			{
				ClickComicPreview = GetBooleanOption("ClickComicPreview", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
			try 
			{
				ClickComicShowsNewest = GetBooleanOption("ClickComicShowsNewest", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
			try 
			{
				ClickBlogEnabled = GetBooleanOption("ClickBlogEnabled", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
			try 
			{
				ClickBlogPreview = GetBooleanOption("ClickBlogPreview", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
			try 
			{
				ClickBlogShowsNewest = GetBooleanOption("ClickBlogShowsNewest", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
		}

		/// <summary>
		/// The read order here differs from the field declarations but matches
		/// createAlertOptionsXML. Order does not matter, because every lookup is by name.
		/// </summary>
		private void parseAlertOptions(XmlElement element) 
		{
			try 
			{
				ShowPopupsForComics = GetBooleanOption("ShowPopupsForComics", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
			try 
			{
				ShowPopupsForBlogs = GetBooleanOption("ShowPopupsForBlogs", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
			try 
			{
				ShowPopupsForMessages = GetBooleanOption("ShowPopupsForMessages", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
			try 
			{
				// Skin indexes are parsed as ints, and no bound is checked against the available
				// skins.
				ComicPopupSkinIndex = GetIntOption("ComicPopupSkinIndex", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
			try 
			{
				BlogPopupSkinIndex = GetIntOption("BlogPopupSkinIndex", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
			try 
			{
				MessagePopupSkinIndex = GetIntOption("MessagePopupSkinIndex", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
			try 
			{
				PlaySoundForComics = GetBooleanOption("PlaySoundForComics", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
			try 
			{
				PlaySoundForMessages = GetBooleanOption("PlaySoundForMessages", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
			try 
			{
				PlaySoundForBlogs = GetBooleanOption("PlaySoundForBlogs", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
			try 
			{
				// Paths are taken as text, so an empty element sets the path to "".
				ComicSoundPath = GetStringOption("ComicSoundPath", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
			try 
			{
				BlogSoundPath = GetStringOption("BlogSoundPath", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
			try 
			{
				MessageSoundPath = GetStringOption("MessageSoundPath", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
		}

		/// <summary>
		/// Fills the sharing and trust fields. The list field goes through GetStringListOption,
		/// which reports a missing element differently from the other helpers.
		/// </summary>
		private void parseShareOptions(XmlElement element) 
		{
			try 
			{
				EmailAddress = GetStringOption("EmailAddress", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
			try 
			{
				Username = GetStringOption("Username", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
			try 
			{
				LoggedIn = GetBooleanOption("LoggedIn", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
			try 
			{
				AllowReceivingFromAnon			= GetBooleanOption("AllowReceivingFromAnon", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
			try 
			{
				AllowReceivingOnlyFromTrusted	= GetBooleanOption("AllowReceivingOnlyFromTrusted", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
			try 
			{
				// GetStringListOption does not throw when the element is absent. In that case
				// TrustedUserList becomes an empty list instead of keeping its earlier contents.
				TrustedUserList 				= GetStringListOption("TrustedUserList", element);
			}
			catch(Exception e) 
			{
				ErrorLog.Log("Error parsing config file:" + element, e);
			}
		}

		/// <summary>
		/// This method returns true or false based on the child
		/// xml config node passed in the element
		/// </summary>
		private bool GetBooleanOption(string name, XmlElement element) 
		{
			// Only direct children are scanned. The first child with the right name whose text is
			// exactly "true" or "false" decides the result. The match is case-sensitive, so
			// <LoggedIn>True</LoggedIn> does not match, the scan moves on to any later element of
			// the same name, and without one the method throws.
			foreach (XmlNode node in element.ChildNodes) 
			{
				if (node is XmlElement && node.Name.Equals(name)) 
				{
					string boolStr = ((XmlElement) node).InnerText;
					if(boolStr == "true")
						return true;
					if(boolStr == "false")
						return false;
				}
			}
			ShowDebug("Config Option "+name+" Not found");
			// The plain Exception thrown here is caught by the try block around each call in the
			// parse methods.
			throw new Exception("Config Option "+name+" Not found");
		}

		/// <summary>
		/// This method returns the text based on the child
		/// xml config node passed in the element
		/// </summary>
		private string GetStringOption(string name, XmlElement element) 
		{
			// Returns the InnerText of the first direct child with the given name. InnerText joins
			// all descendant text, and an empty element gives "".
			foreach (XmlNode node in element.ChildNodes) 
			{
				if (node is XmlElement && node.Name.Equals(name)) 
				{
					string stringout = ((XmlElement) node).InnerText;
					return stringout;
				}
			}
			ShowDebug("Config Option "+name+" Not found");
			// Thrown only when no child has the name; a present but empty element does not throw.
			throw new Exception("Config Option "+name+" Not found");
		}

		/// <summary>
		/// This method returns an array of strings based on the child
		/// xml config nodes passed in the element
		/// </summary>
		private ArrayList GetStringListOption(string name, XmlElement element) 
		{
			try 
			{
				// Collects the InnerText of every child of every element with the given name.
				// Several such elements are merged in document order, and child names are not
				// checked, so items need not be called stringListItem.
				ArrayList stringList = new ArrayList();
				foreach (XmlNode node in element.ChildNodes) 
				{
					if (node is XmlElement && node.Name.Equals(name)) 
					{
						foreach (XmlNode innerNode in node.ChildNodes) 
						{
							stringList.Add(innerNode.InnerText);
						}
					}
				}
				// When nothing matches, the result is an empty list, never null.
				return (stringList);
			}
			catch(Exception e) 
			{
				ShowDebug("Config Option "+name+" Threw Exception: "+e.ToString());
				// The exception is passed back to the caller after the debug message, and
				// parseShareOptions catches and logs it.
				throw e;
			}
		}

		/// <summary>
		/// This method returns an int based on the child
		/// xml config node passed in the element
		/// </summary>
		private int GetIntOption(string name, XmlElement element) 
		{
			// Like GetBooleanOption, this scans direct children only and takes the first
			// same-named element whose text parses.
			foreach (XmlNode node in element.ChildNodes) 
			{
				if (node is XmlElement && node.Name.Equals(name)) 
				{
					string intStr = ((XmlElement) node).InnerText;
					try 
					{
						// int.Parse takes plain integer text: "15" gives 15. Text such as "",
						// "15.0" or "abc" throws FormatException, and a value beyond the int range
						// throws OverflowException; both are caught below.
						return int.Parse(intStr);
					}
					catch(Exception e) 
					{
						// After a failed parse the loop goes on to later same-named elements. If
						// none parses, the method ends with the "not found" exception below.
						ShowDebug("Config Option "+name+" Threw Exception: "+e.ToString());
					}
				}
			}
			ShowDebug("Config Option "+name+" Not found");
			throw new Exception("Config Option "+name+" Not found");
		}

		// ***********************
		// Saving code!
		// ***********************

		public static void ShowDebug(string body)
		{
		}

		/// <summary>
		/// Builds the whole document from scratch and writes it to filePath, replacing any existing
		/// file. The application section is not included, so values saved by SaveAppSettingsToFile
		/// are kept only if they go to a different file.
		/// </summary>
		public void SaveToFile(string filePath) 
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("config");
			doc.AppendChild(root);

			// The server address is written for reference only; LoadFromFile skips this element.
			XmlNode server = doc.CreateElement("webserver");
			server.InnerText = WebServerURL;
			root.AppendChild(server);

			// General Config info
			root.AppendChild(createGeneralOptionsXML(doc));
			// The sections are appended in a fixed order, but the loader matches them by name, so
			// the order is not needed for reading back.
			root.AppendChild(createDisplayOptionsXML(doc));
			root.AppendChild(createNavigationOptionsXML(doc));
			root.AppendChild(createActionOptionsXML(doc));
			root.AppendChild(createAlertOptionsXML(doc));
			root.AppendChild(createShareOptionsXML(doc));

			// Exceptions from writing the file, such as a bad path or missing permission, are not
			// caught and reach the caller.
			doc.Save(filePath);
		}

		/// <summary>
		/// Writes a file whose config root holds only the application section.
		/// LoadAppSettingsFromFile and LoadFromFile can both read it back.
		/// </summary>
		public void SaveAppSettingsToFile(string filePath) 
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("config");
			doc.AppendChild(root);

			root.AppendChild(createApplicationXML(doc));
			doc.Save(filePath);
		}

		/// <summary>
		/// The element names here must match the strings parseGeneralOptions looks up.
		/// </summary>
		private XmlElement createGeneralOptionsXML(XmlDocument xmlDoc)
		{
			XmlElement element = xmlDoc.CreateElement("generalOptions");
			element.AppendChild(CreateIntNode("RefreshEveryXMin", RefreshEveryXMin, xmlDoc));
			element.AppendChild(CreateBooleanNode("CheckForNewComicsOnStartup", CheckForNewComicsOnStartup, xmlDoc));
			element.AppendChild(CreateBooleanNode("CheckForUpdatesOnStartup", CheckForUpdatesOnStartup, xmlDoc));
			element.AppendChild(CreateBooleanNode("OpenComicViewerOnStartup", OpenComicViewerOnStartup, xmlDoc));
			element.AppendChild(CreateBooleanNode("UpdatePromotionMenuItems", UpdatePromotionMenuItems, xmlDoc));
			return element;
		}

		/// <summary>
		/// The SelectedIcon text is written as is and read back as is.
		/// </summary>
		private XmlElement createDisplayOptionsXML(XmlDocument xmlDoc)
		{
			XmlElement element = xmlDoc.CreateElement("displayOptions");
			element.AppendChild(CreateBooleanNode("ShowComicsInViewer", ShowComicsInViewer, xmlDoc));
			element.AppendChild(CreateStringNode("SelectedIcon", SelectedIcon, xmlDoc));
			element.AppendChild(CreateBooleanNode("ShowUnreadComicsInTray", ShowUnreadComicsInTray, xmlDoc));
			return element;
		}

		/// <summary>
		/// The two ints are written in decimal through CreateIntNode, the form GetIntOption parses
		/// back.
		/// </summary>
		private XmlElement createNavigationOptionsXML(XmlDocument xmlDoc)
		{
			XmlElement element = xmlDoc.CreateElement("navigationOptions");
			element.AppendChild(CreateBooleanNode("ShowPreviewPanel", ShowPreviewPanel, xmlDoc));
			element.AppendChild(CreateIntNode("PreviewPanelWidth", PreviewPanelWidth, xmlDoc));
			element.AppendChild(CreateBooleanNode("EnableThumbnails", EnableThumbnails, xmlDoc));
			element.AppendChild(CreateBooleanNode("CacheThumbnails", CacheThumbnails, xmlDoc));
			element.AppendChild(CreateIntNode("CacheThumbnailsSize", CacheThumbnailsSize, xmlDoc));
			return element;
		}

		/// <summary>
		/// The order and names match the lookups in parseActionOptions.
		/// </summary>
		private XmlElement createActionOptionsXML(XmlDocument xmlDoc)
		{
			XmlElement element = xmlDoc.CreateElement("actionOptions");
			element.AppendChild(CreateBooleanNode("DoubleClickEnabled", DoubleClickEnabled, xmlDoc));
			element.AppendChild(CreateBooleanNode("DoubleClickShowsNext", DoubleClickShowsNext, xmlDoc));
			element.AppendChild(CreateBooleanNode("DoubleClickShowsUnread", DoubleClickShowsUnread, xmlDoc));
			element.AppendChild(CreateBooleanNode("DoubleClickAltEnabled", DoubleClickAltEnabled, xmlDoc));
			element.AppendChild(CreateBooleanNode("DoubleClickAltShowsNext", DoubleClickAltShowsNext, xmlDoc));
			element.AppendChild(CreateBooleanNode("DoubleClickAltShowsUnread", DoubleClickAltShowsUnread, xmlDoc));
			element.AppendChild(CreateBooleanNode("DoubleClickCtrlEnabled", DoubleClickCtrlEnabled, xmlDoc));
			element.AppendChild(CreateBooleanNode("DoubleClickCtrlShowsNext", DoubleClickCtrlShowsNext, xmlDoc));
			element.AppendChild(CreateBooleanNode("DoubleClickCtrlShowsUnread", DoubleClickCtrlShowsUnread, xmlDoc));
			element.AppendChild(CreateBooleanNode("DoubleClickShiftEnabled", DoubleClickShiftEnabled, xmlDoc));
			element.AppendChild(CreateBooleanNode("DoubleClickShiftShowsNext", DoubleClickShiftShowsNext, xmlDoc));
			element.AppendChild(CreateBooleanNode("DoubleClickShiftShowsUnread", DoubleClickShiftShowsUnread, xmlDoc));
			element.AppendChild(CreateBooleanNode("ClickComicEnabled", ClickComicEnabled, xmlDoc));
			element.AppendChild(CreateBooleanNode("ClickComicPreview", ClickComicPreview, xmlDoc));
			element.AppendChild(CreateBooleanNode("ClickComicShowsNewest", ClickComicShowsNewest, xmlDoc));
			element.AppendChild(CreateBooleanNode("ClickBlogEnabled", ClickBlogEnabled, xmlDoc));
			element.AppendChild(CreateBooleanNode("ClickBlogPreview", ClickBlogPreview, xmlDoc));
			element.AppendChild(CreateBooleanNode("ClickBlogShowsNewest", ClickBlogShowsNewest, xmlDoc));
			return element;
		}

		/// <summary>
		/// Holds the popup, skin and sound settings for comics, blogs and messages.
		/// </summary>
		private XmlElement createAlertOptionsXML(XmlDocument xmlDoc)
		{
			XmlElement element = xmlDoc.CreateElement("alertOptions");
			element.AppendChild(CreateBooleanNode("ShowPopupsForComics", ShowPopupsForComics, xmlDoc));
			element.AppendChild(CreateBooleanNode("ShowPopupsForBlogs", ShowPopupsForBlogs, xmlDoc));
			element.AppendChild(CreateBooleanNode("ShowPopupsForMessages", ShowPopupsForMessages, xmlDoc));
			element.AppendChild(CreateIntNode("ComicPopupSkinIndex", ComicPopupSkinIndex, xmlDoc));
			element.AppendChild(CreateIntNode("BlogPopupSkinIndex", BlogPopupSkinIndex, xmlDoc));
			element.AppendChild(CreateIntNode("MessagePopupSkinIndex", MessagePopupSkinIndex, xmlDoc));
			element.AppendChild(CreateBooleanNode("PlaySoundForComics", PlaySoundForComics, xmlDoc));
			element.AppendChild(CreateBooleanNode("PlaySoundForMessages", PlaySoundForMessages, xmlDoc));
			element.AppendChild(CreateBooleanNode("PlaySoundForBlogs", PlaySoundForBlogs, xmlDoc));
			element.AppendChild(CreateStringNode("ComicSoundPath", ComicSoundPath, xmlDoc));
			element.AppendChild(CreateStringNode("BlogSoundPath", BlogSoundPath, xmlDoc));
			element.AppendChild(CreateStringNode("MessageSoundPath", MessageSoundPath, xmlDoc));
			return element;
		}

		/// <summary>
		/// The trusted users go out as a nested list of stringListItem elements.
		/// </summary>
		private XmlElement createShareOptionsXML(XmlDocument xmlDoc)
		{
			XmlElement element = xmlDoc.CreateElement("shareOptions");
			element.AppendChild(CreateStringNode("EmailAddress", EmailAddress, xmlDoc));
			element.AppendChild(CreateStringNode("Username", Username, xmlDoc));
			element.AppendChild(CreateBooleanNode("LoggedIn", LoggedIn, xmlDoc));

			element.AppendChild(CreateBooleanNode("AllowReceivingFromAnon", AllowReceivingFromAnon, xmlDoc));
			element.AppendChild(CreateBooleanNode("AllowReceivingOnlyFromTrusted", AllowReceivingOnlyFromTrusted, xmlDoc));
			// An empty list becomes an empty element, which GetStringListOption reads back as an
			// empty list.
			element.AppendChild(CreateStringListNode("TrustedUserList", TrustedUserList, xmlDoc));
			return element;
		}

		/// <summary>
		/// "ref", "version", "versionDate" and "thankYou" are the names parseApplicationOptions
		/// looks up.
		/// </summary>
		private XmlElement createApplicationXML(XmlDocument xmlDoc)
		{
			XmlElement element = xmlDoc.CreateElement("application");
			element.AppendChild(CreateStringNode("ref", Referrer, xmlDoc));
			element.AppendChild(CreateStringNode("version", ApplicationVersion, xmlDoc));
			element.AppendChild(CreateStringNode("versionDate", ApplicationVersionDate, xmlDoc));
			element.AppendChild(CreateBooleanNode("thankYou", ThankYou, xmlDoc));
			return element;
		}

		/// <summary>
		/// This method returns a XmlElement based on the elementName and the boolValue
		/// </summary>
		private XmlElement CreateBooleanNode(String elementName, bool boolValue, XmlDocument xmlDoc)
		{
			XmlElement element = xmlDoc.CreateElement(elementName);
			// Writes lowercase "true" or "false", the only spellings GetBooleanOption accepts.
			element.InnerText = (boolValue==true)?"true":"false";
			return element;
		}
		/// <summary>
		/// This method returns a XmlElement based on the elementName and the stringValue
		/// </summary>
		private XmlElement CreateStringNode(String elementName, String stringValue, XmlDocument xmlDoc)
		{
			XmlElement element = xmlDoc.CreateElement(elementName);
			// Setting InnerText stores the value as text, and XmlDocument escapes characters such
			// as & and < when saving, so they read back unchanged.
			element.InnerText = stringValue;
			return element;
		}
		/// <summary>
		/// This method returns a XmlElement based on the elementName and the stringArray
		/// </summary>
		private XmlElement CreateStringListNode(String elementName, ArrayList stringList, XmlDocument xmlDoc)
		{
			XmlElement element = xmlDoc.CreateElement(elementName);
			// Each item is cast to string as the loop runs. A non-string item throws
			// InvalidCastException and aborts the save before the file is written.
			foreach(string str in stringList) 
			{
				// Items are written as stringListItem elements, and the loader accepts them
				// because it reads every child.
				element.AppendChild(CreateStringNode("stringListItem", str, xmlDoc));
			}
			return element;
		}
		/// <summary>
		/// This method returns a XmlElement based on the elementName and the intValue
		/// </summary>
		private XmlElement CreateIntNode(String elementName, int intValue, XmlDocument xmlDoc)
		{
			XmlElement element = xmlDoc.CreateElement(elementName);
			// An int prints as plain digits, with a leading minus sign when negative; for example,
			// 7 is written as "7" and int.Parse reads it back as 7.
			element.InnerText = intValue.ToString();
			return element;
		}

	}
}
