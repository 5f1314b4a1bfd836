namespace ComicTray.Client
{
	using System;
	using System.Threading;

	public partial class CalendarForm
	{
		/// <summary>
		/// Shows a month: the label, the menus and the cells of its days, then loads its thumbnails
		/// on a new thread
		/// </summary>
		private void loadMonth(int year, int month)
		{
			if (loadImagesThread != null && loadImagesThread.IsAlive)
			{
				cancelThread();
			}
			clearThumbnails();
			currentMonthDate = new DateTime(year, month, 1);
			currentYearInt = year;
			currentMonthInt = month;
			currentMonthLabel.Text = String.Format("{0:MMMM} {0:yyyy}", currentMonthDate);
			setMenu();
			setVisible();
			loadImagesThread = new Thread(new ThreadStart(processMonth));
			loadImagesThread.Start();
		}
	}
}
