using System;
using System.IO;
using ComicTray.Utility;

namespace ComicTray.Data
{
	public class User
	{
    /// <summary>
    /// Paths are tried in order. A shared file under the Windows directory comes first, so installs
    /// on one machine share one ID.
    /// </summary>
    private static string[] uniqueIDPaths = {"c:\\windows\\pc_eq.guid", "c:\\winnt\\pc_eq.guid", ".\\pc_eq.guid"};
		private static User current = null;
    private string uniqueUserHash = "";

    /// <summary>
    /// Returns the unique id + client name + referrer string
    /// </summary>
    public string UniqueUserHash
    {
      // The result always has three comma-separated fields: the ID, the client name and the
      // referrer.
      get { return String.Format ("{0},{1},{2}", uniqueUserHash, "comicjunkiepc", Config.Singleton.Referrer); }
    }

    /// <summary>
    /// Constructor for a User object, attempts to reads user info from a unique file
    /// </summary>
    private User()
    {
      foreach (string uniqueIDPath in uniqueIDPaths)
      {
        // The helper returns true after either reading or creating a file, so the first writable
        // path wins.
        if (retrieveUniqueUserIDFromPath (uniqueIDPath))
          return;
      }

      // No user lock file so attempt to write one to PPC
      if (uniqueUserHash.Length == 0)
        retrieveUniqueUserIDFromPath ("smartphone_eq.guid");


      // Unable to find or create unique lock file
      if (uniqueUserHash.Length == 0)
      {
        ErrorLog.Log ("Unable to create user hash file", new Exception());
        // This fallback is only reached when no path could be read or written.
        uniqueUserHash = "brokenUserHash";
      }
    }


    /// <summary>
    /// Reads/creates a unique GUID user lock file at the specified file location
    /// </summary>
    /// <param name="uniqueIDPath">Relative/absolute path including filename</param>
    private bool retrieveUniqueUserIDFromPath (string uniqueIDPath)
    {
      // Opens the unique GUID user lock file and reads it into a variable
      try
		  {
        FileStream   userIDFile   = File.Open (uniqueIDPath, FileMode.Open);
        StreamReader userIDReader = new StreamReader (userIDFile);

        // An empty or whitespace-only file drops through and is overwritten with a new ID.
        uniqueUserHash = "" + userIDReader.ReadToEnd();
        uniqueUserHash = uniqueUserHash.Trim();
        userIDReader.Close();

        if (uniqueUserHash.Length > 0)
          return true;
      }
      catch (Exception ex)
      {
        string exc = ex.Message;
        exc.ToString();
        // No file found so ignore this error
      }


      // No unique user lock file was found so create one (hope this gets stored long term)
      Random randomizer = new Random();
      // The three numbers are each in the range 0 to 9999 and are hashed with MD5, so the stored
      // ID is a hash and not the raw numbers.
      int randomNumber1 = randomizer.Next (10000);
      int randomNumber2 = randomizer.Next (10000);
      int randomNumber3 = randomizer.Next (10000);

      uniqueUserHash  = "" + randomNumber1 + "-" + randomNumber2 + "-" + randomNumber3;
      uniqueUserHash = MD5.HashString (uniqueUserHash);

      // Dump out unique user hash to file
      try
      {
        FileStream   userIDFile   = File.Open (uniqueIDPath, FileMode.Create);
        StreamWriter userIDWriter = new StreamWriter (userIDFile);

        userIDWriter.WriteLine (uniqueUserHash);
        userIDWriter.Close();
        
        return true;
      }
      catch (Exception)
      {
        // ignore this error, if the user doesn't have write access there's nothing you can do
      }

      return false;
    }

    #region Singleton Implementation

    /// <summary> 
    /// Gets a reference to Singleton instance of this class
    /// </summary>
    public static User Singleton
    {
      get
      {
        if (current == null)
        {
          current = new User();
        }
        return current;
      }
    }


    #endregion
  }
}
