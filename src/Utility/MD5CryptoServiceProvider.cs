/*
 * Static factory for the MD5 type; the private constructor blocks instances, so callers only use
 * the Create overloads.
 */
using System;

namespace ComicTray.Utility
{
  public sealed class MD5CryptoServiceProvider
  {
    public static MD5 Create (string hashName)
    {
      // The name match is exact and case-sensitive, so "md5" or any other name throws
      // NotSupportedException.
      if (hashName == "MD5")
        return new MD5();
      else
        throw new NotSupportedException();
    }

    public static MD5 Create ()
    {
      return new MD5();
    }

    private MD5CryptoServiceProvider ()
    {
    }
  }
}
