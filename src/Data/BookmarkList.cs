/*
 * Holds two bookmark trees, the user's own and the shared ones, and moves them to and from an XML
 * file or string. A full load parses the myBookmarks and sharedBookmarks sections into new groups
 * and assigns both only at the end. LoadSharedBookmarksForSubscription parses a fragment for one
 * subscription and passes it, with the id, to SharedBookmarks.ReplaceGroupsForSubscriptions.
 * SaveToFile writes the layout the loader reads but leaves out inactive bookmarks. Both load paths
 * share the recursive parseBookmarkGroupNode, and a shared instance is available through
 * Singleton.
 */
using System;
using ComicTray.Utility;
using System.Xml;

namespace ComicTray.Data
{
    public class BookmarkList
    {
        public BookmarkGroup MyBookmarks = new BookmarkGroup();
        public BookmarkGroup SharedBookmarks = new BookmarkGroup();

        private static BookmarkList current = null;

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

                BookmarkGroup newMy = new BookmarkGroup();
                BookmarkGroup newShared = new BookmarkGroup();
                // Unknown root children are ignored, and a missing section leaves its tree empty.
                foreach (XmlNode node in root.ChildNodes)
                {
                    if (node is XmlElement)
                    {
                        if (node.Name.Equals("myBookmarks"))
                            parseBookmarkGroupNode(node, newMy);
                        else if (node.Name.Equals("sharedBookmarks"))
                            parseBookmarkGroupNode(node, newShared);                        
                    }
                }
                // Both trees are replaced only after the whole document has parsed, so a load that
                // throws, for example on malformed XML, keeps the previous bookmarks.
                MyBookmarks = newMy;
                SharedBookmarks = newShared;
            }
            finally
            {
                doc = null;
                root = null;
                reader.Close();
            }
        }

        public void LoadSharedBookmarksForSubscription(int subscriptionID, string xml)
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

                BookmarkGroup newBookmarkGroup = new BookmarkGroup();
                // The fragment's root is parsed like a group, so it only wraps groups and
                // bookmarks. MyBookmarks is left untouched.
                parseBookmarkGroupNode(root, newBookmarkGroup);
                SharedBookmarks.ReplaceGroupsForSubscriptions(subscriptionID, newBookmarkGroup);
            }
            finally
            {
                doc = null;
                root = null;
                textReader.Close();
            }
        }

        /// <summary>
        /// Turns group elements into nested BookmarkGroups and bookmark elements into
        /// BookmarkInstances, added in document order; any other element is skipped.
        /// </summary>
        private void parseBookmarkGroupNode(XmlNode rootNode, BookmarkGroup group)
        {
            foreach (XmlNode node in rootNode.ChildNodes)
            {
                if (node is XmlElement)
                {
                    
                    if (node.Name.Equals("group"))
                    {
                        BookmarkGroup newGroup = new BookmarkGroup();
                        // The subscription attribute is optional on a group. A non-integer value
                        // is logged and the group keeps BookmarkGroup's default id, while a value
                        // too large for int throws out of the load.
                        if (node.Attributes["subscription"] != null)
                        {
                            try
                            {
                                newGroup.SubscriptionID = int.Parse(node.Attributes["subscription"].Value);    
                            }
                            catch (FormatException fe)
                            {
                                ErrorLog.Log("Unable to set subscriptionID for group. Not a valid integer. ", fe);
                            }
                        }

                        parseBookmarkGroupNode(node, newGroup);
                        group.Contents.Add(newGroup);
                    }
                    else if (node.Name.Equals("bookmark"))
                    {
                        // A missing subscription, date or name attribute, or a subscription beyond
                        // int range, throws here and is logged, dropping only this bookmark.
                        try
                        {
                            BookmarkInstance bookmark = new BookmarkInstance();
                            try
                            {
                                bookmark.SubscriptionID = int.Parse(node.Attributes["subscription"].Value);
                            }
                            catch (FormatException fe)
                            {
                                // The bookmark is skipped rather than filed under subscription 0.
                                ErrorLog.Log("Unable to set subscriptionID. Not a valid integer. ", fe);
                                continue;
                            }
                            bookmark.ComicDate = node.Attributes["date"].Value;
                            bookmark.BookmarkName = node.Attributes["name"].Value;
                            // The description is the element's text, not an attribute, matching
                            // how elementFromBookmarkGroup writes it.
                            bookmark.BookmarkDescription = node.InnerText;

                            group.Contents.Add(bookmark);
                        }
                        catch (Exception e)
                        {
                            ErrorLog.Log("Error retrieving node: " + node, e);
                        }
                    }
                }
            }
        }

        public void SaveToFile(string filePath)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement element = xmlDoc.CreateElement("bookmarks");
            xmlDoc.AppendChild(element);

            XmlElement myBookmarksElement = xmlDoc.CreateElement("myBookmarks");
            // Only BookmarkGroup children of each root are written, each one recursively.
            foreach (object o in MyBookmarks.Contents)
            {
                if (o is BookmarkGroup)
                {
                    myBookmarksElement.AppendChild(elementFromBookmarkGroup((BookmarkGroup)o, xmlDoc));
                }
            }
            element.AppendChild(myBookmarksElement);

            XmlElement sharedBookmarksElement = xmlDoc.CreateElement("sharedBookmarks");
            foreach (object o in SharedBookmarks.Contents)
            {
                if (o is BookmarkGroup)
                {
                    sharedBookmarksElement.AppendChild(elementFromBookmarkGroup((BookmarkGroup)o, xmlDoc));
                }
            }
            element.AppendChild(sharedBookmarksElement);

            // Save replaces any existing file at filePath.
            xmlDoc.Save(filePath);
        }

        private XmlElement elementFromBookmarkGroup(BookmarkGroup bookmarkGroup, XmlDocument xmlDoc)
        {
            XmlElement groupElement = xmlDoc.CreateElement("group");
            // A group id of zero or less is left out, so such a group reloads with BookmarkGroup's
            // default id.
            if (bookmarkGroup.SubscriptionID > 0)
                groupElement.SetAttribute("subscription", bookmarkGroup.SubscriptionID.ToString());

            foreach (object o in bookmarkGroup.Contents)
            {
                if (o is BookmarkGroup)
                {
                    groupElement.AppendChild(elementFromBookmarkGroup((BookmarkGroup)o, xmlDoc));
                }
                else if (o is BookmarkInstance)
                {
                    BookmarkInstance bookmark = (BookmarkInstance)o;
                    // Inactive bookmarks are not written, so saving and then reloading removes
                    // them.
                    if (bookmark.IsActive)
                    {
                        XmlElement bookmarkElement = xmlDoc.CreateElement("bookmark");
                        bookmarkElement.SetAttribute("subscription", bookmark.SubscriptionID.ToString());
                        bookmarkElement.SetAttribute("date", bookmark.ComicDate);
                        bookmarkElement.SetAttribute("name", bookmark.BookmarkName);
                        bookmarkElement.InnerText = bookmark.BookmarkDescription;
                        groupElement.AppendChild(bookmarkElement);
                    }
                }
            }
            return groupElement;
        }

        public static BookmarkList Singleton
        {
            get
            {
                // Created on first access, then shared by all callers.
                if (current == null)
                {
                    current = new BookmarkList();
                }
                return current;
            }
        }
    }
}
