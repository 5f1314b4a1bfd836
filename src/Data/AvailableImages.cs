/*
 * Keeps the list of available comic images, the user's registration state and the received
 * messages, and converts all of it to and from XML. A load, from a file or a string, parses the
 * document into a new ImageGroup tree and hands any user element to parseUserStatus. transfer then
 * carries read flags over by hashed URL and swaps the new tree into Available. SaveToFile writes
 * the same layout back, with the user element under the root, so a saved file reloads through
 * LoadFromFile. BuildURL and BuildThumbnailURL depend on BaseURL from the last load.
 */
using System;
using ComicTray.Utility;
using System.Collections;
using System.Xml;
using System.IO;
using System.Timers;

namespace ComicTray.Data
{
    public class AvailableImages
    {
        /// <summary>
        /// Each load builds a new tree and transfer replaces this reference, so code holding the
        /// old root keeps seeing the old images.
        /// </summary>
        public ImageGroup Available = new ImageGroup();
        /// <summary>
        /// Messages are only added here, never removed, and a message whose MessageID is already
        /// held is not added again.
        /// </summary>
        public ArrayList Messages = new ArrayList();
        /// <summary>
        /// Changed only when a load finds a lastUpdated value that DateTime.Parse accepts;
        /// otherwise the previous value stays.
        /// </summary>
        public DateTime LastUpdated = DateTime.MinValue;
        /// <summary>
        /// Overwritten on every load; a missing baseUrl attribute makes it empty, since
        /// GetAttribute returns an empty string in that case.
        /// </summary>
        public string BaseURL = "";

		public bool IsUserRegistered = false;
		public DateTime TrialExpiration = DateTime.MinValue;

        private static AvailableImages current = null;

        public void LoadFromFile(string filePath)
        {
            XmlTextReader textReader = new XmlTextReader(filePath);
            loadFromXMLTextReader(textReader);
        }

        public void LoadFromXML(string xml)
        {
            XmlTextReader textReader = new XmlTextReader(new System.IO.StringReader(xml));
            loadFromXMLTextReader(textReader);
        }

        public void UpdateUserStatus(string xml)
        {
            XmlTextReader textReader = new XmlTextReader(new System.IO.StringReader(xml));
            textReader.WhitespaceHandling = WhitespaceHandling.None;
            textReader.XmlResolver = null;
            XmlDocument doc = null;
            XmlElement root = null;

            try
            {
                doc = new XmlDocument();
                doc.Load(textReader);
                root = doc.DocumentElement;

                // The string's root element itself goes to parseUserStatus, so registered,
                // expiresOn and messages are read only as its direct children; Available is not
                // touched.
                parseUserStatus(root);
            }
            finally
            {
                doc = null;
                root = null;
                textReader.Close();
            }
        }

        private void loadFromXMLTextReader(XmlTextReader reader)
        {
            reader.WhitespaceHandling = WhitespaceHandling.None;
            // A null resolver keeps the parser from fetching external resources, such as a DTD,
            // named in the input.
            reader.XmlResolver = null;
            XmlDocument doc = null;
            XmlElement root = null;

            try
            {
                doc = new XmlDocument();
                doc.Load(reader);
                root = doc.DocumentElement;

                BaseURL = root.GetAttribute("baseUrl");
                string updated = root.GetAttribute("lastUpdated");
                try
                {
                    if (updated != null && updated.Length > 0)
                        LastUpdated = DateTime.Parse(updated);
                }
                catch (FormatException fe)
                {
                    ErrorLog.Log("Error while parsing last updated string: " + updated, fe);
                }

                // If parseImageNode throws, transfer never runs and Available stays as it was,
                // though BaseURL and LastUpdated have already been updated.
                ImageGroup newGroup = new ImageGroup();
                parseImageNode(root, newGroup);
                transfer(newGroup);
            }
            finally
            {
                doc = null;
                root = null;
                reader.Close();
            }
        }

