using System;

namespace ComicTray.Utility
{
	/// <summary>
	/// Handles time/date functions
	/// </summary>
	public class Dates
	{
		/// <summary>
		/// Constructor for Dates class, empty for now
		/// </summary>
		public Dates()
		{
		}

		/// <summary>
		/// Returns a string in "Month Day, Year" format
		/// </summary>
		public static string FormatLongDate (DateTime date)
		{
			// For example, 22 June 2005 gives "June 22nd, 2005".
			return String.Format ("{0:MMMM} {1}, {0:yyyy}", date, GetNumberExtension (date.Day));
		}

		/// <summary>
		/// Returns the number text extension for the given number i.e. "th"
		/// </summary>
		/// <param name="number"></param>
		/// <returns>The intValue plus its literal Extension</returns>
		public static string GetNumberExtension (int number)
		{
			int ones = number % 10;
			// Only 11, 12 and 13 are handled as exceptions, which is enough for days 1 to 31. The
			// number 111 would give "111st".
			if (ones == 1 && number != 11)
				return number + "st";
			else if (ones == 2 && number != 12)
				return number + "nd";
			else if (ones == 3 && number != 13)
				return number + "rd";
			else
				return number + "th";
		}

		/// <summary>
		/// Returns a string describing relative position of dateToProcess from fromDate
		/// </summary>
		/// <param name="dateToProcess"></param>
		/// <param name="fromDate"></param>
		/// <returns>A relative date description, i.e. 2 weeks ago</returns>
		public static string GetWeekRelationFromDay (DateTime dateToProcess, DateTime fromDate)
		{
			string label = "";

			// Less than eight days apart counts as last week
			if (fromDate - dateToProcess < TimeSpan.FromDays (8))
			{
				label = "Last Week";
			}
			else
			{
				TimeSpan diffSpan = fromDate - dateToProcess;
				// Whole weeks rounded up, for example 8 days gives 2 and 14 days gives 2.
				int numWeeks = diffSpan.Days / 7 + 1;
				if (diffSpan.Days % 7 == 0)
					numWeeks--;

				label = numWeeks + " weeks ago";
			}

			return label;
		}

    /// <summary>
    /// The index of -1 is passed along but ignored, because GetNameForDateIndex does not use
    /// comicIndex.
    /// </summary>
    public static string GetNameForDate (DateTime dateToProcess)
    {
      return GetNameForDateIndex (dateToProcess, -1);
    }

		/// <summary>
		/// Returns a formatted date description for the specified date
		/// </summary>
		/// <param name="dateToProcess"></param>
		/// <returns>A date description.  I.E.: Fri 6/22/2005</returns>
		public static string GetNameForDateIndex (DateTime dateToProcess, int comicIndex)
		{
			string label = "";

			// Append day of week abbreviation
			label += dateToProcess.DayOfWeek.ToString().Substring(0,3) + " "; 

			// Add month/day/year with appropriate seperators
			label += dateToProcess.Month + "/";
			label += dateToProcess.Day + "/";
			label += "" + dateToProcess.Year;
			return label;
		}

		
		/// <summary>
		/// Returns a DateTime object form a YYYYMMDD id
		/// </summary>
		public static DateTime GetDateFromID (string dateID)
		{
			// Turn this into a string just to be safe
			dateID = "" + dateID;

			DateTime newDate;
			// Only 8-character IDs are parsed. Digits that do not form a real date are caught and
			// give DateTime.MinValue.
			if (dateID.Length == 8)
			{
        string year = dateID.Substring (0, 4);
        string month = dateID.Substring (4, 2);
        string day = dateID.Substring (6, 2);

				try
				{
          newDate = new DateTime (int.Parse (year), int.Parse (month), int.Parse (day));
				}
				catch (Exception ex)
				{
					ErrorLog.Log ("Unable to parse datestring:" + dateID, ex);
					newDate = DateTime.MinValue;
				}
			}
			else
				return DateTime.MinValue;

			return newDate;
		}


		/// <summary>
		/// Returns a YYYYMMDD id for the specified DateTime object
		/// </summary>
		/// <param name="comicDate">Date being checked</param>
		/// <returns>ID of form YYYYMMDD</returns>
		public static string GetIDFromDate (DateTime comicDate)
		{
      // For example, 22 June 2005 gives "20050622". This is the inverse of GetDateFromID.
      string comicDateString = string.Format ("{0:yyyy}{0:MM}{0:dd}", comicDate);

			return comicDateString;
		}

		/// <summary>
		/// Returns whether a day string (i.e. "0110010") matches the specified day of week
		/// </summary>
		/// <param name="availabilityString"></param>
		/// <param name="dayOfWeek"></param>
		/// <returns></returns>
		public static bool CheckAvailability (string availabilityString, DayOfWeek dayOfWeek)
		{
			try
			{
				// Index 0 is Monday through index 6 for Sunday, which does not follow the
				// DayOfWeek numbering where Sunday is 0. A string shorter than 7 characters throws
				// and returns false.
				if ((dayOfWeek == DayOfWeek.Monday    && availabilityString[0] == '1') ||
					  (dayOfWeek == DayOfWeek.Tuesday   && availabilityString[1] == '1') ||
					  (dayOfWeek == DayOfWeek.Wednesday && availabilityString[2] == '1') ||
					  (dayOfWeek == DayOfWeek.Thursday  && availabilityString[3] == '1') ||
					  (dayOfWeek == DayOfWeek.Friday    && availabilityString[4] == '1') ||
					  (dayOfWeek == DayOfWeek.Saturday  && availabilityString[5] == '1') ||
					  (dayOfWeek == DayOfWeek.Sunday    && availabilityString[6] == '1'))
				  return true;
			}
			catch (Exception ex)
			{
				ErrorLog.Log ("Error checking availability string:" + availabilityString + " BAD DATA (probably)!", ex);
				return false;
			}

			return false;
		}
	}
}
