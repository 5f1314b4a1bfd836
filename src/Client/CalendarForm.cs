/*
 * Shows one subscription's comics as a month calendar, with one thumbnail cell per day.
 * OpenCalendar either reuses the open window for that subscription or builds a new one, and
 * LoadComicCalendar then picks a starting month. Each pass over the month walks day by day from
 * currentMonthDate and maps every date into a 6x7 grid that getPictureBoxArray builds, with Monday
 * to Sunday as columns. The grid walks, the menus and the month checks all share the subscription,
 * currentMonthInt and currentYearInt. Every upper bound is now moved back by the subscription's
 * DateDiff when that value is positive.
 */
namespace ComicTray.Client
{
	using System;
	using System.IO;
	using System.Drawing;
	using System.Collections;
	using System.Threading;
	using System.ComponentModel;
	using System.Windows.Forms;
	using ComicTray.Data;
	using ComicTray.Utility;

	public partial class CalendarForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox week1MonPicture;
		private System.Windows.Forms.PictureBox week2MonPicture;
		private System.Windows.Forms.PictureBox week3MonPicture;
		private System.Windows.Forms.PictureBox week4MonPicture;
		private System.Windows.Forms.PictureBox week5MonPicture;
		private System.Windows.Forms.PictureBox week6MonPicture;
		private System.Windows.Forms.PictureBox week6TuePicture;
		private System.Windows.Forms.PictureBox week3TuePicture;
		private System.Windows.Forms.PictureBox week4TuePicture;
		private System.Windows.Forms.PictureBox week2TuePicture;
		private System.Windows.Forms.PictureBox week1TuePicture;
		private System.Windows.Forms.PictureBox week5TuePicture;
		private System.Windows.Forms.PictureBox week1WedPicture;
		private System.Windows.Forms.PictureBox week2WedPicture;
		private System.Windows.Forms.PictureBox week4WedPicture;
		private System.Windows.Forms.PictureBox week3WedPicture;
		private System.Windows.Forms.PictureBox week5WedPicture;
		private System.Windows.Forms.PictureBox week6WedPicture;
		private System.Windows.Forms.PictureBox week2ThuPicture;
		private System.Windows.Forms.PictureBox week1ThuPicture;
		private System.Windows.Forms.PictureBox week5ThuPicture;
		private System.Windows.Forms.PictureBox week4ThuPicture;
		private System.Windows.Forms.PictureBox week3ThuPicture;
		private System.Windows.Forms.PictureBox week6ThuPicture;
		private System.Windows.Forms.PictureBox week3FriPicture;
		private System.Windows.Forms.PictureBox week6FriPicture;
		private System.Windows.Forms.PictureBox week2FriPicture;
		private System.Windows.Forms.PictureBox week1FriPicture;
		private System.Windows.Forms.PictureBox week5FriPicture;
		private System.Windows.Forms.PictureBox week4FriPicture;
		private System.Windows.Forms.PictureBox week3SatPicture;
		private System.Windows.Forms.PictureBox week6SatPicture;
		private System.Windows.Forms.PictureBox week2SatPicture;
		private System.Windows.Forms.PictureBox week1SatPicture;
		private System.Windows.Forms.PictureBox week5SatPicture;
		private System.Windows.Forms.PictureBox week4SatPicture;
		private System.Windows.Forms.PictureBox week6SunPicture;
		private System.Windows.Forms.PictureBox week2SunPicture;
		private System.Windows.Forms.PictureBox week3SunPicture;
		private System.Windows.Forms.PictureBox week5SunPicture;
		private System.Windows.Forms.PictureBox week1SunPicture;
		private System.Windows.Forms.PictureBox week4SunPicture;
		private System.Threading.Thread loadImagesThread;
		/// <summary>
		/// The month and year on screen. The grid walks, the menus and the month-switch handlers
		/// all read these two values. clearInvalidDates expects currentMonthDate to be the first
		/// day of this month.
		/// </summary>
		private int currentMonthInt;
		private int currentYearInt;
        private System.Windows.Forms.ContextMenu contextMenu;
        private System.Windows.Forms.MenuItem refreshMonthMenuItem;
        private System.Windows.Forms.MenuItem separatorMenuItem;
        private System.Windows.Forms.MenuItem goToDateMenuItem;
		private System.Windows.Forms.MenuItem chooseMonthMenu;
		private System.Windows.Forms.MenuItem janMonthMenuItem;
		private System.Windows.Forms.MenuItem febMonthMenuItem;
		private System.Windows.Forms.MenuItem marMonthMenuItem;
		private System.Windows.Forms.MenuItem aprMonthMenuItem;
		private System.Windows.Forms.MenuItem mayMonthMenuItem;
		private System.Windows.Forms.MenuItem junMonthMenuItem;
		private System.Windows.Forms.MenuItem julMonthMenuItem;
		private System.Windows.Forms.MenuItem augMonthMenuItem;
		private System.Windows.Forms.MenuItem sepMonthMenuItem;
		private System.Windows.Forms.MenuItem octMonthMenuItem;
		private System.Windows.Forms.MenuItem novMonthMenuItem;
		private System.Windows.Forms.MenuItem decMonthMenuItem;
		private System.Windows.Forms.MenuItem chooseYearMenu;
		private Lybra.Forms.Controls.GradientPanelXP topPanel;
		private Lybra.Forms.Controls.HoverGradientButton previousMonthButton;
		private Lybra.Forms.Controls.HoverGradientButton nextMonthButton;
		private Lybra.Forms.Controls.HoverGradientButton currentMonthLabel;
		private Lybra.Forms.Controls.HoverGradientButton monLabel;
		private Lybra.Forms.Controls.HoverGradientButton tueLabel;
		private Lybra.Forms.Controls.HoverGradientButton wedLabel;
        private Lybra.Forms.Controls.HoverGradientButton thuLabel;
		private Lybra.Forms.Controls.HoverGradientButton friLabel;
		private Lybra.Forms.Controls.HoverGradientButton satLabel;
		private Lybra.Forms.Controls.HoverGradientButton sunLabel;
		/// <summary>
		/// A single ToolTip shared by all 42 cells. It is passed into every thumbnail and tooltip
		/// helper call.
		/// </summary>
		private System.Windows.Forms.ToolTip toolTips = new System.Windows.Forms.ToolTip();
		private DateTime currentMonthDate = DateTime.Now;
		private SubscriptionInstance subscription = null;
		/// <summary>
		/// A process-wide registry of open calendar windows, searched by SubscriptionID. Entries
		/// are added but never removed here, so the search skips any form that is disposed.
		/// </summary>
		private static ArrayList CalendarWindows = new ArrayList();
		/// <summary>
		/// Returns the open window for this subscription after showing and activating it, or
		/// creates, loads and registers a new one.
		/// </summary>
		public static CalendarForm OpenCalendar(SubscriptionInstance newSubscription, string startDateID)
		{
			foreach (CalendarForm oldForm in CalendarWindows)
			{
				if (!oldForm.IsDisposed && oldForm.subscription.SubscriptionID == newSubscription.SubscriptionID)
				{
					//Check if the date entered goes to different month
					//This is not just for optimization, this default page to
					//comic date instead of today when a comic is not available
					oldForm.Show();
                    // Exceptions thrown by Activate are swallowed, so a failure to focus never
                    // stops the caller from getting the form back.
                    try
                    {
                        oldForm.Activate();
                    }
                    catch { }
					DateTime startDate = Dates.GetDateFromID(startDateID);
					// The window only reloads when startDateID falls in a different month that
					// isValidComicDate accepts. Otherwise it keeps the month it is already
					// showing.
					if (startDate.Year != oldForm.currentYearInt || startDate.Month != oldForm.currentMonthInt)
					{
						if (oldForm.isValidComicDate(startDate.Year, startDate.Month))
						{
							oldForm.loadMonth(startDate.Year, startDate.Month);
						}
					}
                    return oldForm;
				}
			}
			CalendarForm newForm = new CalendarForm();
			newForm.LoadComicCalendar(newSubscription, startDateID);
			newForm.Show();
            try
            {
                newForm.Activate();
            }
            catch { }
			CalendarWindows.Add(newForm);
			return newForm;
		}
		public CalendarForm()
		{
			InitializeComponent();
			currentMonthLabel.TextQuality = Lybra.Forms.Controls.LybraEnums.TextRendering.TargetHErasetHinting;
		}
		#region Load Data
		/// <summary>
		/// subscription must be set before initMenu, because initMenu reads DateDiff and
		/// DateComicStarted from it.
		/// </summary>
		private void LoadComicCalendar(SubscriptionInstance newSubscription, string startDateID)
		{
			subscription = newSubscription;
			this.Text = subscription.SubscriptionName + " Archives - Comic Junkie";
			initMenu();
			DateTime startDate = Dates.GetDateFromID(startDateID);
			if (isValidComicDate(startDate.Year, startDate.Month))
			{
				loadMonth(startDate.Year, startDate.Month);
				return;
			}
			// Used when the requested month is outside the valid range. With DateDiff 2 on the 1st
			// of a month, the shifted date falls in the month before, so that earlier month is
			// shown.
			DateTime defaultDate = DateTime.Now;
			//Account for greenwich offset
			if (subscription.DateDiff > 0)
			{
				defaultDate = DateTime.Now.AddDays(-1 * subscription.DateDiff);
			}
			loadMonth(defaultDate.Year, defaultDate.Month);
		}
		/// <summary>
		/// Starts a separate thread that calls Abort on loadImagesThread and returns true as soon
		/// as that thread starts. Any exception is logged and the method returns false.
		/// </summary>
		private bool cancelThread()
		{
			try
			{
				Thread restartThread = new Thread(new ThreadStart(loadImagesThread.Abort));
				restartThread.Start();
				return true;
			}
			catch (Exception ex)
			{
				ErrorLog.Log("Error occured when cancelling calendar thread.", ex);
				return false;
			}
		}
		/// <summary>
		/// Makes two passes over the month: first with loadFromWeb false, where any miss gets a
		/// "Loading..." tooltip, then with true, where any miss gets a "No Comic Available"
		/// tooltip. It then hides the cells that have no date. Errors while hiding cells are logged
		/// and not rethrown.
		/// </summary>
		private void processMonth()
		{
			processMonth(false);
			processMonth(true);
			try
			{
				clearInvalidDates();
			}
			catch (Exception ex)
			{
				ErrorLog.Log("Error clearing invalid dates", ex);
			}
		}
		private void processMonth(bool loadFromWeb)
		{
			PictureBox[,] arrPicBox = getPictureBoxArray();
			DateTime workDate = currentMonthDate;
			DateTime maxDate = DateTime.Now;
			//Account for greenwich offset
			if (subscription.DateDiff > 0)
			{
				maxDate = DateTime.Now.AddDays(-1 * subscription.DateDiff);
			}
			int row = 0;
			int col;
			bool imageFound;
            string tmpStr;
			// Stops at the end of the month or at the shifted current date, so days that have not
			// arrived yet are never requested.
			while (workDate.Month == currentMonthInt && workDate <= maxDate)
			{
				// DayOfWeek counts Sunday as 0, so subtracting 1 makes Monday column 0, and
				// Sunday's value of -1 becomes column 6.
				col = (int) workDate.Date.DayOfWeek - 1;
				if (col < 0) col = 6;
				imageFound = false;
				//Get image
				try
				{
					// Any exception from loading an image counts as a miss, so one bad day does
					// not stop the rest of the month from loading.
					imageFound = Thumbnails.LoadImageIntoPicture(arrPicBox[row, col], null, subscription, Dates.GetIDFromDate(workDate), "", toolTips, loadFromWeb);
				}
				catch (Exception ex)
				{
					imageFound = false;
					tmpStr = ex.Message;
                    tmpStr.ToString();
				}
				if (!imageFound)
				{
					// Clearing Tag makes the cell unclickable and stops the hand cursor, because
					// picture_Click and picture_MouseHover act only on string Tags.
					arrPicBox[row, col].Tag = null;
					if (loadFromWeb)
					{
						TooltipHelper.SetToolTip(arrPicBox[row, col], "No Comic Available for " + workDate.DayOfWeek + " " + Dates.FormatLongDate(workDate), toolTips);
					} 
					else 
					{
						TooltipHelper.SetToolTip(arrPicBox[row, col], "Loading...", toolTips);
					}
				}
				//Reset variables for new week
				if (workDate.Date.DayOfWeek == DayOfWeek.Sunday)
				{
					row++;
				}
				//Go to next day
				workDate = workDate.AddDays(1);
				// Lets the UI repaint and handle input between days. Event handlers can therefore
				// run while this loop is still working.
				Application.DoEvents();
			}
		}
		/// <summary>
		/// Opens the viewer only for a cell whose Tag is a string date ID. DateTime.MinValue is the
		/// value meaning "no date".
		/// </summary>
		private void picture_Click(object sender, EventArgs e)
		{
			DateTime comicDate = DateTime.MinValue;
			if (sender is PictureBox)
			{
				PictureBox pictureControl = (PictureBox) sender;
				if (pictureControl.Tag is string)
				{
					//Access comic of selected date
					comicDate = Dates.GetDateFromID((string)pictureControl.Tag);
				}
			}
			if (comicDate > DateTime.MinValue)
			{
				PictureBox currentPic = (PictureBox) sender;
				ComicViewer.OpenComic(subscription.SubscriptionID, Dates.GetIDFromDate(comicDate));
			}
		}
		/// <summary>
		/// AddMonths crosses year boundaries, so January 2005 goes back to December 2004.
		/// </summary>
		private void previousMonthButton_Click(object sender, EventArgs e)
		{
			DateTime newMonthDate = currentMonthDate.AddMonths(-1);
			loadMonth(newMonthDate.Year, newMonthDate.Month);
		}
		private void nextMonthButton_Click(object sender, System.EventArgs e)
		{
			DateTime newMonthDate = currentMonthDate.AddMonths(1);
			loadMonth(newMonthDate.Year, newMonthDate.Month);
		}
		#endregion Load Data
		#region Design Change
		/// <summary>
		/// Shows the cells for each date up to the shifted current date. It then sets the form's
		/// height from the number of week rows used, and its width from whether the weekend is
		/// included.
		/// </summary>
		private void setVisible()
		{
			PictureBox[,] arrPicBox = getPictureBoxArray();
			DateTime workDate = currentMonthDate;
			DateTime maxDate = DateTime.Now;
			//Account for greenwich offset
			if (subscription.DateDiff > 0)
			{
				maxDate = DateTime.Now.AddDays(-1 * subscription.DateDiff);
			}
			int row = 0;
			int col;
			while (workDate.Month == currentMonthInt && workDate <= maxDate)
			{
				col = (int) workDate.Date.DayOfWeek - 1;
				if (col < 0) col = 6;
				arrPicBox[row, col].Visible = true;
				//Reset variables for new week
				if (workDate.Date.DayOfWeek == DayOfWeek.Sunday)
				{
					row++;
				}
				//Go to next day
				workDate = workDate.AddDays(1);
				Application.DoEvents();
			}
			// row reaches 5 only when a sixth week row was started. For a 31-day month that begins
			// on a Saturday, the 31st is a Monday in row 5, so the form grows to 576. If the
			// month's last day is a Sunday, row is 5 but the next date is a Monday and nothing
			// sits in row 5, so the height stays at 496.
			if (row == 5)
			{
				if (workDate.Date.DayOfWeek != DayOfWeek.Monday)
				{
					setHeight(576);
				}
				else
				{
					setHeight(496);
				}
			}
			else
			{
				setHeight(496);
			}
			// The narrow 414 width applies only when the subscription has neither Saturday nor
			// Sunday, which leaves the weekend columns outside the form.
			if (!subscription.DayIncluded(DayOfWeek.Saturday) && !subscription.DayIncluded(DayOfWeek.Sunday))
			{
				setWidth(414);
			} 
			else 
			{
				setWidth(576);
			}
		}
		/// <summary>
		/// Sets the minimum and maximum size to the same value so the user cannot resize the
		/// window.
		/// </summary>
		private void setHeight(int height)
		{
			this.Size = new Size(this.Size.Width, height);
			this.MinimumSize = new Size(this.Size.Width, height);
			this.MaximumSize = new Size(this.Size.Width, height);
		}
		private void setWidth(int width)
		{
			this.Size = new Size(width, this.Size.Height);
			this.MinimumSize = new Size(width, this.Size.Height);
			this.MaximumSize = new Size(width, this.Size.Height);
			currentMonthLabel.Size = new Size(width, currentMonthLabel.Size.Height);
			// Keeps the next-month button 8 pixels from the right edge: 576 - 48 - 8 = 520, which
			// matches the designer position, while 414 gives 358.
			nextMonthButton.Location = new Point(width - nextMonthButton.Size.Width - 8, nextMonthButton.Location.Y);
		}
		#endregion Design Change
		#region Menu
		/// <summary>
		/// Rebuilds the year submenu from the shifted current year down to the year the comic
		/// started, newest first. For example, a comic that started in 2001, viewed in 2004, gives
		/// 2004, 2003, 2002 and 2001. The menu is cleared first so calling this again does not add
		/// duplicates.
		/// </summary>
		private void initMenu()
		{
			//Create Date Menu
			chooseYearMenu.MenuItems.Clear();
			DateTime workDate = DateTime.Now;
			//Account for greenwich offset
			if (subscription.DateDiff > 0)
			{
				workDate = DateTime.Now.AddDays(-1 * subscription.DateDiff);
			}
			DateTime minDate = subscription.DateComicStarted;
			//Add each date to menu
			MenuItem currentMenuItem;
			for (;workDate.Year >= minDate.Year; workDate = workDate.AddYears(-1))
			{
				currentMenuItem = new MenuItem(workDate.Year.ToString());
				currentMenuItem.Click += new EventHandler(yearMenuItem_Click);
				chooseYearMenu.MenuItems.Add(currentMenuItem);
			}
		}
		/// <summary>
		/// Ticks the menu entries for the month and year on screen. It enables a year only if the
		/// current month is valid in that year, and a month only if it is valid in the current
		/// year.
		/// </summary>
		private void setMenu()
		{
			//Set year menu
			foreach (MenuItem currentMenu in chooseYearMenu.MenuItems)
			{
				if (currentMenu.Text == currentYearInt.ToString())
				{
					currentMenu.Checked = true;
				}  
				else
				{
					currentMenu.Checked = false;
				}
				if (isValidComicDate(int.Parse(currentMenu.Text), currentMonthInt))
				{
					currentMenu.Enabled = true;
				}
				else
				{
					currentMenu.Enabled = false;
				}
			}
			//Set month menu
			int month = 1;
			// The month number comes from position, so the month items must stay in
			// January-to-December order.
			foreach (MenuItem currentMenu in chooseMonthMenu.MenuItems)
			{
				if (month == currentMonthInt)
				{
					currentMenu.Checked = true;
				}
				else
				{
					currentMenu.Checked = false;
				}
				if (isValidComicDate(currentYearInt, month))
				{
					currentMenu.Enabled = true;
				}
				else
				{
					currentMenu.Enabled = false;
				}
				month++;
			}
			Application.DoEvents();
		}
		/// <summary>
		/// A month is valid when its 1st day is earlier than both the shifted current date and now,
		/// and the month is not before the comic's start month. For example, with a 2 day DateDiff
		/// on the 1st, the current month is rejected until the shift moves past midnight of the
		/// 1st.
		/// </summary>
		private bool isValidComicDate(int year, int month)
		{
			DateTime workDate = new DateTime(year, month, 1);
			DateTime maxDate = DateTime.Now;
			//Account for greenwich offset
			if (subscription.DateDiff > 0)
			{
				maxDate = DateTime.Now.AddDays(-1 * subscription.DateDiff);
			}
			//Check min/max
			if (workDate >= maxDate || workDate > DateTime.Now) return false;
			//Check comic start date
			if (year < subscription.DateComicStarted.Year || (year == subscription.DateComicStarted.Year && month < subscription.DateComicStarted.Month)) return false;
			//Must be valid if passed above tests
			return true;
		}
		#endregion Menu
		#region Empty Thumbnails
		/// <summary>
		/// Hides all 42 cells, releases their images and resets their tooltips to "Loading...". The
		/// grid is then ready for a fresh walk.
		/// </summary>
		private void clearThumbnails()
		{
			PictureBox[,] arrPicBox = getPictureBoxArray();
			for (int rowNum = 0; rowNum < 6; rowNum++)
			{
				for (int colNum = 0; colNum < 7; colNum++)
				{
					arrPicBox[rowNum, colNum].Visible = false;
					if (arrPicBox[rowNum, colNum].Image != null)
					{
						arrPicBox[rowNum, colNum].Image.Dispose();
						arrPicBox[rowNum, colNum].Image = null;
					}
					TooltipHelper.SetToolTip(arrPicBox[rowNum, colNum], "Loading...", toolTips);
				}
			}
		}
		/// <summary>
		/// Clears dates that are set to Visible then are not used
		/// </summary>
		private void clearInvalidDates()
		{
			PictureBox[,] arrPicBox = getPictureBoxArray();
			DateTime workDate = currentMonthDate;
			DateTime maxDate = DateTime.Now;
			//Account for greenwich offset
			if (subscription.DateDiff > 0)
			{
                maxDate = DateTime.Now.AddDays(-1 * subscription.DateDiff);
			}
			// The column of the month's 1st day, using the same Monday-based mapping as the grid
			// walks. Cells before this column in row 0 belong to the previous month.
			int startDay = (int) (new DateTime(currentYearInt, currentMonthInt, 1).DayOfWeek) - 1;
			if (startDay < 0) startDay = 6;
			for (int rowNum = 0; rowNum < 6; rowNum++)
			{
				for (int colNum = 0; colNum < 7; colNum++)
				{
					if (rowNum == 0 && colNum < startDay)
					{
						arrPicBox[rowNum, colNum].Visible = false;
					}
					else if (workDate.Month != currentMonthInt || workDate > maxDate)
					{
						arrPicBox[rowNum, colNum].Visible = false;
					}
					else
					{
						// workDate moves forward one day only on cells that hold a date, so it
						// always matches the cell being checked. Once it leaves the month or
						// passes maxDate, every later cell is hidden.
						workDate = workDate.AddDays(1);
					}
				}
			}
			Application.DoEvents();
		}
		#endregion Empty Thumbnails
		#region MouseEvents
        /// <summary>
        /// Right-clicking the form, the top panel, the month label or a weekday label opens the
        /// context menu. The click point is relative to the sender, so the menu is shown against
        /// that control.
        /// </summary>
        private void CalendarForm_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (sender is System.Windows.Forms.Control)
                {
                    contextMenu.Show((System.Windows.Forms.Control)sender, new System.Drawing.Point(e.X, e.Y));
                }
                else
                {
                    contextMenu.Show(this, new Point(e.X, e.Y));
                }
            }
        }
		/// <summary>
		/// Attached to MouseEnter on each cell. It shows the hand cursor only over cells that
		/// picture_Click would act on.
		/// </summary>
		private void picture_MouseHover(object sender, EventArgs e)
		{
			if (sender is System.Windows.Forms.PictureBox)
			{
				System.Windows.Forms.PictureBox pictureControl = (System.Windows.Forms.PictureBox) sender;
				if (pictureControl.Tag is string)
				{
					this.Cursor = Cursors.Hand;
				}
			}
		}
		private void picture_MouseLeave(object sender, EventArgs e)
		{
			this.Cursor = Cursors.Default;
		}
		#endregion MouseEvents
        #region Context Menu
        /// <summary>
        /// Finds the clicked item's position among the month items and converts it to a month from
        /// 1 to 12. For example, the fourth item gives April. It then loads that month in the
        /// current year.
        /// </summary>
        private void monthMenuItem_Click(object sender, EventArgs e)
		{
			int month = 1;
			foreach (MenuItem currentMenuItem in chooseMonthMenu.MenuItems)
			{
                if (currentMenuItem == (MenuItem)sender)
				{
					break;
				}
				month++;
			}
			loadMonth(currentYearInt, month);
		}
		/// <summary>
		/// The menu text is the year, set by initMenu, and the current month is kept.
		/// </summary>
		private void yearMenuItem_Click(object sender, EventArgs e)
		{
			MenuItem currentMenuItem = (MenuItem) sender;
			loadMonth(int.Parse(currentMenuItem.Text), currentMonthInt);
		}
		/// <summary>
		/// Deletes the cached thumbnail file for every day of the current month, including future
		/// days, then reloads the month so the images are fetched again. File errors on any day are
		/// ignored so the other deletions still happen.
		/// </summary>
		private void refreshMonthMenuItem_Click(object sender, EventArgs e)
		{
			clearThumbnails();
			DateTime workDate = new DateTime(currentYearInt, currentMonthInt, 1);
			for (;workDate.Month == currentMonthInt && workDate.Year == currentYearInt; workDate = workDate.AddDays(1))
			{
				try
				{
					string thumbPath = Thumbnails.GetThumbnailPath(subscription, Dates.GetIDFromDate(workDate));
					if (File.Exists(thumbPath))
					{
						File.Delete(thumbPath);
					}
				}
				catch (Exception){}
			}
			loadMonth(currentYearInt, currentMonthInt);
		}
        /// <summary>
        /// Opens the date picker as a modal dialog owned by this form. The picker starts at the
        /// month and year on screen.
        /// </summary>
        private void goToDateMenuItem_Click(object sender, System.EventArgs e)
        {
            GoToDateForm goToDateForm = new GoToDateForm();
            goToDateForm.Subscription = this.subscription;
            goToDateForm.InitializeDate(this.currentMonthInt.ToString(), this.currentYearInt.ToString());
            goToDateForm.ShowDialog(this);
        }
        #endregion
		#region Misc
		/// <summary>
		/// Get PictureBoxs in an organized array form
		/// </summary>
		private PictureBox[,] getPictureBoxArray()
		{
			PictureBox[,] arrPicBox = new PictureBox[6, 7];
			arrPicBox[0,0] = week1MonPicture;
			arrPicBox[0,1] = week1TuePicture;
			arrPicBox[0,2] = week1WedPicture;
			arrPicBox[0,3] = week1ThuPicture;
			arrPicBox[0,4] = week1FriPicture;
			arrPicBox[0,5] = week1SatPicture;
			arrPicBox[0,6] = week1SunPicture;
			arrPicBox[1,0] = week2MonPicture;
			arrPicBox[1,1] = week2TuePicture;
			arrPicBox[1,2] = week2WedPicture;
			arrPicBox[1,3] = week2ThuPicture;
			arrPicBox[1,4] = week2FriPicture;
			arrPicBox[1,5] = week2SatPicture;
			arrPicBox[1,6] = week2SunPicture;
			arrPicBox[2,0] = week3MonPicture;
			arrPicBox[2,1] = week3TuePicture;
			arrPicBox[2,2] = week3WedPicture;
			arrPicBox[2,3] = week3ThuPicture;
			arrPicBox[2,4] = week3FriPicture;
			arrPicBox[2,5] = week3SatPicture;
			arrPicBox[2,6] = week3SunPicture;
			arrPicBox[3,0] = week4MonPicture;
			arrPicBox[3,1] = week4TuePicture;
			arrPicBox[3,2] = week4WedPicture;
			arrPicBox[3,3] = week4ThuPicture;
			arrPicBox[3,4] = week4FriPicture;
			arrPicBox[3,5] = week4SatPicture;
			arrPicBox[3,6] = week4SunPicture;
			arrPicBox[4,0] = week5MonPicture;
			arrPicBox[4,1] = week5TuePicture;
			arrPicBox[4,2] = week5WedPicture;
			arrPicBox[4,3] = week5ThuPicture;
			arrPicBox[4,4] = week5FriPicture;
			arrPicBox[4,5] = week5SatPicture;
			arrPicBox[4,6] = week5SunPicture;
			arrPicBox[5,0] = week6MonPicture;
			arrPicBox[5,1] = week6TuePicture;
			arrPicBox[5,2] = week6WedPicture;
			arrPicBox[5,3] = week6ThuPicture;
			arrPicBox[5,4] = week6FriPicture;
			arrPicBox[5,5] = week6SatPicture;
			arrPicBox[5,6] = week6SunPicture;
			return arrPicBox;
		}
		#endregion Misc

		#region Windows Designed
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Releases the designer component container, then lets the base Form dispose its controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        private void CalendarForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The designer layout places each 75x75 cell at x = 8 + 80·column and y = 64 + 80·row, so
        /// week3Thu (row 2, column 3) sits at (248, 224). The fixed 576x560 size set here is later
        /// replaced by setHeight and setWidth.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CalendarForm));
            this.week1MonPicture = new System.Windows.Forms.PictureBox();
            this.week2MonPicture = new System.Windows.Forms.PictureBox();
            this.week3MonPicture = new System.Windows.Forms.PictureBox();
            this.week4MonPicture = new System.Windows.Forms.PictureBox();
            this.week5MonPicture = new System.Windows.Forms.PictureBox();
            this.week6MonPicture = new System.Windows.Forms.PictureBox();
            this.week6TuePicture = new System.Windows.Forms.PictureBox();
            this.week3TuePicture = new System.Windows.Forms.PictureBox();
            this.week4TuePicture = new System.Windows.Forms.PictureBox();
            this.week2TuePicture = new System.Windows.Forms.PictureBox();
            this.week1TuePicture = new System.Windows.Forms.PictureBox();
            this.week5TuePicture = new System.Windows.Forms.PictureBox();
            this.week5WedPicture = new System.Windows.Forms.PictureBox();
            this.week1WedPicture = new System.Windows.Forms.PictureBox();
            this.week2WedPicture = new System.Windows.Forms.PictureBox();
            this.week4WedPicture = new System.Windows.Forms.PictureBox();
            this.week3WedPicture = new System.Windows.Forms.PictureBox();
            this.week6WedPicture = new System.Windows.Forms.PictureBox();
            this.week2ThuPicture = new System.Windows.Forms.PictureBox();
            this.week1ThuPicture = new System.Windows.Forms.PictureBox();
            this.week5ThuPicture = new System.Windows.Forms.PictureBox();
            this.week4ThuPicture = new System.Windows.Forms.PictureBox();
            this.week3ThuPicture = new System.Windows.Forms.PictureBox();
            this.week6ThuPicture = new System.Windows.Forms.PictureBox();
            this.week3FriPicture = new System.Windows.Forms.PictureBox();
            this.week6FriPicture = new System.Windows.Forms.PictureBox();
            this.week2FriPicture = new System.Windows.Forms.PictureBox();
            this.week1FriPicture = new System.Windows.Forms.PictureBox();
            this.week5FriPicture = new System.Windows.Forms.PictureBox();
            this.week4FriPicture = new System.Windows.Forms.PictureBox();
            this.week3SatPicture = new System.Windows.Forms.PictureBox();
            this.week6SatPicture = new System.Windows.Forms.PictureBox();
            this.week2SatPicture = new System.Windows.Forms.PictureBox();
            this.week1SatPicture = new System.Windows.Forms.PictureBox();
            this.week5SatPicture = new System.Windows.Forms.PictureBox();
            this.week4SatPicture = new System.Windows.Forms.PictureBox();
            this.week6SunPicture = new System.Windows.Forms.PictureBox();
            this.week2SunPicture = new System.Windows.Forms.PictureBox();
            this.week3SunPicture = new System.Windows.Forms.PictureBox();
            this.week5SunPicture = new System.Windows.Forms.PictureBox();
            this.week1SunPicture = new System.Windows.Forms.PictureBox();
            this.week4SunPicture = new System.Windows.Forms.PictureBox();
            this.refreshMonthMenuItem = new System.Windows.Forms.MenuItem();
            this.separatorMenuItem = new System.Windows.Forms.MenuItem();
            this.goToDateMenuItem = new System.Windows.Forms.MenuItem();
            this.chooseMonthMenu = new System.Windows.Forms.MenuItem();
            this.janMonthMenuItem = new System.Windows.Forms.MenuItem();
            this.febMonthMenuItem = new System.Windows.Forms.MenuItem();
            this.marMonthMenuItem = new System.Windows.Forms.MenuItem();
            this.aprMonthMenuItem = new System.Windows.Forms.MenuItem();
            this.mayMonthMenuItem = new System.Windows.Forms.MenuItem();
            this.junMonthMenuItem = new System.Windows.Forms.MenuItem();
            this.julMonthMenuItem = new System.Windows.Forms.MenuItem();
            this.augMonthMenuItem = new System.Windows.Forms.MenuItem();
            this.sepMonthMenuItem = new System.Windows.Forms.MenuItem();
            this.octMonthMenuItem = new System.Windows.Forms.MenuItem();
            this.novMonthMenuItem = new System.Windows.Forms.MenuItem();
            this.decMonthMenuItem = new System.Windows.Forms.MenuItem();
            this.chooseYearMenu = new System.Windows.Forms.MenuItem();
            this.contextMenu = new System.Windows.Forms.ContextMenu();
            this.topPanel = new Lybra.Forms.Controls.GradientPanelXP();
            this.nextMonthButton = new Lybra.Forms.Controls.HoverGradientButton();
            this.currentMonthLabel = new Lybra.Forms.Controls.HoverGradientButton();
            this.previousMonthButton = new Lybra.Forms.Controls.HoverGradientButton();
            this.monLabel = new Lybra.Forms.Controls.HoverGradientButton();
            this.tueLabel = new Lybra.Forms.Controls.HoverGradientButton();
            this.wedLabel = new Lybra.Forms.Controls.HoverGradientButton();
            this.thuLabel = new Lybra.Forms.Controls.HoverGradientButton();
            this.friLabel = new Lybra.Forms.Controls.HoverGradientButton();
            this.satLabel = new Lybra.Forms.Controls.HoverGradientButton();
            this.sunLabel = new Lybra.Forms.Controls.HoverGradientButton();
            this.topPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // week1MonPicture
            // 
            this.week1MonPicture.BackColor = System.Drawing.Color.White;
            this.week1MonPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.week1MonPicture.Location = new System.Drawing.Point(8, 64);
            this.week1MonPicture.Name = "week1MonPicture";
            this.week1MonPicture.Size = new System.Drawing.Size(75, 75);
            this.week1MonPicture.TabIndex = 9;
            this.week1MonPicture.TabStop = false;
            this.week1MonPicture.Click += new System.EventHandler(picture_Click);
            this.week1MonPicture.MouseEnter += new System.EventHandler(picture_MouseHover);
            this.week1MonPicture.MouseLeave += new System.EventHandler(picture_MouseLeave);
            // 
            // week2MonPicture
            // 
            this.week2MonPicture.BackColor = System.Drawing.Color.White;
            this.week2MonPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.week2MonPicture.Location = new System.Drawing.Point(8, 144);
            this.week2MonPicture.Name = "week2MonPicture";
            this.week2MonPicture.Size = new System.Drawing.Size(75, 75);
            this.week2MonPicture.TabIndex = 10;
            this.week2MonPicture.TabStop = false;
            this.week2MonPicture.Click += new System.EventHandler(picture_Click);
            this.week2MonPicture.MouseEnter += new System.EventHandler(picture_MouseHover);
            this.week2MonPicture.MouseLeave += new System.EventHandler(picture_MouseLeave);
            // 
            // week3MonPicture
            // 
            this.week3MonPicture.BackColor = System.Drawing.Color.White;
            this.week3MonPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.week3MonPicture.Location = new System.Drawing.Point(8, 224);
            this.week3MonPicture.Name = "week3MonPicture";
            this.week3MonPicture.Size = new System.Drawing.Size(75, 75);
            this.week3MonPicture.TabIndex = 11;
            this.week3MonPicture.TabStop = false;
            this.week3MonPicture.Click += new System.EventHandler(picture_Click);
            this.week3MonPicture.MouseEnter += new System.EventHandler(picture_MouseHover);
            this.week3MonPicture.MouseLeave += new System.EventHandler(picture_MouseLeave);
            // 
            // week4MonPicture
            // 
            this.week4MonPicture.BackColor = System.Drawing.Color.White;
            this.week4MonPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.week4MonPicture.Location = new System.Drawing.Point(8, 304);
            this.week4MonPicture.Name = "week4MonPicture";
            this.week4MonPicture.Size = new System.Drawing.Size(75, 75);
            this.week4MonPicture.TabIndex = 12;
            this.week4MonPicture.TabStop = false;
            this.week4MonPicture.Click += new System.EventHandler(picture_Click);
            this.week4MonPicture.MouseEnter += new System.EventHandler(picture_MouseHover);
            this.week4MonPicture.MouseLeave += new System.EventHandler(picture_MouseLeave);
            // 
            // week5MonPicture
            // 
            this.week5MonPicture.BackColor = System.Drawing.Color.White;
            this.week5MonPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.week5MonPicture.Location = new System.Drawing.Point(8, 384);
            this.week5MonPicture.Name = "week5MonPicture";
            this.week5MonPicture.Size = new System.Drawing.Size(75, 75);
            this.week5MonPicture.TabIndex = 13;
            this.week5MonPicture.TabStop = false;
            this.week5MonPicture.Click += new System.EventHandler(picture_Click);
            this.week5MonPicture.MouseEnter += new System.EventHandler(picture_MouseHover);
            this.week5MonPicture.MouseLeave += new System.EventHandler(picture_MouseLeave);
            // 
            // week6MonPicture
            // 
            this.week6MonPicture.BackColor = System.Drawing.Color.White;
            this.week6MonPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.week6MonPicture.Location = new System.Drawing.Point(8, 464);
            this.week6MonPicture.Name = "week6MonPicture";
            this.week6MonPicture.Size = new System.Drawing.Size(75, 75);
            this.week6MonPicture.TabIndex = 14;
            this.week6MonPicture.TabStop = false;
            this.week6MonPicture.Click += new System.EventHandler(picture_Click);
            this.week6MonPicture.MouseEnter += new System.EventHandler(picture_MouseHover);
            this.week6MonPicture.MouseLeave += new System.EventHandler(picture_MouseLeave);
            // 
            // week6TuePicture
            // 
            this.week6TuePicture.BackColor = System.Drawing.Color.White;
            this.week6TuePicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.week6TuePicture.Location = new System.Drawing.Point(88, 464);
            this.week6TuePicture.Name = "week6TuePicture";
            this.week6TuePicture.Size = new System.Drawing.Size(75, 75);
            this.week6TuePicture.TabIndex = 14;
            this.week6TuePicture.TabStop = false;
            this.week6TuePicture.Click += new System.EventHandler(picture_Click);
            this.week6TuePicture.MouseEnter += new System.EventHandler(picture_MouseHover);
            this.week6TuePicture.MouseLeave += new System.EventHandler(picture_MouseLeave);
            // 
            // week3TuePicture
            // 
            this.week3TuePicture.BackColor = System.Drawing.Color.White;
            this.week3TuePicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.week3TuePicture.Location = new System.Drawing.Point(88, 224);
            this.week3TuePicture.Name = "week3TuePicture";
            this.week3TuePicture.Size = new System.Drawing.Size(75, 75);
            this.week3TuePicture.TabIndex = 11;
            this.week3TuePicture.TabStop = false;
            this.week3TuePicture.Click += new System.EventHandler(picture_Click);
            this.week3TuePicture.MouseEnter += new System.EventHandler(picture_MouseHover);
            this.week3TuePicture.MouseLeave += new System.EventHandler(picture_MouseLeave);
            // 
            // week4TuePicture
            // 
            this.week4TuePicture.BackColor = System.Drawing.Color.White;
            this.week4TuePicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.week4TuePicture.Location = new System.Drawing.Point(88, 304);
            this.week4TuePicture.Name = "week4TuePicture";
            this.week4TuePicture.Size = new System.Drawing.Size(75, 75);
            this.week4TuePicture.TabIndex = 12;
            this.week4TuePicture.TabStop = false;
            this.week4TuePicture.Click += new System.EventHandler(picture_Click);
            this.week4TuePicture.MouseEnter += new System.EventHandler(picture_MouseHover);
            this.week4TuePicture.MouseLeave += new System.EventHandler(picture_MouseLeave);
            // 
            // week2TuePicture
            // 
            this.week2TuePicture.BackColor = System.Drawing.Color.White;
            this.week2TuePicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.week2TuePicture.Location = new System.Drawing.Point(88, 144);
            this.week2TuePicture.Name = "week2TuePicture";
            this.week2TuePicture.Size = new System.Drawing.Size(75, 75);
            this.week2TuePicture.TabIndex = 10;
            this.week2TuePicture.TabStop = false;
            this.week2TuePicture.Click += new System.EventHandler(picture_Click);
            this.week2TuePicture.MouseEnter += new System.EventHandler(picture_MouseHover);
            this.week2TuePicture.MouseLeave += new System.EventHandler(picture_MouseLeave);
            // 
            // week1TuePicture
            // 
            this.week1TuePicture.BackColor = System.Drawing.Color.White;
            this.week1TuePicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.week1TuePicture.Location = new System.Drawing.Point(88, 64);
            this.week1TuePicture.Name = "week1TuePicture";
            this.week1TuePicture.Size = new System.Drawing.Size(75, 75);
            this.week1TuePicture.TabIndex = 9;
            this.week1TuePicture.TabStop = false;
            this.week1TuePicture.Click += new System.EventHandler(picture_Click);
            this.week1TuePicture.MouseEnter += new System.EventHandler(picture_MouseHover);
            this.week1TuePicture.MouseLeave += new System.EventHandler(picture_MouseLeave);
            // 
            // week5TuePicture
            // 
            this.week5TuePicture.BackColor = System.Drawing.Color.White;
            this.week5TuePicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.week5TuePicture.Location = new System.Drawing.Point(88, 384);
            this.week5TuePicture.Name = "week5TuePicture";
            this.week5TuePicture.Size = new System.Drawing.Size(75, 75);
            this.week5TuePicture.TabIndex = 13;
            this.week5TuePicture.TabStop = false;
            this.week5TuePicture.Click += new System.EventHandler(picture_Click);
            this.week5TuePicture.MouseEnter += new System.EventHandler(picture_MouseHover);
            this.week5TuePicture.MouseLeave += new System.EventHandler(picture_MouseLeave);
            // 
            // week5WedPicture
            // 
            this.week5WedPicture.BackColor = System.Drawing.Color.White;
            this.week5WedPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.week5WedPicture.Location = new System.Drawing.Point(168, 384);
            this.week5WedPicture.Name = "week5WedPicture";
            this.week5WedPicture.Size = new System.Drawing.Size(75, 75);
            this.week5WedPicture.TabIndex = 13;
            this.week5WedPicture.TabStop = false;
            this.week5WedPicture.Click += new System.EventHandler(picture_Click);
            this.week5WedPicture.MouseEnter += new System.EventHandler(picture_MouseHover);
            this.week5WedPicture.MouseLeave += new System.EventHandler(picture_MouseLeave);
            // 
            // week1WedPicture
            // 
            this.week1WedPicture.BackColor = System.Drawing.Color.White;
            this.week1WedPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.week1WedPicture.Location = new System.Drawing.Point(168, 64);
            this.week1WedPicture.Name = "week1WedPicture";
            this.week1WedPicture.Size = new System.Drawing.Size(75, 75);
            this.week1WedPicture.TabIndex = 9;
            this.week1WedPicture.TabStop = false;
            this.week1WedPicture.Click += new System.EventHandler(picture_Click);
            this.week1WedPicture.MouseEnter += new System.EventHandler(picture_MouseHover);
            this.week1WedPicture.MouseLeave += new System.EventHandler(picture_MouseLeave);
            // 
            // week2WedPicture
            // 
            this.week2WedPicture.BackColor = System.Drawing.Color.White;
            this.week2WedPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.week2WedPicture.Location = new System.Drawing.Point(168, 144);
            this.week2WedPicture.Name = "week2WedPicture";
            this.week2WedPicture.Size = new System.Drawing.Size(75, 75);
            this.week2WedPicture.TabIndex = 10;
            this.week2WedPicture.TabStop = false;
            this.week2WedPicture.Click += new System.EventHandler(picture_Click);
            this.week2WedPicture.MouseEnter += new System.EventHandler(picture_MouseHover);
            this.week2WedPicture.MouseLeave += new System.EventHandler(picture_MouseLeave);
            // 
            // week4WedPicture
            // 
            this.week4WedPicture.BackColor = System.Drawing.Color.White;
            this.week4WedPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.week4WedPicture.Location = new System.Drawing.Point(168, 304);
            this.week4WedPicture.Name = "week4WedPicture";
            this.week4WedPicture.Size = new System.Drawing.Size(75, 75);
            this.week4WedPicture.TabIndex = 12;
            this.week4WedPicture.TabStop = false;
            this.week4WedPicture.Click += new System.EventHandler(picture_Click);
            this.week4WedPicture.MouseEnter += new System.EventHandler(picture_MouseHover);
            this.week4WedPicture.MouseLeave += new System.EventHandler(picture_MouseLeave);
            // 
            // week3WedPicture
            // 
            this.week3WedPicture.BackColor = System.Drawing.Color.White;
            this.week3WedPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.week3WedPicture.Location = new System.Drawing.Point(168, 224);
            this.week3WedPicture.Name = "week3WedPicture";
            this.week3WedPicture.Size = new System.Drawing.Size(75, 75);
            this.week3WedPicture.TabIndex = 11;
            this.week3WedPicture.TabStop = false;
            this.week3WedPicture.Click += new System.EventHandler(picture_Click);
            this.week3WedPicture.MouseEnter += new System.EventHandler(picture_MouseHover);
            this.week3WedPicture.MouseLeave += new System.EventHandler(picture_MouseLeave);
            // 
            // week6WedPicture
            // 
            this.week6WedPicture.BackColor = System.Drawing.Color.White;
            this.week6WedPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.week6WedPicture.Location = new System.Drawing.Point(168, 464);
            this.week6WedPicture.Name = "week6WedPicture";
            this.week6WedPicture.Size = new System.Drawing.Size(75, 75);
            this.week6WedPicture.TabIndex = 14;
            this.week6WedPicture.TabStop = false;
            this.week6WedPicture.Click += new System.EventHandler(picture_Click);
            this.week6WedPicture.MouseEnter += new System.EventHandler(picture_MouseHover);
            this.week6WedPicture.MouseLeave += new System.EventHandler(picture_MouseLeave);
            // 
            // week2ThuPicture
            // 
            this.week2ThuPicture.BackColor = System.Drawing.Color.White;
            this.week2ThuPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.week2ThuPicture.Location = new System.Drawing.Point(248, 144);
            this.week2ThuPicture.Name = "week2ThuPicture";
            this.week2ThuPicture.Size = new System.Drawing.Size(75, 75);
            this.week2ThuPicture.TabIndex = 10;
            this.week2ThuPicture.TabStop = false;
            this.week2ThuPicture.Click += new System.EventHandler(picture_Click);
            this.week2ThuPicture.MouseEnter += new System.EventHandler(picture_MouseHover);
            this.week2ThuPicture.MouseLeave += new System.EventHandler(picture_MouseLeave);
            // 
            // week1ThuPicture
            // 
            this.week1ThuPicture.BackColor = System.Drawing.Color.White;
            this.week1ThuPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.week1ThuPicture.Location = new System.Drawing.Point(248, 64);
            this.week1ThuPicture.Name = "week1ThuPicture";
            this.week1ThuPicture.Size = new System.Drawing.Size(75, 75);
            this.week1ThuPicture.TabIndex = 9;
            this.week1ThuPicture.TabStop = false;
            this.week1ThuPicture.Click += new System.EventHandler(picture_Click);
            this.week1ThuPicture.MouseEnter += new System.EventHandler(picture_MouseHover);
            this.week1ThuPicture.MouseLeave += new System.EventHandler(picture_MouseLeave);
            // 
            // week5ThuPicture
            // 
            this.week5ThuPicture.BackColor = System.Drawing.Color.White;
            this.week5ThuPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.week5ThuPicture.Location = new System.Drawing.Point(248, 384);
            this.week5ThuPicture.Name = "week5ThuPicture";
            this.week5ThuPicture.Size = new System.Drawing.Size(75, 75);
            this.week5ThuPicture.TabIndex = 13;
            this.week5ThuPicture.TabStop = false;
            this.week5ThuPicture.Click += new System.EventHandler(picture_Click);
            this.week5ThuPicture.MouseEnter += new System.EventHandler(picture_MouseHover);
            this.week5ThuPicture.MouseLeave += new System.EventHandler(picture_MouseLeave);
            // 
            // week4ThuPicture
            // 
            this.week4ThuPicture.BackColor = System.Drawing.Color.White;
            this.week4ThuPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.week4ThuPicture.Location = new System.Drawing.Point(248, 304);
            this.week4ThuPicture.Name = "week4ThuPicture";
            this.week4ThuPicture.Size = new System.Drawing.Size(75, 75);
            this.week4ThuPicture.TabIndex = 12;
            this.week4ThuPicture.TabStop = false;
            this.week4ThuPicture.Click += new System.EventHandler(picture_Click);
            this.week4ThuPicture.MouseEnter += new System.EventHandler(picture_MouseHover);
            this.week4ThuPicture.MouseLeave += new System.EventHandler(picture_MouseLeave);
            // 
            // week3ThuPicture
            // 
            this.week3ThuPicture.BackColor = System.Drawing.Color.White;
            this.week3ThuPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.week3ThuPicture.Location = new System.Drawing.Point(248, 224);
            this.week3ThuPicture.Name = "week3ThuPicture";
            this.week3ThuPicture.Size = new System.Drawing.Size(75, 75);
            this.week3ThuPicture.TabIndex = 11;
            this.week3ThuPicture.TabStop = false;
            this.week3ThuPicture.Click += new System.EventHandler(picture_Click);
            this.week3ThuPicture.MouseEnter += new System.EventHandler(picture_MouseHover);
            this.week3ThuPicture.MouseLeave += new System.EventHandler(picture_MouseLeave);
            // 
            // week6ThuPicture
            // 
            this.week6ThuPicture.BackColor = System.Drawing.Color.White;
            this.week6ThuPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.week6ThuPicture.Location = new System.Drawing.Point(248, 464);
            this.week6ThuPicture.Name = "week6ThuPicture";
            this.week6ThuPicture.Size = new System.Drawing.Size(75, 75);
            this.week6ThuPicture.TabIndex = 14;
            this.week6ThuPicture.TabStop = false;
            this.week6ThuPicture.Click += new System.EventHandler(picture_Click);
            this.week6ThuPicture.MouseEnter += new System.EventHandler(picture_MouseHover);
            this.week6ThuPicture.MouseLeave += new System.EventHandler(picture_MouseLeave);
            // 
            // week3FriPicture
            // 
            this.week3FriPicture.BackColor = System.Drawing.Color.White;
            this.week3FriPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.week3FriPicture.Location = new System.Drawing.Point(328, 224);
            this.week3FriPicture.Name = "week3FriPicture";
            this.week3FriPicture.Size = new System.Drawing.Size(75, 75);
            this.week3FriPicture.TabIndex = 11;
            this.week3FriPicture.TabStop = false;
            this.week3FriPicture.Click += new System.EventHandler(picture_Click);
            this.week3FriPicture.MouseEnter += new System.EventHandler(picture_MouseHover);
            this.week3FriPicture.MouseLeave += new System.EventHandler(picture_MouseLeave);
            // 
            // week6FriPicture
            // 
            this.week6FriPicture.BackColor = System.Drawing.Color.White;
            this.week6FriPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.week6FriPicture.Location = new System.Drawing.Point(328, 464);
            this.week6FriPicture.Name = "week6FriPicture";
            this.week6FriPicture.Size = new System.Drawing.Size(75, 75);
            this.week6FriPicture.TabIndex = 14;
            this.week6FriPicture.TabStop = false;
            this.week6FriPicture.Click += new System.EventHandler(picture_Click);
            this.week6FriPicture.MouseEnter += new System.EventHandler(picture_MouseHover);
            this.week6FriPicture.MouseLeave += new System.EventHandler(picture_MouseLeave);
            // 
            // week2FriPicture
            // 
            this.week2FriPicture.BackColor = System.Drawing.Color.White;
            this.week2FriPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.week2FriPicture.Location = new System.Drawing.Point(328, 144);
            this.week2FriPicture.Name = "week2FriPicture";
            this.week2FriPicture.Size = new System.Drawing.Size(75, 75);
            this.week2FriPicture.TabIndex = 10;
            this.week2FriPicture.TabStop = false;
            this.week2FriPicture.Click += new System.EventHandler(picture_Click);
            this.week2FriPicture.MouseEnter += new System.EventHandler(picture_MouseHover);
            this.week2FriPicture.MouseLeave += new System.EventHandler(picture_MouseLeave);
            // 
            // week1FriPicture
            // 
            this.week1FriPicture.BackColor = System.Drawing.Color.White;
            this.week1FriPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.week1FriPicture.Location = new System.Drawing.Point(328, 64);
            this.week1FriPicture.Name = "week1FriPicture";
            this.week1FriPicture.Size = new System.Drawing.Size(75, 75);
            this.week1FriPicture.TabIndex = 9;
            this.week1FriPicture.TabStop = false;
            this.week1FriPicture.Click += new System.EventHandler(picture_Click);
            this.week1FriPicture.MouseEnter += new System.EventHandler(picture_MouseHover);
            this.week1FriPicture.MouseLeave += new System.EventHandler(picture_MouseLeave);
            // 
            // week5FriPicture
            // 
            this.week5FriPicture.BackColor = System.Drawing.Color.White;
            this.week5FriPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.week5FriPicture.Location = new System.Drawing.Point(328, 384);
            this.week5FriPicture.Name = "week5FriPicture";
            this.week5FriPicture.Size = new System.Drawing.Size(75, 75);
            this.week5FriPicture.TabIndex = 13;
            this.week5FriPicture.TabStop = false;
            this.week5FriPicture.Click += new System.EventHandler(picture_Click);
            this.week5FriPicture.MouseEnter += new System.EventHandler(picture_MouseHover);
            this.week5FriPicture.MouseLeave += new System.EventHandler(picture_MouseLeave);
            // 
            // week4FriPicture
            // 
            this.week4FriPicture.BackColor = System.Drawing.Color.White;
            this.week4FriPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.week4FriPicture.Location = new System.Drawing.Point(328, 304);
            this.week4FriPicture.Name = "week4FriPicture";
            this.week4FriPicture.Size = new System.Drawing.Size(75, 75);
            this.week4FriPicture.TabIndex = 12;
            this.week4FriPicture.TabStop = false;
            this.week4FriPicture.Click += new System.EventHandler(picture_Click);
            this.week4FriPicture.MouseEnter += new System.EventHandler(picture_MouseHover);
            this.week4FriPicture.MouseLeave += new System.EventHandler(picture_MouseLeave);
            // 
            // week3SatPicture
            // 
            this.week3SatPicture.BackColor = System.Drawing.Color.White;
            this.week3SatPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.week3SatPicture.Location = new System.Drawing.Point(408, 224);
            this.week3SatPicture.Name = "week3SatPicture";
            this.week3SatPicture.Size = new System.Drawing.Size(75, 75);
            this.week3SatPicture.TabIndex = 11;
            this.week3SatPicture.TabStop = false;
            this.week3SatPicture.Click += new System.EventHandler(picture_Click);
            this.week3SatPicture.MouseEnter += new System.EventHandler(picture_MouseHover);
            this.week3SatPicture.MouseLeave += new System.EventHandler(picture_MouseLeave);
            // 
            // week6SatPicture
            // 
            this.week6SatPicture.BackColor = System.Drawing.Color.White;
            this.week6SatPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.week6SatPicture.Location = new System.Drawing.Point(408, 464);
            this.week6SatPicture.Name = "week6SatPicture";
            this.week6SatPicture.Size = new System.Drawing.Size(75, 75);
            this.week6SatPicture.TabIndex = 14;
            this.week6SatPicture.TabStop = false;
            this.week6SatPicture.Click += new System.EventHandler(picture_Click);
            this.week6SatPicture.MouseEnter += new System.EventHandler(picture_MouseHover);
            this.week6SatPicture.MouseLeave += new System.EventHandler(picture_MouseLeave);
            // 
            // week2SatPicture
            // 
            this.week2SatPicture.BackColor = System.Drawing.Color.White;
            this.week2SatPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.week2SatPicture.Location = new System.Drawing.Point(408, 144);
            this.week2SatPicture.Name = "week2SatPicture";
            this.week2SatPicture.Size = new System.Drawing.Size(75, 75);
            this.week2SatPicture.TabIndex = 10;
            this.week2SatPicture.TabStop = false;
            this.week2SatPicture.Click += new System.EventHandler(picture_Click);
            this.week2SatPicture.MouseEnter += new System.EventHandler(picture_MouseHover);
            this.week2SatPicture.MouseLeave += new System.EventHandler(picture_MouseLeave);
            // 
            // week1SatPicture
            // 
            this.week1SatPicture.BackColor = System.Drawing.Color.White;
            this.week1SatPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.week1SatPicture.Location = new System.Drawing.Point(408, 64);
            this.week1SatPicture.Name = "week1SatPicture";
            this.week1SatPicture.Size = new System.Drawing.Size(75, 75);
            this.week1SatPicture.TabIndex = 9;
            this.week1SatPicture.TabStop = false;
            this.week1SatPicture.Click += new System.EventHandler(picture_Click);
            this.week1SatPicture.MouseEnter += new System.EventHandler(picture_MouseHover);
            this.week1SatPicture.MouseLeave += new System.EventHandler(picture_MouseLeave);
            // 
            // week5SatPicture
            // 
            this.week5SatPicture.BackColor = System.Drawing.Color.White;
            this.week5SatPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.week5SatPicture.Location = new System.Drawing.Point(408, 384);
            this.week5SatPicture.Name = "week5SatPicture";
            this.week5SatPicture.Size = new System.Drawing.Size(75, 75);
            this.week5SatPicture.TabIndex = 13;
            this.week5SatPicture.TabStop = false;
            this.week5SatPicture.Click += new System.EventHandler(picture_Click);
            this.week5SatPicture.MouseEnter += new System.EventHandler(picture_MouseHover);
            this.week5SatPicture.MouseLeave += new System.EventHandler(picture_MouseLeave);
            // 
            // week4SatPicture
            // 
            this.week4SatPicture.BackColor = System.Drawing.Color.White;
            this.week4SatPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.week4SatPicture.Location = new System.Drawing.Point(408, 304);
            this.week4SatPicture.Name = "week4SatPicture";
            this.week4SatPicture.Size = new System.Drawing.Size(75, 75);
            this.week4SatPicture.TabIndex = 12;
            this.week4SatPicture.TabStop = false;
            this.week4SatPicture.Click += new System.EventHandler(picture_Click);
            this.week4SatPicture.MouseEnter += new System.EventHandler(picture_MouseHover);
            this.week4SatPicture.MouseLeave += new System.EventHandler(picture_MouseLeave);
            // 
            // week6SunPicture
            // 
            this.week6SunPicture.BackColor = System.Drawing.Color.White;
            this.week6SunPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.week6SunPicture.Location = new System.Drawing.Point(488, 464);
            this.week6SunPicture.Name = "week6SunPicture";
            this.week6SunPicture.Size = new System.Drawing.Size(75, 75);
            this.week6SunPicture.TabIndex = 14;
            this.week6SunPicture.TabStop = false;
            this.week6SunPicture.Click += new System.EventHandler(picture_Click);
            this.week6SunPicture.MouseEnter += new System.EventHandler(picture_MouseHover);
            this.week6SunPicture.MouseLeave += new System.EventHandler(picture_MouseLeave);
            // 
            // week2SunPicture
            // 
            this.week2SunPicture.BackColor = System.Drawing.Color.White;
            this.week2SunPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.week2SunPicture.Location = new System.Drawing.Point(488, 144);
            this.week2SunPicture.Name = "week2SunPicture";
            this.week2SunPicture.Size = new System.Drawing.Size(75, 75);
            this.week2SunPicture.TabIndex = 10;
            this.week2SunPicture.TabStop = false;
            this.week2SunPicture.Click += new System.EventHandler(picture_Click);
            this.week2SunPicture.MouseEnter += new System.EventHandler(picture_MouseHover);
            this.week2SunPicture.MouseLeave += new System.EventHandler(picture_MouseLeave);
            // 
            // week3SunPicture
            // 
            this.week3SunPicture.BackColor = System.Drawing.Color.White;
            this.week3SunPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.week3SunPicture.Location = new System.Drawing.Point(488, 224);
            this.week3SunPicture.Name = "week3SunPicture";
            this.week3SunPicture.Size = new System.Drawing.Size(75, 75);
            this.week3SunPicture.TabIndex = 11;
            this.week3SunPicture.TabStop = false;
            this.week3SunPicture.Click += new System.EventHandler(picture_Click);
            this.week3SunPicture.MouseEnter += new System.EventHandler(picture_MouseHover);
            this.week3SunPicture.MouseLeave += new System.EventHandler(picture_MouseLeave);
            // 
            // week5SunPicture
            // 
            this.week5SunPicture.BackColor = System.Drawing.Color.White;
            this.week5SunPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.week5SunPicture.Location = new System.Drawing.Point(488, 384);
            this.week5SunPicture.Name = "week5SunPicture";
            this.week5SunPicture.Size = new System.Drawing.Size(75, 75);
            this.week5SunPicture.TabIndex = 13;
            this.week5SunPicture.TabStop = false;
            this.week5SunPicture.Click += new System.EventHandler(picture_Click);
            this.week5SunPicture.MouseEnter += new System.EventHandler(picture_MouseHover);
            this.week5SunPicture.MouseLeave += new System.EventHandler(picture_MouseLeave);
            // 
            // week1SunPicture
            // 
            this.week1SunPicture.BackColor = System.Drawing.Color.White;
            this.week1SunPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.week1SunPicture.Location = new System.Drawing.Point(488, 64);
            this.week1SunPicture.Name = "week1SunPicture";
            this.week1SunPicture.Size = new System.Drawing.Size(75, 75);
            this.week1SunPicture.TabIndex = 9;
            this.week1SunPicture.TabStop = false;
            this.week1SunPicture.Click += new System.EventHandler(picture_Click);
            this.week1SunPicture.MouseEnter += new System.EventHandler(picture_MouseHover);
            this.week1SunPicture.MouseLeave += new System.EventHandler(picture_MouseLeave);
            // 
            // week4SunPicture
            // 
            this.week4SunPicture.BackColor = System.Drawing.Color.White;
            this.week4SunPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.week4SunPicture.Location = new System.Drawing.Point(488, 304);
            this.week4SunPicture.Name = "week4SunPicture";
            this.week4SunPicture.Size = new System.Drawing.Size(75, 75);
            this.week4SunPicture.TabIndex = 12;
            this.week4SunPicture.TabStop = false;
            this.week4SunPicture.Click += new System.EventHandler(picture_Click);
            this.week4SunPicture.MouseEnter += new System.EventHandler(picture_MouseHover);
            this.week4SunPicture.MouseLeave += new System.EventHandler(picture_MouseLeave);
            // 
            // refreshMonthMenuItem
            // 
            this.refreshMonthMenuItem.Index = 0;
            this.refreshMonthMenuItem.Text = "Refresh";
            this.refreshMonthMenuItem.Click += new System.EventHandler(this.refreshMonthMenuItem_Click);
            // 
            // separatorMenuItem
            // 
            this.separatorMenuItem.Index = 1;
            this.separatorMenuItem.Text = "-";
            // 
            // goToDateMenuItem
            // 
            this.goToDateMenuItem.Index = 2;
            this.goToDateMenuItem.Text = "Go to Date...";
            this.goToDateMenuItem.Click += new System.EventHandler(this.goToDateMenuItem_Click);
            // 
            // chooseMonthMenu
            // 
            this.chooseMonthMenu.Index = 3;
            this.chooseMonthMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.janMonthMenuItem,
            this.febMonthMenuItem,
            this.marMonthMenuItem,
            this.aprMonthMenuItem,
            this.mayMonthMenuItem,
            this.junMonthMenuItem,
            this.julMonthMenuItem,
            this.augMonthMenuItem,
            this.sepMonthMenuItem,
            this.octMonthMenuItem,
            this.novMonthMenuItem,
            this.decMonthMenuItem});
            this.chooseMonthMenu.Text = "Switch Month";
            // 
            // janMonthMenuItem
            // 
            this.janMonthMenuItem.Index = 0;
            this.janMonthMenuItem.Text = "January";
            this.janMonthMenuItem.Click += new System.EventHandler(this.monthMenuItem_Click);
            // 
            // febMonthMenuItem
            // 
            this.febMonthMenuItem.Index = 1;
            this.febMonthMenuItem.Text = "February";
            this.febMonthMenuItem.Click += new System.EventHandler(this.monthMenuItem_Click);
            // 
            // marMonthMenuItem
            // 
            this.marMonthMenuItem.Index = 2;
            this.marMonthMenuItem.Text = "March";
            this.marMonthMenuItem.Click += new System.EventHandler(this.monthMenuItem_Click);
            // 
            // aprMonthMenuItem
            // 
            this.aprMonthMenuItem.Index = 3;
            this.aprMonthMenuItem.Text = "April";
            this.aprMonthMenuItem.Click += new System.EventHandler(this.monthMenuItem_Click);
            // 
            // mayMonthMenuItem
            // 
            this.mayMonthMenuItem.Index = 4;
            this.mayMonthMenuItem.Text = "May";
            this.mayMonthMenuItem.Click += new System.EventHandler(this.monthMenuItem_Click);
            // 
            // junMonthMenuItem
            // 
            this.junMonthMenuItem.Index = 5;
            this.junMonthMenuItem.Text = "June";
            this.junMonthMenuItem.Click += new System.EventHandler(this.monthMenuItem_Click);
            // 
            // julMonthMenuItem
            // 
            this.julMonthMenuItem.Index = 6;
            this.julMonthMenuItem.Text = "July";
            this.julMonthMenuItem.Click += new System.EventHandler(this.monthMenuItem_Click);
            // 
            // augMonthMenuItem
            // 
            this.augMonthMenuItem.Index = 7;
            this.augMonthMenuItem.Text = "August";
            this.augMonthMenuItem.Click += new System.EventHandler(this.monthMenuItem_Click);
            // 
            // sepMonthMenuItem
            // 
            this.sepMonthMenuItem.Index = 8;
            this.sepMonthMenuItem.Text = "September";
            this.sepMonthMenuItem.Click += new System.EventHandler(this.monthMenuItem_Click);
            // 
            // octMonthMenuItem
            // 
            this.octMonthMenuItem.Index = 9;
            this.octMonthMenuItem.Text = "October";
            this.octMonthMenuItem.Click += new System.EventHandler(this.monthMenuItem_Click);
            // 
            // novMonthMenuItem
            // 
            this.novMonthMenuItem.Index = 10;
            this.novMonthMenuItem.Text = "November";
            this.novMonthMenuItem.Click += new System.EventHandler(this.monthMenuItem_Click);
            // 
            // decMonthMenuItem
            // 
            this.decMonthMenuItem.Index = 11;
            this.decMonthMenuItem.Text = "December";
            this.decMonthMenuItem.Click += new System.EventHandler(this.monthMenuItem_Click);
            // 
            // chooseYearMenu
            // 
            this.chooseYearMenu.Index = 4;
            this.chooseYearMenu.Text = "Switch Year";
            // 
            // contextMenu
            // 
            this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.refreshMonthMenuItem,
            this.separatorMenuItem,
            this.goToDateMenuItem,
            this.chooseMonthMenu,
            this.chooseYearMenu});
            // 
            // topPanel
            // 
            this.topPanel.BackColor1 = System.Drawing.Color.FromArgb(((byte)(128)), ((byte)(255)), ((byte)(128)));
            this.topPanel.BackColor2 = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(192)), ((byte)(0)));
            this.topPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.topPanel.Controls.Add(this.nextMonthButton);
            this.topPanel.Controls.Add(this.previousMonthButton);
            this.topPanel.Controls.Add(this.currentMonthLabel);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Gradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(570, 40);
            this.topPanel.TabIndex = 20;
            this.topPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CalendarForm_MouseDown);
            // 
            // nextMonthButton
            // 
            this.nextMonthButton.BackColor = System.Drawing.Color.Transparent;
            this.nextMonthButton.BackColor1 = System.Drawing.Color.Transparent;
            this.nextMonthButton.BackColor2 = System.Drawing.Color.Transparent;
            this.nextMonthButton.BorderHover = true;
            this.nextMonthButton.BorderSelectedColor = System.Drawing.Color.SeaGreen;
            this.nextMonthButton.ClickColor1 = System.Drawing.Color.Lime;
            this.nextMonthButton.ClickColor2 = System.Drawing.Color.FromArgb(((byte)(192)), ((byte)(255)), ((byte)(192)));
            this.nextMonthButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nextMonthButton.HoverColor1 = System.Drawing.Color.FromArgb(((byte)(192)), ((byte)(255)), ((byte)(192)));
            this.nextMonthButton.HoverColor2 = System.Drawing.Color.FromArgb(((byte)(128)), ((byte)(255)), ((byte)(128)));
            this.nextMonthButton.Image = ((System.Drawing.Image)(resources.GetObject("nextMonthButton.Image")));
            this.nextMonthButton.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.nextMonthButton.Location = new System.Drawing.Point(520, 0);
            this.nextMonthButton.Name = "nextMonthButton";
            this.nextMonthButton.Size = new System.Drawing.Size(48, 40);
            this.nextMonthButton.TabIndex = 21;
            this.nextMonthButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.nextMonthButton.Click += new System.EventHandler(this.nextMonthButton_Click);
            // 
            // currentMonthLabel
            // 
            this.currentMonthLabel.BackColor = System.Drawing.Color.Transparent;
            this.currentMonthLabel.BackColor1 = System.Drawing.Color.Transparent;
            this.currentMonthLabel.BackColor2 = System.Drawing.Color.Transparent;
            this.currentMonthLabel.BorderHoverColor = System.Drawing.Color.Transparent;
            this.currentMonthLabel.BorderNormalColor = System.Drawing.Color.Transparent;
            this.currentMonthLabel.BorderSelectedColor = System.Drawing.Color.Transparent;
            this.currentMonthLabel.ClickColor1 = System.Drawing.Color.Transparent;
            this.currentMonthLabel.ClickColor2 = System.Drawing.Color.Transparent;
            this.currentMonthLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.currentMonthLabel.ForeColor = System.Drawing.Color.Black;
            this.currentMonthLabel.HoverColor1 = System.Drawing.Color.Transparent;
            this.currentMonthLabel.HoverColor2 = System.Drawing.Color.Transparent;
            this.currentMonthLabel.HoverForeColor = System.Drawing.Color.Transparent;
            this.currentMonthLabel.Location = new System.Drawing.Point(0, 8);
            this.currentMonthLabel.Name = "currentMonthLabel";
            this.currentMonthLabel.SelectedColor1 = System.Drawing.Color.Transparent;
            this.currentMonthLabel.SelectedColor2 = System.Drawing.Color.Transparent;
            this.currentMonthLabel.SelectedHoverColor1 = System.Drawing.Color.Transparent;
            this.currentMonthLabel.SelectedHoverColor2 = System.Drawing.Color.Transparent;
            this.currentMonthLabel.Size = new System.Drawing.Size(560, 24);
            this.currentMonthLabel.TabIndex = 5;
            this.currentMonthLabel.Text = "[Month], [Year]";
            this.currentMonthLabel.TextQuality = Lybra.Forms.Controls.LybraEnums.TextRendering.TargetHErasetHinting;
            this.currentMonthLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CalendarForm_MouseDown);
            // 
            // previousMonthButton
            // 
            this.previousMonthButton.BackColor = System.Drawing.Color.Transparent;
            this.previousMonthButton.BackColor1 = System.Drawing.Color.Transparent;
            this.previousMonthButton.BackColor2 = System.Drawing.Color.Transparent;
            this.previousMonthButton.BorderHover = true;
            this.previousMonthButton.BorderSelectedColor = System.Drawing.Color.SeaGreen;
            this.previousMonthButton.ClickColor1 = System.Drawing.Color.Lime;
            this.previousMonthButton.ClickColor2 = System.Drawing.Color.FromArgb(((byte)(192)), ((byte)(255)), ((byte)(192)));
            this.previousMonthButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.previousMonthButton.HoverColor1 = System.Drawing.Color.FromArgb(((byte)(192)), ((byte)(255)), ((byte)(192)));
            this.previousMonthButton.HoverColor2 = System.Drawing.Color.FromArgb(((byte)(128)), ((byte)(255)), ((byte)(128)));
            this.previousMonthButton.Image = ((System.Drawing.Image)(resources.GetObject("previousMonthButton.Image")));
            this.previousMonthButton.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.previousMonthButton.Location = new System.Drawing.Point(0, 0);
            this.previousMonthButton.Name = "previousMonthButton";
            this.previousMonthButton.Size = new System.Drawing.Size(48, 40);
            this.previousMonthButton.TabIndex = 3;
            this.previousMonthButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.previousMonthButton.Click += new System.EventHandler(this.previousMonthButton_Click);
            // 
            // monLabel
            // 
            this.monLabel.BackColor = System.Drawing.Color.Transparent;
            this.monLabel.BackColor1 = System.Drawing.Color.Transparent;
            this.monLabel.BackColor2 = System.Drawing.Color.Transparent;
            this.monLabel.BorderHoverColor = System.Drawing.Color.Transparent;
            this.monLabel.BorderNormalColor = System.Drawing.Color.Transparent;
            this.monLabel.BorderSelectedColor = System.Drawing.Color.Transparent;
            this.monLabel.ClickColor1 = System.Drawing.Color.Transparent;
            this.monLabel.ClickColor2 = System.Drawing.Color.Transparent;
            this.monLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.monLabel.ForeColor = System.Drawing.Color.Black;
            this.monLabel.HoverColor1 = System.Drawing.Color.Transparent;
            this.monLabel.HoverColor2 = System.Drawing.Color.Transparent;
            this.monLabel.HoverForeColor = System.Drawing.Color.Transparent;
            this.monLabel.Location = new System.Drawing.Point(16, 48);
            this.monLabel.Name = "monLabel";
            this.monLabel.SelectedColor1 = System.Drawing.Color.Transparent;
            this.monLabel.SelectedColor2 = System.Drawing.Color.Transparent;
            this.monLabel.SelectedHoverColor1 = System.Drawing.Color.Transparent;
            this.monLabel.SelectedHoverColor2 = System.Drawing.Color.Transparent;
            this.monLabel.Size = new System.Drawing.Size(64, 16);
            this.monLabel.TabIndex = 21;
            this.monLabel.Text = "Mon";
            this.monLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CalendarForm_MouseDown);
            // 
            // tueLabel
            // 
            this.tueLabel.BackColor = System.Drawing.Color.Transparent;
            this.tueLabel.BackColor1 = System.Drawing.Color.Transparent;
            this.tueLabel.BackColor2 = System.Drawing.Color.Transparent;
            this.tueLabel.BorderHoverColor = System.Drawing.Color.Transparent;
            this.tueLabel.BorderNormalColor = System.Drawing.Color.Transparent;
            this.tueLabel.BorderSelectedColor = System.Drawing.Color.Transparent;
            this.tueLabel.ClickColor1 = System.Drawing.Color.Transparent;
            this.tueLabel.ClickColor2 = System.Drawing.Color.Transparent;
            this.tueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.tueLabel.ForeColor = System.Drawing.Color.Black;
            this.tueLabel.HoverColor1 = System.Drawing.Color.Transparent;
            this.tueLabel.HoverColor2 = System.Drawing.Color.Transparent;
            this.tueLabel.HoverForeColor = System.Drawing.Color.Transparent;
            this.tueLabel.Location = new System.Drawing.Point(96, 48);
            this.tueLabel.Name = "tueLabel";
            this.tueLabel.SelectedColor1 = System.Drawing.Color.Transparent;
            this.tueLabel.SelectedColor2 = System.Drawing.Color.Transparent;
            this.tueLabel.SelectedHoverColor1 = System.Drawing.Color.Transparent;
            this.tueLabel.SelectedHoverColor2 = System.Drawing.Color.Transparent;
            this.tueLabel.Size = new System.Drawing.Size(64, 16);
            this.tueLabel.TabIndex = 22;
            this.tueLabel.Text = "Tue";
            this.tueLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CalendarForm_MouseDown);
            // 
            // wedLabel
            // 
            this.wedLabel.BackColor = System.Drawing.Color.Transparent;
            this.wedLabel.BackColor1 = System.Drawing.Color.Transparent;
            this.wedLabel.BackColor2 = System.Drawing.Color.Transparent;
            this.wedLabel.BorderHoverColor = System.Drawing.Color.Transparent;
            this.wedLabel.BorderNormalColor = System.Drawing.Color.Transparent;
            this.wedLabel.BorderSelectedColor = System.Drawing.Color.Transparent;
            this.wedLabel.ClickColor1 = System.Drawing.Color.Transparent;
            this.wedLabel.ClickColor2 = System.Drawing.Color.Transparent;
            this.wedLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.wedLabel.ForeColor = System.Drawing.Color.Black;
            this.wedLabel.HoverColor1 = System.Drawing.Color.Transparent;
            this.wedLabel.HoverColor2 = System.Drawing.Color.Transparent;
            this.wedLabel.HoverForeColor = System.Drawing.Color.Transparent;
            this.wedLabel.Location = new System.Drawing.Point(176, 48);
            this.wedLabel.Name = "wedLabel";
            this.wedLabel.SelectedColor1 = System.Drawing.Color.Transparent;
            this.wedLabel.SelectedColor2 = System.Drawing.Color.Transparent;
            this.wedLabel.SelectedHoverColor1 = System.Drawing.Color.Transparent;
            this.wedLabel.SelectedHoverColor2 = System.Drawing.Color.Transparent;
            this.wedLabel.Size = new System.Drawing.Size(64, 16);
            this.wedLabel.TabIndex = 23;
            this.wedLabel.Text = "Wed";
            this.wedLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CalendarForm_MouseDown);
            // 
            // thuLabel
            // 
            this.thuLabel.BackColor = System.Drawing.Color.Transparent;
            this.thuLabel.BackColor1 = System.Drawing.Color.Transparent;
            this.thuLabel.BackColor2 = System.Drawing.Color.Transparent;
            this.thuLabel.BorderHoverColor = System.Drawing.Color.Transparent;
            this.thuLabel.BorderNormalColor = System.Drawing.Color.Transparent;
            this.thuLabel.BorderSelectedColor = System.Drawing.Color.Transparent;
            this.thuLabel.ClickColor1 = System.Drawing.Color.Transparent;
            this.thuLabel.ClickColor2 = System.Drawing.Color.Transparent;
            this.thuLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.thuLabel.ForeColor = System.Drawing.Color.Black;
            this.thuLabel.HoverColor1 = System.Drawing.Color.Transparent;
            this.thuLabel.HoverColor2 = System.Drawing.Color.Transparent;
            this.thuLabel.HoverForeColor = System.Drawing.Color.Transparent;
            this.thuLabel.Location = new System.Drawing.Point(256, 48);
            this.thuLabel.Name = "thuLabel";
            this.thuLabel.SelectedColor1 = System.Drawing.Color.Transparent;
            this.thuLabel.SelectedColor2 = System.Drawing.Color.Transparent;
            this.thuLabel.SelectedHoverColor1 = System.Drawing.Color.Transparent;
            this.thuLabel.SelectedHoverColor2 = System.Drawing.Color.Transparent;
            this.thuLabel.Size = new System.Drawing.Size(64, 16);
            this.thuLabel.TabIndex = 24;
            this.thuLabel.Text = "Thu";
            this.thuLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CalendarForm_MouseDown);
            // 
            // friLabel
            // 
            this.friLabel.BackColor = System.Drawing.Color.Transparent;
            this.friLabel.BackColor1 = System.Drawing.Color.Transparent;
            this.friLabel.BackColor2 = System.Drawing.Color.Transparent;
            this.friLabel.BorderHoverColor = System.Drawing.Color.Transparent;
            this.friLabel.BorderNormalColor = System.Drawing.Color.Transparent;
            this.friLabel.BorderSelectedColor = System.Drawing.Color.Transparent;
            this.friLabel.ClickColor1 = System.Drawing.Color.Transparent;
            this.friLabel.ClickColor2 = System.Drawing.Color.Transparent;
            this.friLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.friLabel.ForeColor = System.Drawing.Color.Black;
            this.friLabel.HoverColor1 = System.Drawing.Color.Transparent;
            this.friLabel.HoverColor2 = System.Drawing.Color.Transparent;
            this.friLabel.HoverForeColor = System.Drawing.Color.Transparent;
            this.friLabel.Location = new System.Drawing.Point(336, 48);
            this.friLabel.Name = "friLabel";
            this.friLabel.SelectedColor1 = System.Drawing.Color.Transparent;
            this.friLabel.SelectedColor2 = System.Drawing.Color.Transparent;
            this.friLabel.SelectedHoverColor1 = System.Drawing.Color.Transparent;
            this.friLabel.SelectedHoverColor2 = System.Drawing.Color.Transparent;
            this.friLabel.Size = new System.Drawing.Size(64, 16);
            this.friLabel.TabIndex = 25;
            this.friLabel.Text = "Fri";
            this.friLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CalendarForm_MouseDown);
            // 
            // satLabel
            // 
            this.satLabel.BackColor = System.Drawing.Color.Transparent;
            this.satLabel.BackColor1 = System.Drawing.Color.Transparent;
            this.satLabel.BackColor2 = System.Drawing.Color.Transparent;
            this.satLabel.BorderHoverColor = System.Drawing.Color.Transparent;
            this.satLabel.BorderNormalColor = System.Drawing.Color.Transparent;
            this.satLabel.BorderSelectedColor = System.Drawing.Color.Transparent;
            this.satLabel.ClickColor1 = System.Drawing.Color.Transparent;
            this.satLabel.ClickColor2 = System.Drawing.Color.Transparent;
            this.satLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.satLabel.ForeColor = System.Drawing.Color.Black;
            this.satLabel.HoverColor1 = System.Drawing.Color.Transparent;
            this.satLabel.HoverColor2 = System.Drawing.Color.Transparent;
            this.satLabel.HoverForeColor = System.Drawing.Color.Transparent;
            this.satLabel.Location = new System.Drawing.Point(416, 48);
            this.satLabel.Name = "satLabel";
            this.satLabel.SelectedColor1 = System.Drawing.Color.Transparent;
            this.satLabel.SelectedColor2 = System.Drawing.Color.Transparent;
            this.satLabel.SelectedHoverColor1 = System.Drawing.Color.Transparent;
            this.satLabel.SelectedHoverColor2 = System.Drawing.Color.Transparent;
            this.satLabel.Size = new System.Drawing.Size(64, 16);
            this.satLabel.TabIndex = 26;
            this.satLabel.Text = "Sat";
            this.satLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CalendarForm_MouseDown);
            // 
            // sunLabel
            // 
            this.sunLabel.BackColor = System.Drawing.Color.Transparent;
            this.sunLabel.BackColor1 = System.Drawing.Color.Transparent;
            this.sunLabel.BackColor2 = System.Drawing.Color.Transparent;
            this.sunLabel.BorderHoverColor = System.Drawing.Color.Transparent;
            this.sunLabel.BorderNormalColor = System.Drawing.Color.Transparent;
            this.sunLabel.BorderSelectedColor = System.Drawing.Color.Transparent;
            this.sunLabel.ClickColor1 = System.Drawing.Color.Transparent;
            this.sunLabel.ClickColor2 = System.Drawing.Color.Transparent;
            this.sunLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.sunLabel.ForeColor = System.Drawing.Color.Black;
            this.sunLabel.HoverColor1 = System.Drawing.Color.Transparent;
            this.sunLabel.HoverColor2 = System.Drawing.Color.Transparent;
            this.sunLabel.HoverForeColor = System.Drawing.Color.Transparent;
            this.sunLabel.Location = new System.Drawing.Point(496, 48);
            this.sunLabel.Name = "sunLabel";
            this.sunLabel.SelectedColor1 = System.Drawing.Color.Transparent;
            this.sunLabel.SelectedColor2 = System.Drawing.Color.Transparent;
            this.sunLabel.SelectedHoverColor1 = System.Drawing.Color.Transparent;
            this.sunLabel.SelectedHoverColor2 = System.Drawing.Color.Transparent;
            this.sunLabel.Size = new System.Drawing.Size(64, 16);
            this.sunLabel.TabIndex = 27;
            this.sunLabel.Text = "Sun";
            this.sunLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CalendarForm_MouseDown);
            // 
            // CalendarForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(570, 528);
            this.Controls.Add(this.sunLabel);
            this.Controls.Add(this.satLabel);
            this.Controls.Add(this.friLabel);
            this.Controls.Add(this.thuLabel);
            this.Controls.Add(this.wedLabel);
            this.Controls.Add(this.tueLabel);
            this.Controls.Add(this.monLabel);
            this.Controls.Add(this.week6MonPicture);
            this.Controls.Add(this.week5MonPicture);
            this.Controls.Add(this.week4MonPicture);
            this.Controls.Add(this.week1MonPicture);
            this.Controls.Add(this.week6TuePicture);
            this.Controls.Add(this.week3TuePicture);
            this.Controls.Add(this.week4TuePicture);
            this.Controls.Add(this.week2TuePicture);
            this.Controls.Add(this.week1TuePicture);
            this.Controls.Add(this.week5TuePicture);
            this.Controls.Add(this.week5WedPicture);
            this.Controls.Add(this.week1WedPicture);
            this.Controls.Add(this.week2WedPicture);
            this.Controls.Add(this.week4WedPicture);
            this.Controls.Add(this.week3WedPicture);
            this.Controls.Add(this.week6WedPicture);
            this.Controls.Add(this.week2ThuPicture);
            this.Controls.Add(this.week1ThuPicture);
            this.Controls.Add(this.week5ThuPicture);
            this.Controls.Add(this.week4ThuPicture);
            this.Controls.Add(this.week3ThuPicture);
            this.Controls.Add(this.week6ThuPicture);
            this.Controls.Add(this.week3FriPicture);
            this.Controls.Add(this.week6FriPicture);
            this.Controls.Add(this.week2FriPicture);
            this.Controls.Add(this.week1FriPicture);
            this.Controls.Add(this.week5FriPicture);
            this.Controls.Add(this.week4FriPicture);
            this.Controls.Add(this.week3SatPicture);
            this.Controls.Add(this.week6SatPicture);
            this.Controls.Add(this.week2SatPicture);
            this.Controls.Add(this.week1SatPicture);
            this.Controls.Add(this.week5SatPicture);
            this.Controls.Add(this.week4SatPicture);
            this.Controls.Add(this.week6SunPicture);
            this.Controls.Add(this.week2SunPicture);
            this.Controls.Add(this.week3SunPicture);
            this.Controls.Add(this.week5SunPicture);
            this.Controls.Add(this.week1SunPicture);
            this.Controls.Add(this.week4SunPicture);
            this.Controls.Add(this.week2MonPicture);
            this.Controls.Add(this.week3MonPicture);
            this.Controls.Add(this.topPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(576, 560);
            this.MinimumSize = new System.Drawing.Size(576, 560);
            this.Name = "CalendarForm";
            this.Text = "Comic Junkie";
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CalendarForm_MouseDown);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.CalendarForm_Closing);
            this.topPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion Windows Designed
        
    }
}
