using System;
using ComicTray.Utility;


namespace ComicTray.Data
{
	public class ImageInstance 
	{

		#region Properties
		public int SubscriptionID = 0;
		public string ImageName= "";
		public string ImageHashedURL= "";

		public string ComicDate;

		private bool isRead = false;
		/// <summary>
		/// Setting true also clears IsNew; setting false leaves IsNew unchanged.
		/// </summary>
		public bool IsRead
		{
			get
			{
				return isRead;
			}
			set
			{
				if (value == true)
				{
					// no longer new
					IsNew = false;
				}
				isRead = value;
			}
		}

		public bool isNew = false;

		/// <summary>
		/// We need both a New and Read flag.  A comic otherwise becomes "read" when one visits
		/// the group even if they havent looked at that comic
		/// </summary>
		public bool IsNew
		{
			get
			{
				return isNew;
			}
			// An image already read is never new. The value is stored and then cleared again if
			// IsRead is set.
			set
			{
				isNew = value;
				if (IsRead)
				{
					// dont mark as new if we have already read
					isNew = false;
				}
			}
		}

		#endregion Properties

		/// <summary>
		/// Equality uses only SubscriptionID and ComicDate. A non-image argument, including null,
		/// is logged with a new exception and gives false.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj is ImageInstance)
			{
				ImageInstance imageInstance = (ImageInstance)obj;
				if (imageInstance.SubscriptionID == this.SubscriptionID &&
					imageInstance.ComicDate == this.ComicDate)
				{
					return true;
				}
			}
			else
			{
				ErrorLog.Log("Tried to compare an Image Type with something else:"+obj, new Exception());
			}
			return false;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
