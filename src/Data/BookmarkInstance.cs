/*
 * Holds one bookmark, identified by subscription ID and comic date; Equals matches on those two
 * fields and logs any comparison with another type.
 */
using System;
using ComicTray.Utility;

namespace ComicTray.Data
{
	public class BookmarkInstance 
	{

		#region Properties

		public int SubscriptionID = 0;
		public string BookmarkName = "";
		public string BookmarkDescription = "";
		/// <summary>
		/// Inactive bookmarks are left out of FindActiveBookmarks.
		/// </summary>
		public bool IsActive = true;

		public string ComicDate;

		#endregion Properties

		public override bool Equals(object obj)
		{
			// Null fails this type test, so it is logged and returns false.
			if (obj is BookmarkInstance)
			{
				BookmarkInstance imageInstance = (BookmarkInstance)obj;
				if (imageInstance.SubscriptionID == this.SubscriptionID &&
					imageInstance.ComicDate == this.ComicDate)
				{
					return true;
				}
			}
			else
			{
				ErrorLog.Log("Tried to compare an Bookmark Type with something else:"+obj);
			}
			return false;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
