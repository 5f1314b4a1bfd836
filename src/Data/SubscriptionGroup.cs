/*
 * A named, untyped list of subscriptions with no behavior of its own.
 */
using System.Collections;

namespace ComicTray.Data
{
	public class SubscriptionGroup 
	{
		public string Name = "";
		public ArrayList Subscriptions = new ArrayList();
	}
}
