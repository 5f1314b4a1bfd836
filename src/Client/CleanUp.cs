/*
 * Declares the Win32 DestroyIcon call so code can free icon handles.
 */
using System;
using System.Runtime.InteropServices;

namespace ComicTray.Client
{
    public class CleanUp
    {
        [DllImport("user32")]
        public static extern bool DestroyIcon(IntPtr hIcon);
    }
}
