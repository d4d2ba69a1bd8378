using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Windows Forms under Mono wants one form at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Box.Tests
{
	/// <summary>
	/// Drives forms through their controls, as a user would.
	/// </summary>
	static class UI
	{
		public static T Find<T>(Control root, string name) where T : Control
		{
			return (T)root.Controls.Find(name, true)[0];
		}

		public static void Raise(Control control, string method, EventArgs e)
		{
			typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
		}

		public static void Click(Control control)
		{
			Raise(control, "OnClick", EventArgs.Empty);
		}

		/// <summary>
		/// Types the text one character at a time, as the editor's handlers expect.
		/// </summary>
		public static void Type(Control control, string text)
		{
			for (int i = 1; i <= text.Length; i++)
				control.Text = text.Substring(0, i);
		}

		public static void Mouse(Control control, string method, int x, int y)
		{
			Raise(control, method, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
		}

		/// <summary>
		/// Points the client stand-in at a new file and returns its path.
		/// </summary>
		public static string ClientOutput()
		{
			string file = Path.GetTempFileName();
			Environment.SetEnvironmentVariable("UO_CLIENT_OUTPUT", file);
			return file;
		}

		/// <summary>
		/// Options without game data, so that no map control is made.
		/// </summary>
		public static BoxOptions NoGameData()
		{
			BoxOptions options = new BoxOptions();
			options.SetOption(OptionNames.FolderUO, "none");
			return options;
		}
	}
}
