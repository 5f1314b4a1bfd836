using System;

namespace ComicTray.Utility
{
	/// <summary>
	/// Error logging entry points; logging is disabled
	/// </summary>
	public class ErrorLog
	{
		#region PUBLIC 


    /// <summary>
    /// Disables error logging to save space on PPC
    /// </summary>
		public static void Log (string error, Exception ex)
		{ }

    /// <summary>
    /// Disables error logging to save space on PPC
    /// </summary>
		public static void Log (string error)
		{ }
    
    /// <summary>
    /// Disables error logging to save space on PPC
    /// </summary>
		public static void Debug (string error)
		{ }

    /// <summary>
    /// Disables error logging to save space on PPC
    /// </summary>
		public static void Debug (string error, Exception ex)
		{ }

		#endregion
	}
}
