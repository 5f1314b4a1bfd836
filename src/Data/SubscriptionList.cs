using System;
using System.Xml;
using System.Collections;
using ComicTray.Utility;

namespace ComicTray.Data
{
	/// <summary>
	/// Holds XML structure of subscriptions along with functions to work with it
	/// </summary>
	public class SubscriptionList
	{
		/// <summary>
		/// Written back as startupID on save; keeps its previous value when the attribute is
		/// missing or not a number.
		/// </summary>
		public int        StartupSubscriptionID    = 0;
		/// <summary>
		/// Read from the file but never written back by SaveToFile, so it survives only while the
		/// program runs.
		/// </summary>
		public string     StartupSubscriptionName    = "";
		/// <summary>
		/// Holds SubscriptionInstance items only. Each parse clears it before filling it again.
		/// </summary>
		public ArrayList  ActiveSubscriptions     = new ArrayList();
		/// <summary>
		/// Holds SubscriptionGroup items whose Subscriptions list holds SubscriptionInstance items.
		/// The Find and Search helpers rely on this two-level shape.
		/// </summary>
		public ArrayList  AvailableSubscriptions = new ArrayList();
		/// <summary>
		/// Stays at DateTime.MinValue until a file holds a non-empty lastUpdated attribute that
		/// parses.
		/// </summary>
		public DateTime   LastUpdated            = DateTime.MinValue;


		
		/// <summary>
		/// Loads subscription data from a subscription file 
		/// </summary>
		/// <param name="filePath"></param>
		public void LoadFromFile (string filePath)
		{
			// The reader is closed in the finally block, so the file is released even when loading
			// throws.
			XmlTextReader reader = new XmlTextReader (filePath);
			reader.WhitespaceHandling = WhitespaceHandling.None;

			XmlDocument xmlDoc = null;
			XmlElement  rootNode = null;

			try
			{
				// Read data from file
				xmlDoc = new XmlDocument();
				xmlDoc.Load (reader);

				// Parse subscriptions from top node
				rootNode = xmlDoc.DocumentElement;

				// Only direct children of the root are read. A section that is absent leaves its
				// list as it was.
				foreach (XmlNode currentNode in rootNode.ChildNodes)
				{
					if (!(currentNode is XmlElement))
						continue;

					// Active subscriptions list found
					if (currentNode.Name.Equals ("activeSubscriptions"))
					{
						// Parsing the active list replaces its contents, so a section that appears
						// twice leaves only the last one.
						parseActiveSubscriptions ((XmlElement) currentNode);
					}

					// Available subscriptions list found
					else if (currentNode.Name.Equals ("availableSubscriptions"))
					{
						parseAvailableSubscriptions ((XmlElement) currentNode);
					}
				}
			}
			finally
			{
				xmlDoc   = null;
				rootNode = null;
				reader.Close();
			}
		}

