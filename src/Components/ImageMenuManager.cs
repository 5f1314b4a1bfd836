using System;
using System.Windows.Forms;
using ComicTray.Data;
using ComicTray.Utility;

namespace ComicTray.Components
{
	/// <summary>
	/// Builds the menu items of the strip groups and finds a strip's item again
	/// </summary>
	public class ImageMenuManager
	{
		/// <summary>
		/// Adds a group item, showing its unread count, for each group of strips: an item for each
		/// strip (checked when read), then Mark All as Read
		/// </summary>
		public void AddImageGroups(Menu menu, ImageGroup images, EventHandler imageClick, EventHandler markAllClick)
		{
			foreach (object o in images.Contents)
			{
				if (!(o is ImageGroup))
				{
					continue;
				}
				GroupMenuItem groupItem = new GroupMenuItem();
				groupItem.MenuGroup = (ImageGroup)o;
				int unread = groupItem.CountUnread();
				groupItem.Text = unread > 0 ? String.Format("{0} ({1})", groupItem.MenuGroup.Name, unread) : groupItem.MenuGroup.Name;
				foreach (ImageInstance image in groupItem.MenuGroup.FindAllImages())
				{
					ImageMenuItem imageItem = new ImageMenuItem();
					imageItem.MenuImage = image;
					imageItem.Text = Dates.GetNameForDate(Dates.GetDateFromID(image.ComicDate));
					imageItem.Checked = image.IsRead;
					imageItem.Click += imageClick;
					groupItem.MenuItems.Add(imageItem);
				}
				groupItem.MenuItems.Add("-");
				MarkAllAsReadMenuItem markAllItem = new MarkAllAsReadMenuItem();
				markAllItem.MenuGroup = groupItem;
				markAllItem.Text = "Mark All as Read";
				markAllItem.Enabled = unread > 0;
				markAllItem.Click += markAllClick;
				groupItem.MenuItems.Add(markAllItem);
				menu.MenuItems.Add(groupItem);
			}
		}

		/// <summary>
		/// Returns the menu item of a strip, or null when the menu has none
		/// </summary>
		public ImageMenuItem FindImage(Menu menu, int subscriptionID, string comicDate)
		{
			foreach (MenuItem item in menu.MenuItems)
			{
				ImageMenuItem imageItem = item as ImageMenuItem;
				if (imageItem != null && imageItem.MenuImage.SubscriptionID == subscriptionID && imageItem.MenuImage.ComicDate == comicDate)
				{
					return imageItem;
				}
				imageItem = FindImage(item, subscriptionID, comicDate);
				if (imageItem != null)
				{
					return imageItem;
				}
			}
			return null;
		}
	}
}
