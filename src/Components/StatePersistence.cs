/*
 * Finds the directory of the running assembly, then loads and saves the program's five XML state
 * files there. Loading prefers each file in the config folder and falls back to the same name in
 * the default folder. When neither file exists, the matching singleton is left as it was. Saving
 * always writes all five files to the config folder, so the default copies only seed the first
 * load. The constructor fixes the base path once, and both methods build their paths from it.
 */
using System;
using System.IO;
using System.Reflection;
using ComicTray.Data;
using ComicTray.Utility;

namespace ComicTray.Components
{
	public class StatePersistence
	{
		public StatePersistence()
		{

			applicationPath = StatePersistence.ApplicationFilePath;

		}

		/// <summary>
		/// CodeBase is a URI string, so the directory keeps its scheme prefix, which is stripped; a
		/// value such as "file:\C:\Apps" becomes "C:\Apps".
		/// </summary>
		public static string ApplicationFilePath
		{
			get
			{
				string result;
				result = ""+Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
				if (result.StartsWith("file:\\"))
				{
					result = result.Substring(6,result.Length-6);
				}
				else if (result.StartsWith("file:"))
				{
					// Mono gives "file:/dir"
					result = result.Substring(5,result.Length-5);
				}
				return (result+"").Trim();
			}
		}

		#region Properties

		/// <summary>
		/// Captured once in the constructor; load and save both build their paths from it.
		/// </summary>
		private string applicationPath = "";

		#endregion Properties

		#region Methods

		public void LoadStateFromFile()
		{


			// ensure that the config directory is in place
			VerifyDirectory(applicationPath+"\\config");

			// subscriptions
			string fileName = applicationPath+"\\config\\subscriptionList.xml";
			if (File.Exists(fileName))
			{
				SubscriptionList.Singleton.LoadFromFile(fileName);
			}
			else
			{
				fileName = applicationPath+"\\default\\subscriptionList.xml";
				if (File.Exists(fileName))
				{
					SubscriptionList.Singleton.LoadFromFile(fileName);
				}
			}

			// comics
			fileName = applicationPath+"\\config\\availableImages.xml";
			if (File.Exists(fileName))
			{
				AvailableImages.Singleton.LoadFromFile(fileName);
			}
			else
			{
				fileName = applicationPath+"\\default\\availableImages.xml";
				if (File.Exists(fileName))
				{
					AvailableImages.Singleton.LoadFromFile(fileName);
				}
			}

			// bookmarks
			fileName = applicationPath+"\\config\\bookmarks.xml";
			if (File.Exists(fileName))
			{
				BookmarkList.Singleton.LoadFromFile(fileName);
			}
			else
			{
				fileName = applicationPath+"\\default\\bookmarks.xml";
				if (File.Exists(fileName))
				{
					BookmarkList.Singleton.LoadFromFile(fileName);
				}
			}

			// config file
			fileName = applicationPath+"\\config\\config.xml";
			// config.xml and application.xml both feed Config.Singleton, through separate loaders
			// that run in this order.
			if (File.Exists(fileName))
			{
				Config.Singleton.LoadFromFile(fileName);
			}
			else
			{
				fileName = applicationPath+"\\default\\config.xml";
				if (File.Exists(fileName))
				{
					Config.Singleton.LoadFromFile(fileName);
				}
			}

			// application.xml
			fileName = applicationPath+"\\config\\application.xml";
			if (File.Exists(fileName))
			{
				Config.Singleton.LoadAppSettingsFromFile(fileName);
			}
			else
			{
				fileName = applicationPath+"\\default\\application.xml";
				if (File.Exists(fileName))
				{
					Config.Singleton.LoadAppSettingsFromFile(fileName);
				}
			}
		}

		public void SaveStateToFile()
		{
			// ensure that the config directory is in place
			VerifyDirectory(applicationPath+"\\config");

			// The files are written in the same order they are loaded, each overwriting any config
			// copy already there.
			SubscriptionList.Singleton.SaveToFile(applicationPath+"\\config\\subscriptionList.xml");
			AvailableImages.Singleton.SaveToFile(applicationPath+"\\config\\availableImages.xml");
			BookmarkList.Singleton.SaveToFile(applicationPath+"\\config\\bookmarks.xml");
			Config.Singleton.SaveToFile(applicationPath+"\\config\\config.xml");
			Config.Singleton.SaveAppSettingsToFile(applicationPath+"\\config\\application.xml");	
		}

		/// <summary>
		/// Does nothing if the directory exists; CreateDirectory also creates any missing parent
		/// directories.
		/// </summary>
		public static void VerifyDirectory(string dirPath)
		{
			if (!Directory.Exists(dirPath))
			{
				Directory.CreateDirectory(dirPath);
			}
		}

		#endregion Methods
	}
}