		/// <summary>
		/// Loads subscription data from an xml string 
		/// </summary>
		/// <param name="xml"></param>
		public void LoadFromXML (string xml)
		{
			XmlTextReader reader = new XmlTextReader (new System.IO.StringReader(xml));
			reader.WhitespaceHandling = WhitespaceHandling.None;

			XmlDocument xmlDoc = null;
			XmlElement  rootNode = null;

			try
			{
				// Read data from xml string
				xmlDoc = new XmlDocument();
				xmlDoc.Load (reader);

				// Parse subscriptions from top node
				rootNode = xmlDoc.DocumentElement;
				foreach (XmlNode currentNode in rootNode.ChildNodes)
				{
					if (!(currentNode is XmlElement))
						continue;

					// Active subscriptions list found
					if (currentNode.Name.Equals ("activeSubscriptions"))
					{
						parseActiveSubscriptions ((XmlElement) currentNode);
					}

					// Available subscriptions list found
					else if (currentNode.Name.Equals ("availableSubscriptions"))
					{
						parseAvailableSubscriptions ((XmlElement) currentNode);
					}

					else if (currentNode.Name.Equals ("userStatus"))
					{
						// The userStatus section is handled only for XML strings and never for
						// files on disk.
						AvailableImages.Singleton.UpdateUserStatus (((XmlElement)currentNode).OuterXml);
					}
				}
			}
			finally
			{
				xmlDoc   = null;
				rootNode = null;
				reader.Close();
			}
		}

		
		/// <summary>
		/// Parses a node containing active subscription items 
		/// </summary>
		/// <param name="activeSubscriptionsNode"></param>
		private void parseActiveSubscriptions (XmlElement activeSubscriptionsNode)
		{
			// Cleared before the startup ID is parsed, so a bad attribute still leaves an empty
			// list here.
			ActiveSubscriptions.Clear();

			try
			{
				// Concatenating with an empty string turns a missing attribute into an empty
				// string. That throws FormatException, which is caught, and the old ID is kept.
				StartupSubscriptionID = int.Parse ("" + activeSubscriptionsNode.GetAttribute ("startupID"));
			}
			catch (FormatException ex)
			{
				ErrorLog.Log ("Error setting the startup subscription id", ex);
			}

			// A missing attribute gives an empty name, never null.
			StartupSubscriptionName = "" + activeSubscriptionsNode.GetAttribute ("startupName");

			foreach (XmlNode currentSubscription in activeSubscriptionsNode.ChildNodes)
			{
				if (!(currentSubscription is XmlElement) || !currentSubscription.Name.Equals ("subscription"))
					continue;

				// Create SubscriptionInstance from XML
				SubscriptionInstance newSubscription = SubscriptionInstance.CreateFromNode (currentSubscription);

				// Add in SubscriptionInstance if new subscription was successfully parsed
				if (newSubscription != null)
					ActiveSubscriptions.Add (newSubscription);
			}
		}
		
		
		/// <summary>
		/// Parses a node containing available subscriptions items 
		/// </summary>
		/// <param name="availableSubscriptionsNode"></param>
		private void parseAvailableSubscriptions (XmlElement availableSubscriptionsNode)
		{
			// Parse the last update time of the subscriptions
			string lastUpdated = availableSubscriptionsNode.GetAttribute ("lastUpdated");
			// DateTime.Parse uses the current culture, which matches LastUpdated.ToString() in
			// createAvailableXML only while the culture stays the same.
			try
			{
				if (lastUpdated != null && lastUpdated.Length > 0)
					LastUpdated = DateTime.Parse (lastUpdated);
			}
			catch (FormatException ex)
			{
				ErrorLog.Log ("Error while parsing last updated string: " + lastUpdated, ex);
			}

			AvailableSubscriptions.Clear();

			// Check each subscription in the specified list
			foreach (XmlNode currentNode in availableSubscriptionsNode.ChildNodes)
			{
				// A group with no name attribute makes the indexer below return null, and reading
				// Value then throws.
				if (!(currentNode is XmlElement) || !currentNode.Name.Equals ("subscriptionGroup"))
					continue;

				// Found list, now create SubscriptionGroup for items
				SubscriptionGroup newGroup = new SubscriptionGroup();

				// Set name
				newGroup.Name = currentNode.Attributes["name"].Value;

				// Loop through items in group and parse each into a sub item
				foreach (XmlNode currentSubscription in currentNode.ChildNodes)
				{
					if (!(currentSubscription is XmlElement) || !currentSubscription.Name.Equals ("subscription"))
						continue;

					// Create SubscriptionInstance from XML
					SubscriptionInstance newSubscription = SubscriptionInstance.CreateFromNode (currentSubscription);

					// Add in SubscriptionInstance if new subscription was successfully parsed
					if (newSubscription != null)
						newGroup.Subscriptions.Add (newSubscription);
				}

				// Add in new SubscriptionGroup to the Available Subscriptions list
				AvailableSubscriptions.Add (newGroup);
			}
		}


		/// <summary>
		/// Gets a comma delimited list of the active subscription ids
		/// </summary>
		/// <returns></returns>
		public string GetActiveSubscriptionIDs()
		{
			// Returns an empty string when there are no active subscriptions. For example, IDs 3
			// and 7 give "3,7".
			string result = "";

			foreach (SubscriptionInstance activeSubscription in ActiveSubscriptions)
			{
				result += activeSubscription.SubscriptionID + ",";
			}

			return result.TrimEnd (',');
		}


		/// <summary>
		/// Saves the SubscriptionList to file
		/// </summary>
		/// <param name="filePath"></param>
		public void SaveToFile (string filePath)
		{
			XmlDocument xmlDoc = new XmlDocument();

			XmlElement rootNode = xmlDoc.CreateElement ("subscriptions");
			xmlDoc.AppendChild (rootNode);

			// Active subscriptions node
			XmlElement activeNode = createActiveXML (xmlDoc);
			// Sets the same value createActiveXML already set. startupName is not written.
			activeNode.SetAttribute ("startupID", "" + StartupSubscriptionID);
			rootNode.AppendChild (activeNode);

			// Available subscriptions node
			rootNode.AppendChild (createAvailableXML (xmlDoc));

			// The whole file is overwritten, so any sections other than these two are lost.
			xmlDoc.Save (filePath);
		}


		/// <summary>
		/// Creates a XML Element containing the active subscriptions
		/// </summary>
		/// <returns></returns>
		private XmlElement createActiveXML (XmlDocument xmlDoc)
		{
			XmlElement activeNode = xmlDoc.CreateElement ("activeSubscriptions");
			activeNode.SetAttribute ("startupID", "" + StartupSubscriptionID);

			// Add in active subscriptions
			foreach (SubscriptionInstance subscription in ActiveSubscriptions)
			{
				XmlElement subscriptionNode = xmlDoc.CreateElement ("subscription");
				subscription.SetElementAttributes (subscriptionNode);

				activeNode.AppendChild (subscriptionNode);
			}

			return activeNode;
		}