        /// <summary>
        /// Walks the direct children of rootNode and recurses into group elements; other element
        /// names and non-element nodes are skipped.
        /// </summary>
        private void parseImageNode(XmlNode rootNode, ImageGroup group)
        {
            foreach (XmlNode node in rootNode.ChildNodes)
            {
                if (node is XmlElement)
                {
                    
                    if (node.Name.Equals("group"))
                    {
                        ImageGroup newGroup = new ImageGroup();
                        // Read outside any try, so a group without a name throws out of the whole
                        // load instead of being skipped.
                        newGroup.Name = node.Attributes["name"].Value;
                        parseImageNode(node, newGroup);
                        group.Contents.Add(newGroup);
                    }
                    else if (node.Name.Equals("image"))
                    {
                        // A missing subscription, date, name or url attribute, or a subscription
                        // beyond int range, throws here and is logged, dropping only this image.
                        try
                        {
                            ImageInstance image = new ImageInstance();
                            try
                            {
                                // A non-integer subscription is logged, but the image is still
                                // kept with ImageInstance's default SubscriptionID.
                                image.SubscriptionID = int.Parse(node.Attributes["subscription"].Value);
                            }
                            catch (FormatException fe)
                            {
                                ErrorLog.Log("Unable to set subscriptionID. Not a valid integer. ", fe);
                            }
                            image.ComicDate = node.Attributes["date"].Value;
                            image.ImageName = node.Attributes["name"].Value;
                            image.ImageHashedURL = node.Attributes["url"].Value;
                            if (node.Attributes["status"] != null)
                            {
                                if (node.Attributes["status"].Value == "new")
                                    image.IsNew = true;
                            }
                            // Only the exact text true marks the image read; True or 1 leave it
                            // unread.
                            if (node.Attributes["read"] != null && node.Attributes["read"].Value == "true")
                            {
                                image.IsRead = true;
                            }
                            else 
                            {
                                image.IsRead = false;
                            }
                            group.Contents.Add(image);
                        }
                        catch (Exception e)
                        {
                            ErrorLog.Log("Error retrieving node: " + node, e);
                        }
                    }
                    else if (node.Name.Equals("user"))
                    {
                        // This runs at any depth, so a user element inside a group is parsed as
                        // well.
                        parseUserStatus((XmlElement)node);
                    }
                }
            }
        }

        public void SaveToFile(string filePath)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement element = xmlDoc.CreateElement("images");
            xmlDoc.AppendChild(element);
            element.SetAttribute("baseUrl", this.BaseURL);
            // Written with ToString and read back with DateTime.Parse when loading.
            element.SetAttribute("lastUpdated", this.LastUpdated.ToString());

            foreach (object o in Available.Contents)
            {
                if (o is ImageGroup)
                {
                    element.AppendChild(elementFromImageGroup((ImageGroup)o, xmlDoc));
                }
            }
            // Messages are saved under "messages", the element parseUserStatus reads back.
            element.AppendChild(createUserStatusXML(xmlDoc));
            xmlDoc.Save(filePath);
        }

        private XmlElement elementFromImageGroup(ImageGroup imageGroup, XmlDocument xmlDoc)
        {
            XmlElement groupElement = xmlDoc.CreateElement("group");
            groupElement.SetAttribute("name", imageGroup.Name);

            foreach (object o in imageGroup.Contents)
            {
                if (o is ImageGroup)
                {
                    groupElement.AppendChild(elementFromImageGroup((ImageGroup)o, xmlDoc));
                }
                else if (o is ImageInstance)
                {
                    ImageInstance image = (ImageInstance)o;
                    XmlElement imageElement = xmlDoc.CreateElement("image");
                    imageElement.SetAttribute("subscription", image.SubscriptionID.ToString());
                    imageElement.SetAttribute("date", image.ComicDate);
                    imageElement.SetAttribute("url", image.ImageHashedURL);
                    imageElement.SetAttribute("name", image.ImageName);
                    // Written only when true; their absence reads back as not new and unread.
                    if (image.IsNew) imageElement.SetAttribute("status", "new");
                    if (image.IsRead) imageElement.SetAttribute("read", "true");
                    groupElement.AppendChild(imageElement);
                }
            }
            return groupElement;
        }

        public string BuildURL(int subscriptionID, string dateID)
        {
            // BaseURL is prepended as is. BuildURL(7, "x") gives BaseURL +
            // viewcomic.aspx?subscriptionid=7&date=x&session= followed by the user's
            // UniqueUserHash.
            return string.Format(
                this.BaseURL + "viewcomic.aspx?subscriptionid={0}&date={1}&session={2}",
                subscriptionID, dateID, User.Singleton.UniqueUserHash);
        }

        public string BuildThumbnailURL(int subscriptionID, string dateID)
        {
            return string.Format(
                this.BaseURL + "viewthumbnail.aspx?subscriptionid={0}&date={1}&session={2}",
                subscriptionID, dateID, User.Singleton.UniqueUserHash);
        }

        private void transfer(ImageGroup newGroup)
        {
            if (this.Available == null ||  newGroup == null)
                return;

            // Maps each current hashed URL to its read flag. If a URL appears more than once, read
            // wins, because the entry is only overwritten while it is missing or false: unread
            // then read gives true, and read then unread stays true.
            Hashtable imageHashToRead = new Hashtable();
            ArrayList images = this.Available.FindAllImages();
            foreach (ImageInstance image in images)
            {
                if (imageHashToRead[image.ImageHashedURL] is bool == false || (bool)imageHashToRead[image.ImageHashedURL] == false)
                    imageHashToRead[image.ImageHashedURL] = image.IsRead;
            }

            ArrayList newImages = newGroup.FindAllImages();
            foreach (ImageInstance image in newImages)
            {
                // A known URL takes the old read flag in place of the one just parsed and keeps
                // the IsNew its status attribute gave it; an unknown URL is always marked new.
                if (imageHashToRead[image.ImageHashedURL] is bool)  
                    image.IsRead = (bool)imageHashToRead[image.ImageHashedURL];
                else
                    image.IsNew = true;
            }
            Available = newGroup;
        }

