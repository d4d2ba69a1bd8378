/*
 * Drives the main window, the tab dialog and the start-up folder check as a user or caller would,
 * then asserts on options, tab order and written output. The save test points XDG_CONFIG_HOME at a
 * fresh temp folder, so options written by Close are read back by the next BoxOptions.Load.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Box.Helpers;
using Box.Misc;
using Box.Tabs;
using Xunit;

namespace Box.Tests
{
	public class MainWindowTests
	{
		/// <summary>
		/// Joins tab names with single spaces, so a list reads like "Travel Custom Options"; an
		/// empty list gives an empty string.
		/// </summary>
		static string Names(ArrayList tabs)
		{
			string names = "";
			foreach (TabDetail tab in tabs)
				names += tab.Name + " ";
			return names.Trim();
		}

		[Fact]
		public void ClosingTheWindowSavesTheOptionsAndLoadingGivesThemBack()
		{
			string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder);
			Assert.Equal("", BoxOptions.Load().GetOption(OptionNames.FolderUO));

			BoxOptions options = UI.NoGameData();
			((TabStatus)options.GetOption(OptionNames.Status)).Tabs.Add(new TabDetail(TabNames.Doors, false, -1));
			TheBox box = new TheBox(options);
			box.Show();
			// customButton30 maps to entry 29 of the saved list of 30, while entry 0 stays
			// undefined.
			CustomButton button = UI.Find<CustomButton>(box, "customButton30");
			button.Info = new CustomButtonInfo();
			button.Info.Caption = "Last";
			button.Info.Defined = true;
			box.Close();

			BoxOptions loaded = BoxOptions.Load();
			ArrayList buttons = (ArrayList)loaded.GetOption(OptionNames.CustomButtons);
			Assert.Equal(30, buttons.Count);
			Assert.Equal("Last", ((CustomButtonInfo)buttons[29]).Caption);
			Assert.False(((CustomButtonInfo)buttons[0]).Defined);
			TabStatus status = (TabStatus)loaded.GetOption(OptionNames.Status);
			Assert.Equal("Travel Custom Options", Names(status.GetActive()));
			Assert.Equal("Doors", Names(status.GetInactive()));
			Assert.Equal("none", loaded.GetOption(OptionNames.FolderUO));
			Assert.Equal("[", loaded.GetOption(OptionNames.CommandPrefix));
			Assert.Equal(false, loaded.GetOption(OptionNames.VerticalLayout));
		}

		[Fact]
		public void TabsSortActiveFirstInIndexOrderThenHidden()
		{
			ArrayList tabs = new ArrayList();
			tabs.Add(new TabDetail(TabNames.Doors, false, -1));
			tabs.Add(new TabDetail(TabNames.Options, true, 2));
			tabs.Add(new TabDetail(TabNames.Travel, true, 0));
			tabs.Add(new TabDetail(TabNames.Custom, true, 1));
			// Active tabs sort by index (0 Travel, 1 Custom, 2 Options), and the hidden Doors goes
			// last whatever its place in the list.
			tabs.Sort();
			Assert.Equal("Travel Custom Options Doors", Names(tabs));
		}

		[Fact]
		public void TabConfigMovesHidesAndShowsTabsOnACopy()
		{
			TabStatus original = (TabStatus)new BoxOptions().GetOption(OptionNames.Status);
			using (TabConfig config = new TabConfig(original, false))
			{
				config.Show();
				ListBox active = UI.Find<ListBox>(config, "Active");
				ListBox hidden = UI.Find<ListBox>(config, "Hidden");

				// Starting from Travel Custom Options: Up on Custom gives Custom Travel Options,
				// Down on Travel gives Custom Options Travel, hiding Custom leaves Options Travel,
				// and showing it again appends it at the end.
				active.SelectedIndex = 1;
				UI.Click(UI.Find<Button>(config, "ButtonUp"));
				Assert.Equal("Custom Travel Options", Names(config.Status.GetActive()));

				active.SelectedIndex = 1;
				UI.Click(UI.Find<Button>(config, "ButtonDown"));
				Assert.Equal("Custom Options Travel", Names(config.Status.GetActive()));

				active.SelectedIndex = 0;
				UI.Click(UI.Find<Button>(config, "ButtonMakeHidden"));
				Assert.Equal("Options Travel", Names(config.Status.GetActive()));
				Assert.Equal("Custom", Names(config.Status.GetInactive()));

				hidden.SelectedIndex = 0;
				UI.Click(UI.Find<Button>(config, "ButtonMakeActive"));
				Assert.Equal("Options Travel Custom", Names(config.Status.GetActive()));
				// The status passed in is unchanged, so the moves were made on a copy.
				Assert.Equal("Travel Custom Options", Names(original.GetActive()));
			}
		}

		static string Panel(FolderWizard wizard)
		{
			return wizard.Controls[0].Name;
		}

		[Fact]
		public void StartChoosesTheGameFolderOrTheWizardThatAsksForIt()
		{
			FolderWizard wizard;
			// With no folder set, two found installs make the wizard ask which to use, one is
			// taken directly, and none opens PanelNone.
			Assert.Equal("", TheBox.CheckFolder("", "C:\\2D\\", "C:\\3D\\", out wizard));
			Assert.Equal("PanelChoice", Panel(wizard));
			Assert.Equal("C:\\2D\\", TheBox.CheckFolder("", "C:\\2D\\", "", out wizard));
			Assert.Null(wizard);
			Assert.Equal("C:\\3D\\", TheBox.CheckFolder("", "", "C:\\3D\\", out wizard));
			Assert.Null(wizard);
			TheBox.CheckFolder("", "", "", out wizard);
			Assert.Equal("PanelNone", Panel(wizard));

			string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(folder);
			TheBox.CheckFolder(folder, "", "", out wizard);
			// A set folder without map0.mul opens PanelWrong; once the file exists the folder is
			// returned, and "none" is accepted as it is.
			Assert.Equal("PanelWrong", Panel(wizard));
			File.WriteAllText(Path.Combine(folder, "map0.mul"), "");
			Assert.Equal(folder, TheBox.CheckFolder(folder, "", "", out wizard));
			Assert.Null(wizard);
			Assert.Equal("none", TheBox.CheckFolder("none", "", "", out wizard));
			Assert.Null(wizard);
		}

		[Fact]
		public void SendToUOTypesTheCommandThenEnter()
		{
			using (TheBox box = new TheBox(UI.NoGameData()))
			{
				// ClientOutput points UO_CLIENT_OUTPUT at a new temp file, where the sent text is
				// read back as the command followed by a newline.
				string output = UI.ClientOutput();
				box.SendToUO("[where");
				Assert.Equal("[where\n", File.ReadAllText(output));
			}
		}

		[Fact]
		public void VerticalLayoutRebuildsThePagesKeepingButtonsAndDesktopCopies()
		{
			BoxOptions options = UI.NoGameData();
			CustomButtonInfo info = (CustomButtonInfo)((ArrayList)options.GetOption(OptionNames.CustomButtons))[0];
			info.Caption = "Where";
			info.Defined = true;
			// Button 1 is defined with Parent status, and DoDesktop gives it a desktop copy before
			// the layout changes.
			info.Status = ButtonStatus.Parent;
			using (TheBox box = new TheBox(options))
			{
				box.Show();
				CustomButton before = UI.Find<CustomButton>(box, "customButton1");
				before.DoDesktop();
				DesktopButtonForm desktop = before.Desktop;

				UI.Click(UI.Find<CheckBox>(box, "CheckVertical"));

				Assert.Equal(true, options.GetOption(OptionNames.VerticalLayout));
				Assert.Equal(TabAlignment.Right, UI.Find<TabControl>(box, "Tabs").Alignment);
				CustomButton after = UI.Find<CustomButton>(box, "customButton1");
				// The page is rebuilt with a new button that shares the same info object; the old
				// desktop form is hidden and the new button's copy is shown.
				Assert.NotSame(before, after);
				Assert.Same(info, after.Info);
				Assert.False(desktop.Visible);
				Assert.True(after.Desktop.Visible);
			}
		}
	}
}