		/// <summary>
		/// Creates a XML Element containing the available subscriptions
		/// </summary>
		/// <returns></returns>
		private XmlElement createAvailableXML (XmlDocument xmlDoc)
		{
			XmlElement availableNode = xmlDoc.CreateElement ("availableSubscriptions");
			// Written in the current culture. LoadFromFile reads it back with DateTime.Parse in
			// the same culture.
			availableNode.SetAttribute ("lastUpdated", LastUpdated.ToString());

			// Add in available groups
			foreach (SubscriptionGroup group in AvailableSubscriptions)
			{
				XmlElement groupNode = xmlDoc.CreateElement ("subscriptionGroup");
				groupNode.SetAttribute ("name", group.Name);

				// Add in subscription items
				foreach (SubscriptionInstance subscription in group.Subscriptions)
				{
					XmlElement subscriptionNode = xmlDoc.CreateElement ("subscription");
					subscription.SetElementAttributes (subscriptionNode);

					groupNode.AppendChild (subscriptionNode);
				}

				availableNode.AppendChild (groupNode);
			}

			return availableNode;
		}


		/// <summary>
		/// Looks for a subscription in all subscription groups in a SubscriptionList
		/// </summary>
		/// <param name="subscriptionIDToFind">Unique subscription instance ID to search for</param>
		/// <param name="subscriptionListToSearch">List/Group to search through</param>
		/// <returns>Returns a reference to the found subscription, or null if it wasn't found</returns>
		public static SubscriptionInstance FindSubscription (int subscriptionIDToFind, ArrayList subscriptionListToSearch)
		{
			// Look in all subscription lists
			foreach (object group in subscriptionListToSearch)
			{
				// Has sub items
				if (group is SubscriptionGroup)
				{
					SubscriptionGroup currentGroup = (SubscriptionGroup) group;
					// The search skips a group with a null list here, but the search by name below
					// does not.
					if (currentGroup.Subscriptions == null)
						continue;

					// Search each item in group
					SubscriptionInstance result = FindSubscription (subscriptionIDToFind, currentGroup.Subscriptions);
					if (result != null)
						return result;
				}
				else if (group is SubscriptionInstance)
				{
					SubscriptionInstance subscription = (SubscriptionInstance) group;
					if (subscription.SubscriptionID == subscriptionIDToFind)
						return subscription;
				}
			}

			return null;
		}
		

		/// <summary>
		/// Looks for a subscription in all subscription groups in a SubscriptionList with the specified name
		/// </summary>
		/// <param name="subscriptionNameToFind">Name of the subscription to search for</param>
		/// <param name="subscriptionListToSearch">List/Group to search through</param>
		/// <returns>Returns a reference to the found subscription, or null if it wasn't found</returns>
		public static SubscriptionInstance FindSubscription (string subscriptionNameToFind, ArrayList subscriptionListToSearch)
		{
			// Look in all subscription lists
			foreach (object group in subscriptionListToSearch)
			{
				// Has sub items
				if (group is SubscriptionGroup)
				{
					SubscriptionInstance result = FindSubscription (subscriptionNameToFind, ((SubscriptionGroup)group).Subscriptions);
					if (result != null)
						return result;
				}
				else if (group is SubscriptionInstance)
				{
					SubscriptionInstance subscription = (SubscriptionInstance) group;
					if (subscription.SubscriptionName == subscriptionNameToFind)
						return subscription;
				}
			}

			return null;
		}
		

		/// <summary>
		/// Searches for available subscriptions that match the specified string
		/// </summary>
		/// <param name="subscriptionSubstring">Substring to search for in subscription names</param>
		/// <returns>Arraylist of SubscriptionInstance objects</returns>
		public static ArrayList SearchSubscriptions (string subscriptionSubstring, ArrayList subscriptionListToSearch)
		{
			// The comparison ignores case by upper-casing both sides. A null substring throws
			// here.
			subscriptionSubstring = subscriptionSubstring.ToUpper();
			ArrayList results = new ArrayList();

			foreach (object group in subscriptionListToSearch)
			{
				// Has sub items
				if (group is SubscriptionGroup)
				{
					ArrayList retrievedResults = SearchSubscriptions (subscriptionSubstring, ((SubscriptionGroup)group).Subscriptions);
					foreach (object result in retrievedResults)
					{
						// Results are de-duplicated by reference, so a strip listed in several
						// groups appears once, in the order first found.
						if (!results.Contains (result))
							results.Add (result);
					}
				}

				// Is a subscription
				else if (group is SubscriptionInstance)
				{
					SubscriptionInstance subscription = (SubscriptionInstance) group;
					if (subscription.SubscriptionName.ToUpper().IndexOf (subscriptionSubstring) != -1)
					{
						if (!results.Contains (subscription))
							results.Add (subscription);
					}
				}
			}

			return results;
		}



		/// <summary>
		/// Constructor for a SubscriptionList object
		/// </summary>
		private SubscriptionList()
		{
		}
		

		#region Singleton Implementation

		/// <summary> 
		/// Gets a reference to Singleton instance of this class
		/// </summary>
		public static SubscriptionList Singleton
		{
			// Lazy creation without locking, so it assumes access from a single thread such as the
			// UI thread.
			get
			{
				if (current == null)
				{
					current = new SubscriptionList();
				}
				return current;
			}
		}

		private static SubscriptionList current = null;

		#endregion
	}
}
