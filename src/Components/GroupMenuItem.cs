/*
 * Menu item subclasses that each carry one data object, so a menu click handler can read back the
 * group, image, message or subscription that the item stands for.
 */
using ComicTray.Data;

namespace ComicTray.Components
{
	public class GroupMenuItem : System.Windows.Forms.MenuItem
	{
		public ImageGroup MenuGroup = null;
		public GroupMenuItem()
		{
		}
		/// <summary>
		/// Delegates to the attached group, so MenuGroup must be set before this is called.
		/// </summary>
		public int CountUnread()
		{
			return MenuGroup.CountUnread();
		}
	}

	public class ImageMenuItem : System.Windows.Forms.MenuItem
	{
		public ImageInstance	MenuImage = null;

		public ImageMenuItem()
		{
		}
	}

	public class MarkAllAsReadMenuItem : System.Windows.Forms.MenuItem
	{
		/// <summary>
		/// Holds the group's menu item rather than the group itself.
		/// </summary>
		public GroupMenuItem MenuGroup = null;
		public MarkAllAsReadMenuItem()
		{
		}
	}

	public class MessageMenuItem : System.Windows.Forms.MenuItem
	{
		public MessageInstance MenuMessage = null;

		public MessageMenuItem()
		{
		}
	}

	public class SubscriptionMenuItem : System.Windows.Forms.MenuItem
	{
		public SubscriptionInstance MenuSubscription = null;

		public SubscriptionMenuItem()
		{
		}
	}
}
