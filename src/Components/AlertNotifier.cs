/*
 * Shows popup alert windows and plays sounds for new comics and new messages. Each public method
 * first closes any alert of the same kind that is still open, then starts a worker thread that
 * creates the window, places it at the bottom right of the primary screen's working area, and runs
 * its animation on the main form's UI thread through Invoke. Message data reaches the worker
 * through static fields that are set before the thread starts. When an alert's animation finishes,
 * one shared handler closes it.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace ComicTray.Components
{
	public class AlertNotifier
	{
		/// <summary>
		/// Vertical step between stacked alerts; it is multiplied by a slot index that is currently
		/// always 0, so it has no effect on placement yet.
		/// </summary>
		private const int ALERTWINDOW_HEIGHT = 156;
		/// <summary>
		/// Gap in pixels kept between the alert and the right and bottom edges of the working area.
		/// </summary>
		private const int ALERTWINDOW_OFFSET = 2;

		/// <summary>
		/// The most recent alert of each kind, so that the next call can close it before replacing
		/// it.
		/// </summary>
		private static ComicTray.Components.AlertWindows.NewComicAlert newComicAlert = null;
		private static ComicTray.Components.AlertWindows.NewMessageAlert newMessageAlert = null;

		/// <summary>
		/// Handoff from NewMessageAlert to the worker thread; StartMessageAlert clears it once the
		/// form has been built.
		/// </summary>
		public static ComicTray.Data.MessageInstance LastAccessedMessage = null;
		public static bool MessageClicked = false;

		public AlertNotifier()
		{
		}

		public static void NewComicAlert()
		{
			if (newComicAlert != null && !newComicAlert.IsDisposed && !newComicAlert.Disposing)
			{
				newComicAlert.Close();
			}

			try
			{
				System.Threading.Thread alertThread = new System.Threading.Thread(new System.Threading.ThreadStart(StartComicAlert));
				alertThread.Start();
			}
			catch (System.Exception ex)
			{
				ComicTray.Utility.ErrorLog.Log("Error starting new Comic Alert thread", ex);
			}
		}

		private static void StartComicAlert()
		{
			try
			{
				if (ComicTray.Data.Config.Singleton.ShowPopupsForComics)
				{
					newComicAlert = GetNewComicAlertWindow();
					newComicAlert.BuildForm();
					// Invoke runs StartAnimation on the thread that owns the main form and blocks
					// this worker until it returns, because the window must be animated by the UI
					// thread.
					ComicTray.Client.ComicTrayMain.MainForm.Invoke(new System.EventHandler(newComicAlert.StartAnimation));
				}

				if (ComicTray.Data.Config.Singleton.PlaySoundForComics)
				{
					Sounds.PlayNewComicAlert();
				}
			}
			catch (System.Exception ex)
			{
				ComicTray.Utility.ErrorLog.Log("Unable to alert notifier form", ex);
			}
		}

		public static void TestComicAlert()
		{
			if (newComicAlert != null && !newComicAlert.IsDisposed && !newComicAlert.Disposing)
			{
				newComicAlert.RequestClose();
			}

			try
			{
				System.Threading.Thread alertThread = new System.Threading.Thread(new System.Threading.ThreadStart(StartTestComicAlert));
				alertThread.Start();
			}
			catch (System.Exception ex)
			{
				ComicTray.Utility.ErrorLog.Log("Error starting new Comic Alert thread", ex);
			}
		}

		private static void StartTestComicAlert()
		{
			try
			{
				// Unlike StartComicAlert, this skips both the popup setting and BuildForm, so the
				// test always shows the window with no sound.
				newComicAlert = GetNewComicAlertWindow();
				ComicTray.Client.ComicTrayMain.MainForm.Invoke(new System.EventHandler(newComicAlert.StartAnimation));
			}
			catch (System.Exception ex)
			{
				ComicTray.Utility.ErrorLog.Log("Unable to alert notifier form", ex);
			}
		}

		public static void NewMessageAlert(ComicTray.Data.MessageInstance message, bool isClicked)
		{
			if (newMessageAlert != null && !newMessageAlert.IsDisposed && !newMessageAlert.Disposing)
			{
				newMessageAlert.RequestClose();
			}

			try
			{
				System.Threading.Thread alertThread = new System.Threading.Thread(new System.Threading.ThreadStart(StartMessageAlert));
				// Both fields are set before Start so the new thread sees this call's message and
				// click flag.
				LastAccessedMessage = message;
				MessageClicked = isClicked;
				alertThread.Start();
			}
			catch (System.Exception ex)
			{
				ComicTray.Utility.ErrorLog.Log("Error starting new Message Alert thread", ex);
			}
		}

		private static void StartMessageAlert()
		{
			try
			{
				newMessageAlert = GetNewMessageAlertWindow();
				if (LastAccessedMessage != null)
				{
					// A click always shows the popup, even when message popups are switched off.
					if (ComicTray.Data.Config.Singleton.ShowPopupsForMessages || MessageClicked)
					{
						bool built = newMessageAlert.BuildForm(LastAccessedMessage);
						// If BuildForm returns false, nothing is shown and no sound plays, and
						// LastAccessedMessage keeps its value.
						if (built)
						{
							LastAccessedMessage = null;
							ComicTray.Client.ComicTrayMain.MainForm.Invoke(new System.EventHandler(newMessageAlert.StartAnimation));
							// No sound plays when the user opened the message by clicking.
							if (!MessageClicked && ComicTray.Data.Config.Singleton.PlaySoundForMessages)
							{
								Sounds.PlayNewMessageAlert();
							}
						}
					}
					else if (ComicTray.Data.Config.Singleton.PlaySoundForMessages)
					{
						Sounds.PlayNewMessageAlert();
					}
				}
			}
			catch (System.Exception ex)
			{
				ComicTray.Utility.ErrorLog.Log("Unable to alert notifier form", ex);
			}
		}

		public static void TestMessageAlert()
		{
			if (newMessageAlert != null && !newMessageAlert.IsDisposed && !newMessageAlert.Disposing)
			{
				newMessageAlert.RequestClose();
			}

			try
			{
				System.Threading.Thread alertThread = new System.Threading.Thread(new System.Threading.ThreadStart(StartTestMessageAlert));
				alertThread.Start();
			}
			catch (System.Exception ex)
			{
				ComicTray.Utility.ErrorLog.Log("Error starting new Test Message Alert thread", ex);
			}
		}

		private static void StartTestMessageAlert()
		{
			try
			{
				newMessageAlert = GetNewMessageAlertWindow();
				ComicTray.Client.ComicTrayMain.MainForm.Invoke(new System.EventHandler(newMessageAlert.StartAnimation));
			}
			catch (System.Exception ex)
			{
				ComicTray.Utility.ErrorLog.Log("Unable to alert notifier form", ex);
			}
		}

		private static ComicTray.Components.AlertWindows.NewComicAlert GetNewComicAlertWindow()
		{
			int position = 0;
			System.Drawing.Rectangle workingArea = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
			// With position 0 and a working area 738 pixels high, top is 738 - 2 - 0 = 736.
			int top = workingArea.Height - ALERTWINDOW_OFFSET - position * ALERTWINDOW_HEIGHT;

			ComicTray.Components.AlertWindows.NewComicAlert alert = new ComicTray.Components.AlertWindows.NewComicAlert();
			alert.AnimatingDone += new System.EventHandler(OnAlertAnimatingDone);
			// X keeps the alert's right edge 2 pixels inside the working area, for example 1024 -
			// 200 - 2 = 822 for a window 200 pixels wide.
			alert.StartLocation = new System.Drawing.Point(workingArea.Width - alert.Width - ALERTWINDOW_OFFSET, top);
			return alert;
		}

		private static ComicTray.Components.AlertWindows.NewMessageAlert GetNewMessageAlertWindow()
		{
			int position = 0;
			System.Drawing.Rectangle workingArea = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
			int top = workingArea.Height - ALERTWINDOW_OFFSET - position * ALERTWINDOW_HEIGHT;

			ComicTray.Components.AlertWindows.NewMessageAlert alert = new ComicTray.Components.AlertWindows.NewMessageAlert();
			alert.AnimatingDone += new System.EventHandler(OnAlertAnimatingDone);
			alert.StartLocation = new System.Drawing.Point(workingArea.Width - alert.Width - ALERTWINDOW_OFFSET, top);
			return alert;
		}

		/// <summary>
		/// Handles AnimatingDone for both kinds of alert. The form is closed only if it is not
		/// already being disposed; any sender that is not an AniForm is logged instead.
		/// </summary>
		private static void OnAlertAnimatingDone(object sender, System.EventArgs e)
		{
			if (sender is Genghis.Windows.Forms.AniForm)
			{
				Genghis.Windows.Forms.AniForm form = (Genghis.Windows.Forms.AniForm)sender;
				if (!form.Disposing && !form.IsDisposed)
				{
					form.Close();
				}
			}
			else
			{
				ComicTray.Utility.ErrorLog.Log("Weird object called OnAlertAnimatingDone:" + sender.GetType().ToString());
			}
		}
	}
}
