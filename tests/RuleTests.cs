/*
 * Checks the date helpers and how ImageGroup ranks groups by their new strips, using only values
 * built in the test.
 */
using System;
using ComicTray.Data;
using ComicTray.Utility;
using Xunit;

namespace ComicTray.Tests
{
	/// <summary>
	/// The rules the data rests on
	/// </summary>
	public class RuleTests
	{
		[Fact]
		public void DateIDsAndNamesAreFormed()
		{
			Assert.Equal("20050622", Dates.GetIDFromDate(new DateTime(2005, 6, 22)));
			Assert.Equal(new DateTime(2005, 6, 22), Dates.GetDateFromID("20050622"));
			// Month 13 and a seven-digit id both give DateTime.MinValue instead of a date.
			Assert.Equal(DateTime.MinValue, Dates.GetDateFromID("20051322"));
			Assert.Equal(DateTime.MinValue, Dates.GetDateFromID("2005062"));
			Assert.Equal("June 22nd, 2005", Dates.FormatLongDate(new DateTime(2005, 6, 22)));
			// 11 takes "th" and 21 takes "st".
			Assert.Equal("11th", Dates.GetNumberExtension(11));
			Assert.Equal("21st", Dates.GetNumberExtension(21));
			Assert.Equal("Wed 6/22/2005", Dates.GetNameForDate(new DateTime(2005, 6, 22)));
		}

		private static ImageGroup group(string name, int newCount)
		{
			ImageGroup result = new ImageGroup();
			result.Name = name;
			// Builds newCount + 1 images of which the last is never new; for example, group("B",
			// 3) has four images and three new ones.
			for (int i = 0; i < newCount + 1; i++)
			{
				ImageInstance image = new ImageInstance();
				image.ImageHashedURL = name + i;
				image.IsNew = i < newCount;
				result.Contents.Add(image);
			}
			return result;
		}

		[Fact]
		public void TopGroupsAreOrderedByNewCountAndTheRestCombined()
		{
			ImageGroup root = new ImageGroup();
			root.Contents.Add(group("A", 1));
			root.Contents.Add(group("B", 3));
			root.Contents.Add(group("C", 2));
			root.Contents.Add(group("D", 1));

			// B (3 new) and C (2) fill two slots; A and D (1 each) share the last slot as "Other
			// Comics", whose new count is 2.
			ImageGroup[] top = root.GetTopGroupsForNewItems(3);
			Assert.Equal("B", top[0].Name);
			Assert.Equal("C", top[1].Name);
			Assert.Equal("Other Comics", top[2].Name);
			Assert.Equal(2, top[2].CountNew);

			// fewer groups than asked: each stands alone, and groups with nothing new are left out
			root.Contents.RemoveAt(3);
			// E has nothing new, so asking for 5 gives B, C and A, and the two remaining slots
			// stay null.
			root.Contents.Add(group("E", 0));
			top = root.GetTopGroupsForNewItems(5);
			Assert.Equal("B", top[0].Name);
			Assert.Equal("C", top[1].Name);
			Assert.Equal("A", top[2].Name);
			Assert.Null(top[3]);
			Assert.Null(top[4]);
		}

	}
}
