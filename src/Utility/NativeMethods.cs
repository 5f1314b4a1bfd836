using System;
using System.Diagnostics;

namespace ComicTray.Utility
{
	/// <summary>
	/// Calls into the system
	/// </summary>
	public class NativeMethods
	{
		/// <summary>
		/// Opens the URL in the outside web browser; on Unix through xdg-open
		/// </summary>
		public static void OpenIE(string url)
		{
			try
			{
				if (Environment.OSVersion.Platform == PlatformID.Unix)
					Process.Start("xdg-open", url);
				else
					Process.Start(url);
			}
			catch (Exception ex)
			{
				ErrorLog.Log("Unable to open the browser at " + url, ex);
			}
		}
	}
}
