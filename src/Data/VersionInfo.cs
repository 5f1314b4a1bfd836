using System;
using System.Xml;
using ComicTray.Utility;

namespace ComicTray.Data
{
	public class VersionInfo
	{
		public string  Version       = "1.0.0.0";
		public DateTime VersionDate   = DateTime.MinValue;
		public string  FeaturesUpdated = "";
		public string  DownloadURL   = "";

    /// <summary>
    /// Constructor for a VersionInfo, parses info from xml string passed in
    /// </summary>
    /// <param name="versionXML">versionXML string containing the version info</param>
		public VersionInfo (string versionXML)
		{
      // Elements that are missing leave their default values. Any other elements are ignored.
      XmlTextReader reader = new XmlTextReader(new System.IO.StringReader(versionXML));
			reader.WhitespaceHandling = WhitespaceHandling.None;

      XmlDocument xmlDoc = null;
      XmlElement rootNode = null;
      try
      {
        // Read data from xml string
        xmlDoc = new XmlDocument();
        xmlDoc.Load (reader);

        // Parse version info from top node
        rootNode = xmlDoc.DocumentElement;

        foreach (XmlNode currentNode in rootNode.ChildNodes)
        {
          if (!(currentNode is XmlElement))
            continue;

          if (currentNode.Name.Equals ("version"))
            Version = currentNode.InnerText;

          else if (currentNode.Name.Equals ("versionDate"))
            VersionDate = Dates.GetDateFromID (currentNode.InnerText);

          else if (currentNode.Name.Equals ("featuresUpdated"))
            FeaturesUpdated = currentNode.InnerText;

          else if (currentNode.Name.Equals ("downloadURL"))
            DownloadURL = currentNode.InnerText;
        }
      }
      finally
      {
        xmlDoc   = null;
        rootNode = null;
        reader.Close();
      }
		}
	}
}
