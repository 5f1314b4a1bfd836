using System;
using System.Windows.Forms;

namespace ComicTray.Tests
{
	/// <summary>
	/// Lets the forms of a test run until a condition holds
	/// </summary>
	public class Pump
	{
		public delegate bool Condition();

		public static bool Until(Condition condition)
		{
			DateTime end = DateTime.Now.AddSeconds(20);
			while (!condition() && DateTime.Now < end)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
			return condition();
		}

		public static Control Find(Control parent, string name)
		{
			return parent.Controls.Find(name, true)[0];
		}

		/// <summary>
		/// Clicks a control as the user does, also where it sits on a tab that is not shown
		/// </summary>
		public static void Click(Control control)
		{
			typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
		}
	}
}
