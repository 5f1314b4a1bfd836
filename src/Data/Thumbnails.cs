using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Net;
using ComicTray.Utility;
using ComicTray.Components;

namespace ComicTray.Data
{
	public class Thumbnails
	{
		public Thumbnails()
		{
		}


		/// <summary>
		/// Handles loading an image and display names into the specified controls
		/// </summary>
		public static bool LoadImageIntoPicture (PictureBox    picture,
												                         Control   labelButton,
												                         SubscriptionInstance currentSubscription,
												                         string    dateID,
												                         string    labelText,
												                         ToolTip   toolTip,
                                         bool      loadFromWeb)
		{
      // Stays true when the cached file is used. A failed web fetch or a disabled fetch sets it to
      // false.
      bool loadSuccess = true;

		  // Load image in from disk or external source and set on comic
		  String thumbnailFilename = CheckThumbnailPath (currentSubscription, dateID);
		  if (thumbnailFilename == null)
		  {
        if (loadFromWeb)
        {
          string thumbnailURL = AvailableImages.Singleton.BuildThumbnailURL (currentSubscription.SubscriptionID, dateID);
				  try
				  {
					  HttpWebRequest thumbnailReq = (HttpWebRequest) WebRequest.Create (thumbnailURL);
					  WebResponse    thumbnailRes = thumbnailReq.GetResponse();
					  Stream         thumbnailStream = thumbnailRes.GetResponseStream();
					  try
					  {
					    // The bitmap is built from the response stream, which is closed in any case
					    // afterwards. It is saved to the cache first, so the next call reads it from
					    // disk, and a copy that does not need the stream is shown.
					    Bitmap         tempBitmap = new Bitmap (thumbnailStream);

              // Save locally
					    tempBitmap.Save (GetThumbnailPath (currentSubscription, dateID));
              picture.Image = new Bitmap (tempBitmap);
					    tempBitmap.Dispose();
					  }
					  finally
					  {
					    thumbnailStream.Close();
					  }
				  }
				  catch (Exception ex)
				  {
					  ex.ToString();
					  picture.Image = null;
            loadSuccess = false;
				  }
        }
        else
        {
          loadSuccess = false;
          picture.Image = null;
        }
		  }
      else
      {
        // Bitmap(string) keeps the file open while the image is in use, so a copy is shown.
        Bitmap cachedBitmap = new Bitmap (thumbnailFilename);
        picture.Image = new Bitmap (cachedBitmap);
        cachedBitmap.Dispose();
      }

	    // Only display if the image was loaded successfully
      if (loadSuccess)
      {
		    picture.Visible = true;
		    // The date ID stored in Tag lets click handlers tell which day was picked.
		    picture.Tag = dateID;

		    // Set thumbnail tooltip
		    if (toolTip != null)
			    TooltipHelper.SetToolTip (picture, "" + Dates.GetDateFromID (dateID).DayOfWeek + " " + Dates.FormatLongDate (Dates.GetDateFromID (dateID)), toolTip);

		    // Set thumbnail title
		    if (labelButton != null)
		    {
			    labelButton.Visible   = true;
          labelButton.Tag = dateID;

			    if (labelText.Length > 0)
				    labelButton.Text = labelText;
			    else
			    { 
				    // Today and yesterday are worked out from the local clock. Older days show
				    // month and day, for example "Jun 22nd".
				    if (dateID == Dates.GetIDFromDate (DateTime.Now))
					    labelButton.Text = "Today";
				    else if (dateID == Dates.GetIDFromDate (DateTime.Now.AddDays (-1)))
					    labelButton.Text = "Yesterday";
				    else
					    labelButton.Text = String.Format ("{0:MMM} {1:dd}",
																					        Dates.GetDateFromID (dateID),
																					        Dates.GetNumberExtension (Dates.GetDateFromID (dateID).Day));
			    }
		    }
      }

      return loadSuccess;
    }


		/// <summary>
		/// Checks to see if the specified thumbnail is in cache
		/// </summary>
		/// <param name="subscription"></param>
		/// <param name="dateID"></param>
		/// <returns>Local path to thumbnail if found, null if not found</returns>
		public static string CheckThumbnailPath (SubscriptionInstance subscription, string dateID)
		{
			// The path is relative to the current working directory, so the cache moves if that
			// directory changes.
			String directory = Path.Combine ("thumbs", subscription.ShortName);
			String thumbnail = Path.Combine (directory, dateID + ".png");

			// Ensure directory is created
			StatePersistence.VerifyDirectory (directory);

			// Return path to thumbnail if found
			if (File.Exists (thumbnail))
				return thumbnail;

			else
				return null;
		}


		/// <summary>
		/// Returns the path where a thumbnail should be saved
		/// </summary>
		/// <param name="subscription"></param>
		/// <param name="dateID"></param>
		/// <returns></returns>
		public static string GetThumbnailPath (SubscriptionInstance subscription, string dateID)
		{
			// This builds the same path as CheckThumbnailPath and must stay in step with it, or
			// saved thumbnails will never be found.
			String directory = Path.Combine ("thumbs", subscription.ShortName);
			String thumbnail = Path.Combine (directory, dateID + ".png");

			// Ensure directory is created
			StatePersistence.VerifyDirectory (directory);

			return thumbnail;
		}


		/// <summary>
		/// Keeps the thumbnails cache within Config.CacheThumbnailsSize megabytes, oldest files out
		/// first, and empties it when Config.CacheThumbnails is off
		/// </summary>
		public static void CleanThumbnailsDirectory()
		{
			try
			{
				DirectoryInfo directory = new DirectoryInfo("thumbs");
				if (!directory.Exists)
					return;

				FileInfo[] files = directory.GetFiles("*.png", SearchOption.AllDirectories);
				DateTime[] ages = new DateTime[files.Length];
				long total = 0;
				for (int i = 0; i < files.Length; i++)
				{
					ages[i] = files[i].LastWriteTime;
					total += files[i].Length;
				}
				Array.Sort(ages, files);

				long limit = Config.Singleton.CacheThumbnails ? (long)Config.Singleton.CacheThumbnailsSize * 1024 * 1024 : 0;
				for (int i = 0; i < files.Length && total > limit; i++)
				{
					total -= files[i].Length;
					files[i].Delete();
				}
			}
			catch (Exception ex)
			{
				ErrorLog.Log("Unable to clean the thumbnails directory", ex);
			}
		}
	}
}
