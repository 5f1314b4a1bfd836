using System;
using System.Collections;

namespace ComicTray.Data
{
	/// <summary>
	/// Tree node whose Contents mixes child ImageGroups and ImageInstance items. The counts and
	/// searches walk it depth first.
	/// </summary>
	public class ImageGroup 
	{

		#region Init
		public ImageGroup()
		{

		}
		#endregion Init

		#region Properties

		public string Name = "";

		public ArrayList Contents = new ArrayList();


		/// <summary>
		/// Count the number of unread images within this group.
		/// </summary>
		public int CountUnread()
		{
			int count = 0;
			ArrayList images = FindAllImages();
			foreach (ImageInstance image in images)
			{
				if (!image.IsRead)
				{
					count++;
				}
			}
			return count;
		}

		/// <summary>
		/// Count the number of new images within this group.
		/// </summary>
		public int CountNew
		{
			get
			{
				int count = 0;
				ArrayList images = FindAllImages();
				foreach (ImageInstance image in images)
				{
					if (image.IsNew)
					{
						count++;
					}
				}
				return count;
			}
		}

		// orders them by new count, highest first
		private class ImageGroupNewComparer : IComparer
		{
			public int Compare(object x, object y) 
			{
				if ((x is ImageGroup) && (y is ImageGroup))
				{
					ImageGroup group1 = (ImageGroup)x;
					ImageGroup group2 = (ImageGroup)y;
				
					// The arguments are swapped so the sort is descending by CountNew. Each call
					// recounts the whole subtree.
					return group2.CountNew.CompareTo(group1.CountNew);
				}
				return 0;
			}
		}

		/// <summary>
		/// This gets the top (groupReturn-1) groups for new comics, and
		/// then puts the rest all together in one group, returning it.
		/// </summary>
		/// <param name="groupReturn">The number of groups to return</param>
		public ImageGroup[] GetTopGroupsForNewItems(int groupReturn)
		{
			// Slots with nothing to show stay null. With groupReturn 3 and five direct groups
			// having 4, 2, 1, 0 and 0 new images, slots 0 and 1 get the first two groups. Slot 2
			// then becomes "Other Comics" holding the last three.
			ImageGroup[] retGroups = new ImageGroup[groupReturn];

			// first get all the direct ImageGroups
			ArrayList groups = new ArrayList();
			foreach (object topGroup in this.Contents)
			{
				if (topGroup is ImageGroup)
				{
					groups.Add(topGroup);
				}
			}

			// now order them for new first
			groups.Sort(new ImageGroupNewComparer());

			// return the first groupReturn-1 groups (as long as they arent empty)
			int groupToCombine = Math.Min(groups.Count-1,groupReturn-1);
			for (int i=0;i<groupReturn && i<groups.Count;i++)
			{
				ImageGroup gp = new ImageGroup();
				// Merges only when more groups remain than slots. If exactly one group is left for
				// the last slot, it is added under its own name.
				if ((i>=groupToCombine) && ((i!=groupToCombine)||(groups.Count > groupReturn)))
				{
					// need to combine all remaining
					while(i<groups.Count)
					{
						ImageGroup curGroup = (ImageGroup)groups[i];
						gp.Contents.Add(curGroup);
						i++;
					}
					
					// The merged group is dropped when none of its groups has new images, which
					// leaves the last slot null.
					if (gp.CountNew > 0)
					{
						gp.Name = "Other Comics";
						retGroups[groupReturn-1] = gp;
					}
					
					break;
				}
				else
				{
					// add as normal
					ImageGroup curGroup = (ImageGroup)groups[i];
					int  curCount = curGroup.CountNew;
					if (curCount == 0)
					{
						// since this is sorted on number of new items, the rest will
						// have none either, so we are done
						break;
					}
					else
					{
						gp.Name = curGroup.Name;
						// Shares the source group's Contents list, so changes through gp affect
						// the source.
						gp.Contents = curGroup.Contents;
						retGroups[i] = gp;
					}
				}
			}
			return retGroups;
		}

		#endregion Properties

		#region Methods

		public void MarkAllAsRead()
		{
			ArrayList images = FindAllImages();
			foreach (ImageInstance image in images)
			{
				image.IsRead = true;
			}
		}

		/// <summary>
		/// Recursively find find all of the images within a group
		/// </summary>
		/// <returns>ArrayList of all children comic instances</returns>
		public ArrayList FindAllImages()
		{
			ArrayList result = new ArrayList();
			findAllImages(this, result);
			return result;
		}
		/// <summary>
		/// Recursively find find all of the images within a group
		/// </summary>
		private void findAllImages(ImageGroup group, ArrayList resultArray)
		{
			foreach (object curData in group.Contents)
			{
				if (curData is ImageGroup)
				{
					findAllImages((ImageGroup)curData, resultArray);
				}
				else if (curData is ImageInstance)
				{
					resultArray.Add(curData);
				}
			}
		}

		/// <summary>
		/// Recursively find the first new image
		/// </summary>
		public ImageInstance FindFirstNewImage()
		{
			return findFirstNewImage(this);
		}

		/// <summary>
		/// Depth first, in Contents order. Returns the first IsNew image, or null if there is none.
		/// </summary>
		private static ImageInstance findFirstNewImage(ImageGroup group)
		{
			foreach (object curData in group.Contents)
			{
				if (curData is ImageGroup)
				{
					ImageInstance imgInst = findFirstNewImage((ImageGroup)curData);
					if (imgInst != null)
					{
						return imgInst;
					}
				}
				else if (curData is ImageInstance)
				{
					if (((ImageInstance)curData).IsNew)
					{
						return (ImageInstance)curData;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Recursively find the first image
		/// </summary>
		public ImageInstance FindFirstImage()
		{
			return findFirstImage(this);
		}

		/// <summary>
		/// Returns the first image at any depth. Empty child groups are skipped.
		/// </summary>
		private static ImageInstance findFirstImage(ImageGroup group)
		{
			foreach (object curData in group.Contents)
			{
				if (curData is ImageGroup)
				{
					ImageInstance imgInst = findFirstImage((ImageGroup)curData);
					if (imgInst != null)
					{
						return imgInst;
					}
				}
				else if (curData is ImageInstance)
				{
					return (ImageInstance)curData;
				}
			}
			return null;
		}

		#endregion Methods
	}
	
}