        public ImageInstance LookupHashedURL(string hashedURL)
        {
            // Returns the first image, in FindAllImages order, whose hashed URL matches exactly;
            // null means none matched.
            ArrayList images = Available.FindAllImages();
            foreach (ImageInstance image in images)
            {
                if (image.ImageHashedURL == hashedURL)
                    return image;
            }
            return null;
        }

		/// <summary>
		/// Only registered, expiresOn and messages children are read; a field whose element is
		/// absent keeps its value.
		/// </summary>
		private void parseUserStatus(XmlElement userStatusNode)
		{
			foreach (XmlNode node in userStatusNode.ChildNodes)
			{
				if (node is XmlElement)
				{
					if (node.Name.Equals("registered"))
					{
						// Only the exact text true counts; any other text, including empty, sets
						// false.
						if (node.InnerText == "true")
							IsUserRegistered = true;
						else
							IsUserRegistered = false;
					}
					else if (node.Name.Equals("expiresOn"))
					{
						string expiresString = "" + node.InnerText;
						try
						{
							TrialExpiration = DateTime.Parse(expiresString);
						}
						catch (FormatException fe)
						{
							// A bad date resets the expiry to MinValue rather than keeping the
							// previous one.
							TrialExpiration = DateTime.MinValue;
							ErrorLog.Log("Error parsing the expireson datetime:" + expiresString, fe);
						}
					}
					else if (node.Name.Equals("messages"))
					{
						foreach (XmlNode messageNode in node.ChildNodes)
						{
							if (messageNode is XmlElement && messageNode.Name.Equals("message"))
							{
								MessageInstance message = MessageInstance.CreateFromNode(messageNode);
								// Null means the message id was not an integer; that message is
								// skipped.
								if (message != null)
								{
									// check if message already exists (by id)
									bool addMessage = true;
	
									// Checked against every held message, including ones added
									// earlier from this same element.
									for (int i = 0; i < Messages.Count; i++)
									{
										MessageInstance localMessage = (MessageInstance)Messages[i];
										if (localMessage.MessageID == message.MessageID)
										{
											addMessage = false;
											break;
										}
									}

									// check if message should be filtered based upon settings
									bool acceptMessage = true;
									// An anonymous sender is recognized by the anonymous prefix.
									// Because the checks form an else-if chain, an anonymous
									// message allowed here must still be on the trusted list when
									// only trusted senders are accepted.
									if (Config.Singleton.AllowReceivingFromAnon == false && message.MessageFrom.StartsWith("anonymous"))
									{
										acceptMessage = false;						
		               			
									}
									else if (Config.Singleton.AllowReceivingOnlyFromTrusted == true 
										&& Config.Singleton.TrustedUserList.Contains(message.MessageFrom) == false)
									{
										acceptMessage = false;						
									}       

									// These filters also run on messages reloaded from a saved
									// file, so changing the settings can drop them at the next
									// load.
									if (addMessage)
									{
										if (acceptMessage)
										{
											Messages.Add(message);
										}
									}
								}
							}
						}
					}
				}
			}
		}

		private XmlElement createUserStatusXML(XmlDocument xmlDoc)
		{
			// Child order is registered, expiresOn as a short date, then messages; parseUserStatus
			// loops over the children and does not depend on this order.
			XmlElement resultElement = xmlDoc.CreateElement("user");
			XmlElement registeredElem = xmlDoc.CreateElement("registered");
			registeredElem.InnerText = this.IsUserRegistered ? "true" : "false";
			resultElement.AppendChild(registeredElem);
			XmlElement expiresElem = xmlDoc.CreateElement("expiresOn");
			expiresElem.InnerText = this.TrialExpiration.ToShortDateString();
			resultElement.AppendChild(expiresElem);
			resultElement.AppendChild(buildMessagesXML(xmlDoc));
			return resultElement;
		}

		private XmlElement buildMessagesXML(XmlDocument xmlDoc)
		{
			XmlElement resultElement = xmlDoc.CreateElement("messages");
			// Every held message is written, regardless of the current filter settings.
			foreach (MessageInstance message in Messages)
			{
				XmlElement messageElement = xmlDoc.CreateElement("message");
				message.SetElementAttributes(messageElement);
				resultElement.AppendChild(messageElement);
			}
			return resultElement;
		}

        public static AvailableImages Singleton
        {
            get
            {
                // Created on first access, then shared by all callers.
                if (current == null)
                {
                    current = new AvailableImages();
                }
                return current;
            }
        }
	}
}
