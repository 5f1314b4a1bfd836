/*
 * Represents one received message: it is read from and written to an XML element's attributes, and
 * its display name sets comic notifications apart from ordinary messages. AvailableImages uses
 * SetElementAttributes when saving and CreateFromNode when loading.
 */
namespace ComicTray.Data
{
	using System;
	using System.Xml;
	using ComicTray.Utility;	
	
	public class MessageInstance
	{
		/// <summary>
		/// MessageID and SubscriptionID start at -1, meaning not set; only a SubscriptionID above
		/// zero marks a comic notification in Name.
		/// </summary>
		public int MessageID = -1;
		public string MessageTitle = ""; 	
		public string MessageFrom = "";
		public string MessageBody = "";
		public string MessageURL = "";
		public int SubscriptionID = -1;
		public string ComicDate = "";
		public DateTime SentDate = DateTime.MinValue;
		
		public MessageInstance()
		{
		}
		/// <summary>
		/// Easier to read name combining many fields.
		/// </summary>
		public string Name
		{
			get 
			{
				// A message counts as a comic notification when it has a comic date and a positive
				// subscription id; any other message shows its title.
				if (ComicDate.Length > 0 && SubscriptionID > 0)
				{
					if (SentDate.ToShortDateString() == DateTime.Now.ToShortDateString())
						return String.Format("[{0:MMM} {1} at {2}:{0:mmtt}] Comic Received", SentDate, SentDate.Day, String.Format("{0:hh}", SentDate).TrimStart(new char[]{'0'}));
					return String.Format("Comic Received");
				} 
				return MessageTitle; 
			}
		}

        public void SetElementAttributes(XmlElement messageElement)
        {
            messageElement.SetAttribute("title", this.MessageTitle);
            messageElement.SetAttribute("from", this.MessageFrom);
            messageElement.SetAttribute("body", this.MessageBody);
            messageElement.SetAttribute("url", this.MessageURL);
            messageElement.SetAttribute("subscriptionid", this.SubscriptionID.ToString());
            messageElement.SetAttribute("comicdate", this.ComicDate);
            // CreateFromNode requires the id, without it the reloaded message is dropped.
            messageElement.SetAttribute("id", this.MessageID.ToString());
            // Written with ToString and read back by DateTime.Parse in CreateFromNode.
            messageElement.SetAttribute("sent", this.SentDate.ToString());
        }

        public static MessageInstance CreateFromNode(XmlNode messageNode)
        {
            MessageInstance message = new MessageInstance();
            // title and from are required: a missing one makes the indexer return null and throws
            // out of this method rather than returning null.
            message.MessageTitle = messageNode.Attributes["title"].Value;
            message.MessageFrom = messageNode.Attributes["from"].Value;
            if (messageNode.Attributes["body"] != null)
                message.MessageBody = messageNode.Attributes["body"].Value;
            if (messageNode.Attributes["url"] != null)
                message.MessageURL = messageNode.Attributes["url"].Value;

            if (messageNode.Attributes["comicdate"] != null)
                message.ComicDate = messageNode.Attributes["comicdate"].Value;

            try
            {
                if (messageNode.Attributes["subscriptionid"] != null)
                {
                    message.SubscriptionID = int.Parse(messageNode.Attributes["subscriptionid"].Value);
                }
            }
            catch (FormatException fe)
            {
                ErrorLog.Log("Error while parsing subscriptionid " + messageNode.Attributes["subscriptionid"], fe);
            }

            try
            {
                // sent is also read without a null check, so only a malformed value is logged,
                // leaving SentDate at MinValue.
                message.SentDate = DateTime.Parse(messageNode.Attributes["sent"].Value);
            }
            catch (FormatException fe)
            {
                ErrorLog.Log("Error while parsing sent date " + messageNode.Attributes["sent"], fe);
            }

            try
            {
                message.MessageID= int.Parse(messageNode.Attributes["id"].Value);
                return message;
            }
            catch (FormatException fe)
            {
                ErrorLog.Log("Unable to retrieve valid message id:" + messageNode.Attributes["id"], fe);
                return null;
            }
        }
	}
}
