/*
 * Declares a popup note built over a base form, with show, timed popup and hide calls whose
 * bodies, as written, perform no work.
 */
using System;
using System.Windows.Forms;
using ComicTray;

namespace ComicTray.Components
{
    public class PopupNote
    {
		private void Progress(object sender, EventArgs e)
		{
		}

		public void Show(string initTopText, string initBottomText)
		{
		}

		public void Popup(string initTopText, string initBottomText, int secondsToDisplay)
		{
		}

		public void Hide()
		{
		}

		public PopupNote(Form initBaseForm)
		{
		}
    }
}
