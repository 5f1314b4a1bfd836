/*
 * Keeps bookmarks as a tree. A root group holds one child group per subscription ID, and each
 * child holds BookmarkInstance entries keyed by subscription ID and comic date. Adding a bookmark
 * replaces an entry with the same key in place, or appends it. Merging another root swaps whole
 * child groups by ID. Lookups search one level down, and collecting active bookmarks walks the
 * whole tree and sorts the result by ComicDate text.
 */
using System;
using System.Collections;

namespace ComicTray.Data
{
	public class BookmarkGroup 
	{

		public BookmarkGroup()
		{

		}

		#region Properties

		/// <summary>
		/// Holds a mix of BookmarkGroup and BookmarkInstance objects; the loops skip any other
		/// type.
		/// </summary>
		public ArrayList Contents = new ArrayList();

		/// <summary>
		/// Stays -1 on the root; child groups carry their subscription's ID.
		/// </summary>
		public int SubscriptionID = -1;

		#endregion Properties

		#region Methods

		/// <summary>
		/// Meant to be called on the root; the new instance always starts active, even when it
		/// replaces one, so an inactive flag is reset by editing.
		/// </summary>
		public void AddEditBookmark(int subscriptionID, string comicDate, string title, string description)
		{
			BookmarkInstance image = new BookmarkInstance();
			image.SubscriptionID = subscriptionID;
			image.ComicDate = comicDate;
			image.BookmarkName = title;
			image.BookmarkDescription = description;
			
			BookmarkGroup group = FindBySubscriptionID(subscriptionID);
			if (group == null)
			{
				// need to add
				group = new BookmarkGroup();
				group.SubscriptionID = subscriptionID;
				this.Contents.Add(group);
			}

			for (int i=0;i<group.Contents.Count;i++)
			{
				object current = (object)group.Contents[i];
				if (current is BookmarkInstance)
				{
					BookmarkInstance cur = (BookmarkInstance)current;
					if ((cur.SubscriptionID == subscriptionID) &&
						(cur.ComicDate == comicDate))
					{
						// Replacing at the same index keeps the bookmark's position in the group.
						group.Contents[i] = image;
						return;
					}
				}
			}
			// didnt find what we were looking for, add it to the end
			group.Contents.Add(image);
		}

		public void ReplaceGroupsForSubscriptions(int subscriptionID, BookmarkGroup updatedGroup)
		{
			
			// Every item in updatedGroup.Contents must be a BookmarkGroup, or the foreach cast
			// throws.
			foreach (BookmarkGroup group in updatedGroup.Contents)
			{
				bool found=false;
				for (int i=0;i<this.Contents.Count;i++)
				{
					object current = (object)Contents[i];
					if (current is BookmarkGroup)
					{
						BookmarkGroup cur= (BookmarkGroup)current;
						if (cur.SubscriptionID == group.SubscriptionID)
						{
							// found it, so replace
							Contents[i] = group;
							found = true;
							break;
						}
					}
				}
				if (!found)
				{
					// not found, so add to end
					Contents.Add(group);
				}
			}
		}

		/// <summary>
		/// Searches direct children only and returns the first group with the ID, or null.
		/// </summary>
		public BookmarkGroup FindBySubscriptionID(int subscriptionID)
		{
			foreach (object curData in Contents)
			{
				if (curData is BookmarkGroup)
				{
					BookmarkGroup cur = (BookmarkGroup)curData;
					if (cur.SubscriptionID == subscriptionID)
					{
						return cur;
					}
				}
			}
			return null;
		}

		public BookmarkInstance FindBookmark(int subscriptionID, string comicDate)
		{
			foreach (object curData in Contents)
			{
				if (curData is BookmarkGroup)
				{
					BookmarkGroup cur = (BookmarkGroup)curData;
					if (cur.SubscriptionID == subscriptionID)
					{
						// Returns the group's answer even when it is null, without checking later
						// entries.
						return cur.FindBookmark(subscriptionID, comicDate);
					}
				}
				else if (curData is BookmarkInstance)
				{
					BookmarkInstance cur = (BookmarkInstance)curData;
					if ((cur.SubscriptionID == subscriptionID) &&
						(cur.ComicDate == comicDate))
					{
						return cur;
					}
				}
			}
			return null;
		}

		// orders them by Date
		private class BookmarkComparer : IComparer
		{		

			public int Compare(object x, object y) 
			{
				if ((x is BookmarkInstance) && (y is BookmarkInstance))
				{
					BookmarkInstance group1 = (BookmarkInstance)x;
					BookmarkInstance group2 = (BookmarkInstance)y;
				
					// Compares ComicDate as strings, so the order follows dates only when the text
					// sorts that way; pairs that are not both instances compare equal.
					return group1.ComicDate.CompareTo(group2.ComicDate);
				}
				return 0;
			}
		}

		public ArrayList FindActiveBookmarks()
		{
			ArrayList result = new ArrayList();
			findActiveBookmarks(this, result);
			// order it properly
			result.Sort(new BookmarkComparer());
			return result;
		}

		/// <summary>
		/// Depth-first walk that adds only instances whose IsActive is true.
		/// </summary>
		private void findActiveBookmarks(BookmarkGroup group, ArrayList resultArray)
		{
			foreach (object curData in group.Contents)
			{
				if (curData is BookmarkGroup)
				{
					findActiveBookmarks((BookmarkGroup)curData, resultArray);
				}
				else if (curData is BookmarkInstance)
				{
					if (((BookmarkInstance)curData).IsActive)
						resultArray.Add(curData);
				}
			}
		}

		#endregion Methods		
	}
}
