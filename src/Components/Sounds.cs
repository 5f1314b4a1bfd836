using System;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using ComicTray.Data;
using ComicTray.Utility;

namespace ComicTray.Components
{
	public class Sounds
	{

		[DllImport("winmm.dll", SetLastError=true)]
		static extern bool PlaySound(string pszSound, IntPtr hMod, SoundFlags sf);

		public static string ChooseSound(Form parent, string startFile)
		{
			// The default folder is the Media folder beside the system directory.
			string initialDirectory = System.Environment.SystemDirectory+"\\..\\Media";
			if (startFile.Length > 0)
			{
				if (File.Exists(startFile))
				{
					try
					{
						// Uses the current file's folder. The catch covers a path with no
						// backslash, where LastIndexOf returns -1 and Substring throws.
						initialDirectory = startFile.Substring(0,startFile.LastIndexOf("\\"));
					} 
					catch 
					{
						initialDirectory = System.Environment.SystemDirectory+"\\..\\Media";
					}
				}
			}
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			openFileDialog1.AddExtension = true;
			openFileDialog1.Filter = "Wave files (*.wav)|*.wav|All files (*.*)|*.*";
			openFileDialog1.InitialDirectory = initialDirectory;

			if (openFileDialog1.ShowDialog(parent) == DialogResult.OK)
			{
				// An empty string is returned when the dialog is cancelled.
				return ""+openFileDialog1.FileName;
			}

			return "";
		}

		public static void PlayNewComicAlert()
		{
			if (Config.Singleton.PlaySoundForComics)
			{
				PlaySound(Config.Singleton.ComicSoundPath);
			}
		}

		public static void PlayNewMessageAlert()
		{
			if (Config.Singleton.PlaySoundForMessages)
			{
				PlaySound(Config.Singleton.MessageSoundPath);
			}
		}

		public static void PlayNewBlogAlert()
		{
			if (Config.Singleton.PlaySoundForBlogs)
			{
				PlaySound(Config.Singleton.BlogSoundPath);
			}
		}

		public static void PlaySound(string soundPath)
		{

			// A leading "." marks a path relative to the application folder, so ".\ding.wav"
			// becomes ApplicationFilePath + "\ding.wav".
			if (soundPath.StartsWith("."))
			{
				soundPath = Components.StatePersistence.ApplicationFilePath+soundPath.Substring(1,soundPath.Length-1);
			}
			int errCode = 0;
			try
			{
				// SND_FILENAME tells winmm the string is a file path, and SND_ASYNC returns
				// without waiting for playback to end.
				Sounds.PlaySound(soundPath, IntPtr.Zero, SoundFlags.SND_FILENAME | SoundFlags.SND_ASYNC);
			} 
			catch 
			{
				errCode = Marshal.GetLastWin32Error();
				if (errCode != 0)
				{
					ErrorLog.Log("Error playing sound: "+soundPath+" error: "+errCode);
				}
			}

		}


		/// <summary>
		/// Values mirror the winmm PlaySound flags and are combined with |.
		/// </summary>
		[Flags]
		public enum SoundFlags:int
		{
			SND_SYNC = 0x0000,  /* play synchronously (default) */
			SND_ASYNC = 0x0001,  /* play asynchronously */
			SND_NODEFAULT = 0x0002,  /* silence (!default) if sound not found */
			SND_MEMORY = 0x0004,  /* pszSound points to a memory file */
			SND_LOOP = 0x0008,  /* loop the sound until next sndPlaySound */
			SND_NOSTOP = 0x0010,  /* don't stop any currently playing sound */
			SND_NOWAIT = 0x00002000, /* don't wait if the driver is busy */
			SND_ALIAS  = unchecked((int)0x00010000) , /* name is a registry alias */
			SND_ALIAS_ID = unchecked((int)0x00110000), /* alias is a predefined ID */
			SND_FILENAME = 0x00020000, /* name is file name */
			SND_RESOURCE = 0x00040004  /* name is resource name or atom */
		}

	}
}
