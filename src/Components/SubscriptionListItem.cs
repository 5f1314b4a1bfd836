/*
 * List entries that pair display text with a value or a subscription; ToString returns the text,
 * while Equals compares only the stored value or subscription.
 */
using System;
using ComicTray.Data;

namespace ComicTray.Components
{
	public class ListItem
	{
		public string Text = "";

		public string Value = "";

		public ListItem( string text, string initValue )
		{
			Text = text;
			Value = initValue;
		}

		public override string ToString()
		{
			return Text;
		}

		/// <summary>
		/// Two items match when their Value strings are equal, whatever their Text: ("Daily","d")
		/// equals ("Every day","d"). A null Value or an argument that is not a ListItem gives
		/// false.
		/// </summary>
		public override bool Equals( object obj )
		{
			if ( obj is ListItem )
			{
				ListItem li2 = (ListItem)obj;

				if ( Value != null )
				{
					return Value.Equals( li2.Value );
				}
			}

			return false;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}
	}

	public class SubscriptionListItem
	{
		public string Text = "";

		public SubscriptionInstance Subscription = null;

		public SubscriptionListItem( string text, SubscriptionInstance subscription )
		{
			Text = text;
			Subscription = subscription;
		}

		public override string ToString()
		{
			return Text;
		}

		/// <summary>
		/// Matching defers to the subscription's own Equals; it gives false when this item's
		/// subscription is null or obj is another type.
		/// </summary>
		public override bool Equals( object obj )
		{
			if ( obj is SubscriptionListItem )
			{
				SubscriptionListItem sli2 = (SubscriptionListItem)obj;

				if ( Subscription != null )
				{
					return Subscription.Equals( sli2.Subscription );
				}
			}

			return false;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

	}
}
