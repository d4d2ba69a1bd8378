/*
 * Checks custom buttons end to end with xUnit. Box puts definitions into the CustomButtons list
 * before the main window is built, so the Custom tab is made from them. The tests then click
 * buttons and menu entries and compare the text found in the client output file. Other tests fill
 * in a ButtonEditor's controls and inspect the CustomButtonInfo its OK button produces. The rest
 * check XML round trips, MoveMenuItem and the desktop copy of a button.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Box.Helpers;
using Box.Tabs;
using Xunit;

namespace Box.Tests
{
	public class CustomButtonTests
	{
		/// <summary>
		/// isMenu marks an entry that holds a submenu. sendToUO says whether choosing the entry
		/// sends its command.
		/// </summary>
		static CustomButtonMenuItem MenuItem(string text, string command, bool isMenu, bool sendToUO)
		{
			CustomButtonMenuItem item = new CustomButtonMenuItem();
			item.Text = text;
			item.Command = command;
			item.IsMenu = isMenu;
			item.SendToUO = sendToUO;
			return item;
		}

		/// <summary>
		/// Defined is set to true, so each definition built here counts as a working button.
		/// </summary>
		static CustomButtonInfo Info(CustomButtonAction action, string caption, string command)
		{
			CustomButtonInfo info = new CustomButtonInfo();
			info.Action = action;
			info.Caption = caption;
			info.Command = command;
			info.Defined = true;
			return info;
		}

		/// <summary>
		/// A main window whose first custom buttons hold the given definitions.
		/// </summary>
		static TheBox Box(params CustomButtonInfo[] infos)
		{
			// The first infos.Length entries of the list are replaced in place, so the list must
			// already hold at least that many. The other entries keep what the options gave them.
			BoxOptions options = UI.NoGameData();
			ArrayList buttons = (ArrayList)options.GetOption(OptionNames.CustomButtons);
			for (int i = 0; i < infos.Length; i++)
				buttons[i] = infos[i];
			return new TheBox(options);
		}

		[Fact]
		public void DefinedButtonsOfEachKindSendTheirCommandsToTheClient()
		{
			// The expected output below is built from these pieces. The single command is sent as
			// it is. A parameter entry is appended after its button's command with a space: "[set
			// map felucca".
			CustomButtonInfo single = Info(CustomButtonAction.SingleCommand, "Where", "[where");
			CustomButtonInfo withParams = Info(CustomButtonAction.CommandWithParams, "Map", "[set map");
			withParams.MenuItems.Add(MenuItem("Fel", "felucca", false, true));
			CustomButtonInfo menu = Info(CustomButtonAction.Menu, "Tools", "");
			menu.MenuItems.Add(MenuItem("Tele", "[tele", false, true));
			// A submenu's command is prefixed to its entries: "[set hue" and "33" give "[set hue
			// 33". The "Add" submenu has an empty command and does not send, so "[add chair" goes
			// out alone.
			CustomButtonMenuItem hue = MenuItem("Hue", "[set hue", true, true);
			hue.MenuItems.Add(MenuItem("Red", "33", false, true));
			menu.MenuItems.Add(hue);
			CustomButtonMenuItem add = MenuItem("Add", "", true, false);
			add.MenuItems.Add(MenuItem("Chair", "[add chair", false, true));
			menu.MenuItems.Add(add);

			// The fourth definition is a fresh CustomButtonInfo that was never defined. Clicking
			// it must add nothing to the output, and its caption must stay empty.
			using (TheBox box = Box(single, withParams, menu, new CustomButtonInfo()))
			{
				string output = UI.ClientOutput();
				UI.Click(UI.Find<CustomButton>(box, "customButton1"));
				UI.Find<CustomButton>(box, "customButton2").DropDown.MenuItems[0].PerformClick();
				Menu.MenuItemCollection entries = UI.Find<CustomButton>(box, "customButton3").DropDown.MenuItems;
				entries[0].PerformClick();
				entries[1].MenuItems[0].PerformClick();
				entries[2].MenuItems[0].PerformClick();
				UI.Click(UI.Find<CustomButton>(box, "customButton4"));

				// The five commands arrive in click order, each on its own line, and nothing is
				// added for customButton4.
				Assert.Equal("[where\n[set map felucca\n[tele\n[set hue 33\n[add chair\n", File.ReadAllText(output));
				Assert.Equal("Where", UI.Find<CustomButton>(box, "customButton1").Text);
				Assert.Equal("", UI.Find<CustomButton>(box, "customButton4").Text);
			}
		}

		[Fact]
		public void SuspendedAndPreviewButtonsSendNothing()
		{
			using (TheBox box = Box(Info(CustomButtonAction.SingleCommand, "Where", "[where")))
			{
				string output = UI.ClientOutput();
				CustomButton button = UI.Find<CustomButton>(box, "customButton1");
				// Suspended is turned off again before TestMode is turned on, so each click checks
				// one flag on its own. Together they must leave the output empty.
				button.Suspended = true;
				UI.Click(button);
				button.Suspended = false;
				button.TestMode = true;
				UI.Click(button);
				Assert.Equal("", File.ReadAllText(output));
			}
		}

		static ButtonEditor Editor(string prefix)
		{
			ButtonEditor editor = new ButtonEditor(prefix);
			// The editor is shown before any controls are used.
			editor.Show();
			return editor;
		}

		static CustomButtonInfo Ok(ButtonEditor editor)
		{
			UI.Click(UI.Find<Button>(editor, "ButtonOK"));
			Assert.Equal(DialogResult.OK, editor.DialogResult);
			// The built definition is read from Preview.Info, not from a return value of the
			// dialog.
			return editor.Preview.Info;
		}

		/// <summary>
		/// Makes the parameter-list button "Map" with one entry, through the editor's controls.
		/// </summary>
		static void ParameterList(ButtonEditor editor)
		{
			UI.Find<RadioButton>(editor, "RadioCommandWithParams").Checked = true;
			// The caption is typed, unlike the Text assignments below, because the command follows
			// the typed caption after the prefix (see "[Go" and "[Map" below).
			UI.Type(UI.Find<TextBox>(editor, "C2Caption"), "Map");
			UI.Find<TextBox>(editor, "C2L1Text").Text = "Fel";
			UI.Find<TextBox>(editor, "C2L1Command").Text = "felucca";
			UI.Click(UI.Find<Button>(editor, "C2Add"));
		}

		[Fact]
		public void EditorBuildsEachKindOfButtonFromItsFields()
		{
			using (ButtonEditor editor = Editor("["))
			{
				// With prefix "[" and caption "Go", the expected command is "[Go", built with no
				// command typed at all.
				UI.Type(UI.Find<TextBox>(editor, "C1Caption"), "Go");
				CustomButtonInfo info = Ok(editor);
				Assert.Equal(CustomButtonAction.SingleCommand, info.Action);
				Assert.Equal("[Go", info.Command);
				Assert.True(info.Defined);
			}
			using (ButtonEditor editor = Editor("["))
			{
				ParameterList(editor);
				CustomButtonInfo info = Ok(editor);
				Assert.Equal(CustomButtonAction.CommandWithParams, info.Action);
				Assert.Equal("[Map", info.Command);
				Assert.Equal("felucca", ((CustomButtonMenuItem)info.MenuItems[0]).Command);
				Assert.True(info.Defined);
			}
			using (ButtonEditor editor = Editor("["))
			{
				UI.Find<RadioButton>(editor, "RadioMenu").Checked = true;
				UI.Find<TextBox>(editor, "C3Caption").Text = "Tools";
				UI.Find<TextBox>(editor, "C3L1Text").Text = "Hue";
				// Checking C3L1Submenu before Add makes "Hue" a submenu, which the C3L2 controls
				// then fill with "Red".
				UI.Find<CheckBox>(editor, "C3L1Submenu").Checked = true;
				UI.Click(UI.Find<Button>(editor, "C3L1Add"));
				UI.Find<TextBox>(editor, "C3L2Text").Text = "Red";
				UI.Find<TextBox>(editor, "C3L2Command").Text = "[hue 33";
				UI.Click(UI.Find<Button>(editor, "C3L2Add"));
				// Modify renames the selected first-level entry to "Hues". The test expects it to
				// stay a submenu that still holds "Red".
				UI.Find<TextBox>(editor, "C3L1Text").Text = "Hues";
				UI.Click(UI.Find<Button>(editor, "C3L1Modify"));
				CustomButtonInfo info = Ok(editor);
				Assert.Equal(CustomButtonAction.Menu, info.Action);
				CustomButtonMenuItem hue = (CustomButtonMenuItem)info.MenuItems[0];
				Assert.Equal("Hues", hue.Text);
				Assert.True(hue.IsMenu);
				Assert.Equal("[hue 33", ((CustomButtonMenuItem)hue.MenuItems[0]).Command);
				Assert.True(info.Defined);
			}
		}

		[Fact]
		public void EditorLeavesAnEmptiedCommandAloneAndKeepsItsSetup()
		{
			using (ButtonEditor editor = Editor("["))
			{
				UI.Type(UI.Find<TextBox>(editor, "C1Caption"), "Go");
				// Once the command box has been emptied, changing the caption must not fill it
				// again. A button left with an empty command is not Defined.
				UI.Find<TextBox>(editor, "C1Command").Text = "";
				UI.Find<TextBox>(editor, "C1Caption").Text = "Gox";
				Assert.Equal("", UI.Find<TextBox>(editor, "C1Command").Text);
				CustomButtonInfo info = Ok(editor);
				Assert.Equal("", info.Command);
				Assert.False(info.Defined);
			}
			using (ButtonEditor editor = Editor("["))
			{
				UI.Find<RadioButton>(editor, "RadioCommandWithParams").Checked = true;
				UI.Type(UI.Find<TextBox>(editor, "C2Caption"), "Map");
				UI.Find<TextBox>(editor, "C2Command").Text = "";
				UI.Find<TextBox>(editor, "C2Caption").Text = "Maps";
				Assert.Equal("", UI.Find<TextBox>(editor, "C2Command").Text);
				CustomButtonInfo info = Ok(editor);
				// Even while not Defined, the button keeps the kind that was chosen for it.
				Assert.Equal(CustomButtonAction.CommandWithParams, info.Action);
				Assert.False(info.Defined);
			}
		}

		[Fact]
		public void EditorReopensAMenuMarkingItsSubmenusAndSwitchesItToAnotherKind()
		{
			CustomButtonInfo menu = Info(CustomButtonAction.Menu, "Tools", "");
			menu.MenuItems.Add(MenuItem("Tele", "[tele", false, true));
			menu.MenuItems.Add(MenuItem("Hue", "", true, false));
			// Opening the editor on an existing definition fills the menu page. A first-level
			// entry that holds a submenu is listed with "..." after its text.
			using (ButtonEditor editor = new ButtonEditor("[", menu))
			{
				ListBox level1 = UI.Find<ListBox>(editor, "C3Level1");
				Assert.Equal(new object[] { "Tele", "Hue..." }, new ArrayList(level1.Items).ToArray());

				// Switching the reopened menu to a parameter list must keep the "[" prefix and
				// give a Defined button.
				ParameterList(editor);
				CustomButtonInfo info = Ok(editor);
				Assert.Equal(CustomButtonAction.CommandWithParams, info.Action);
				Assert.Equal("[", info.CommandPrefix);
				Assert.True(info.Defined);
			}
		}

		[Fact]
		public void ButtonInfoRoundTripsThroughTheEditorsXml()
		{
			CustomButtonInfo info = Info(CustomButtonAction.Menu, "Tools", "[tools");
			CustomButtonMenuItem hue = MenuItem("Hue", "[hue", true, true);
			hue.MenuItems.Add(MenuItem("Red", "33", false, true));
			info.MenuItems.Add(hue);
			info.SetForeColor(Color.Red);
			info.SetBackColor(Color.Navy);

			XmlSerializer readerWriter = new XmlSerializer(typeof(CustomButtonInfo));
			StringWriter file = new StringWriter();
			readerWriter.Serialize(file, info);
			// Reading back through XmlReader exercises the same serializer path as a saved file.
			// The colours are compared with ToArgb because a Color read back can differ in name
			// while matching in value.
			CustomButtonInfo read = (CustomButtonInfo)readerWriter.Deserialize(XmlReader.Create(new StringReader(file.ToString())));

			Assert.Equal("[tools", read.Command);
			Assert.Equal(CustomButtonAction.Menu, read.Action);
			Assert.Equal("33", ((CustomButtonMenuItem)((CustomButtonMenuItem)read.MenuItems[0]).MenuItems[0]).Command);
			Assert.Equal(Color.Red.ToArgb(), read.GetForeColor().ToArgb());
			Assert.Equal(Color.Navy.ToArgb(), read.GetBackColor().ToArgb());
		}

		static string Texts(ArrayList items)
		{
			string texts = "";
			foreach (CustomButtonMenuItem item in items)
				texts += item.Text;
			return texts;
		}

		[Fact]
		public void MoveMenuItemSwapsNeighboursAtBothLevels()
		{
			CustomButtonInfo info = new CustomButtonInfo();
			// Start: top level "a m c", submenu "x y z".
			CustomButtonMenuItem menu = MenuItem("m", "", true, false);
			info.MenuItems.Add(MenuItem("a", "", false, false));
			info.MenuItems.Add(menu);
			info.MenuItems.Add(MenuItem("c", "", false, false));
			menu.MenuItems.Add(MenuItem("x", "", false, false));
			menu.MenuItems.Add(MenuItem("y", "", false, false));
			menu.MenuItems.Add(MenuItem("z", "", false, false));

			// The calls read as (up, first-level index, second-level index or -1 for the top
			// level). Moving index 1 up swaps m with a: "mac". Moving index 1 down then swaps a
			// with c: "mca".
			info.MoveMenuItem(true, 1, -1);
			Assert.Equal("mac", Texts(info.MenuItems));
			info.MoveMenuItem(false, 1, -1);
			Assert.Equal("mca", Texts(info.MenuItems));
			// With m at index 0, y at submenu index 1 moves down: "xzy". Then z, now at index 1,
			// moves up: "zxy".
			info.MoveMenuItem(false, 0, 1);
			Assert.Equal("xzy", Texts(menu.MenuItems));
			info.MoveMenuItem(true, 0, 1);
			Assert.Equal("zxy", Texts(menu.MenuItems));
		}

		[Fact]
		public void DesktopCopyOpensAndKeepsItsWidthAndPlaceInTheOwner()
		{
			CustomButtonInfo info = Info(CustomButtonAction.SingleCommand, "Where", "[where");
			// Parent status with a stored location asks for a desktop copy at (100, 120) once
			// DoDesktop runs.
			info.Status = ButtonStatus.Parent;
			info.DesktopLocation = new Point(100, 120);
			using (TheBox box = Box(info))
			{
				CustomButton owner = UI.Find<CustomButton>(box, "customButton1");
				UI.Find<CustomButtonsTab>(box, "CustomButtonsTab").DoDesktop();
				DesktopButtonForm desktop = owner.Desktop;
				Assert.True(desktop.Visible);
				Assert.Same(owner, desktop.TheButton.parent);
				Assert.Equal(ButtonStatus.Child, desktop.TheButton.Info.Status);
				Assert.Equal(ButtonStatus.Parent, owner.Info.Status);
				Assert.Equal("Where", desktop.TheButton.Text);
				Assert.Equal(new Point(100, 120), desktop.Location);

				CustomButton button = desktop.TheButton;
				// The mouse over the right edge (x equal to the width) suspends the button, and
				// moving back to x=5 lifts the suspension.
				UI.Mouse(button, "OnMouseMove", button.Width, 5);
				Assert.True(button.Suspended);
				UI.Mouse(button, "OnMouseMove", 5, 5);
				Assert.False(button.Suspended);
				UI.Mouse(button, "OnMouseMove", button.Width, 5);
				UI.Mouse(button, "OnMouseDown", button.Width, 5);
				// Dragging the right edge 100 pixels to the left is expected to leave a width of
				// 35. That width is written to the copy and to the owner's DekstopWidth, and the
				// button is no longer suspended.
				UI.Mouse(button, "OnMouseUp", button.Width - 100, 5);
				Assert.Equal(35, desktop.Width);
				Assert.Equal(35, owner.Info.DekstopWidth);
				Assert.False(button.Suspended);

				PictureBox handle = UI.Find<PictureBox>(desktop, "handle");
				// Dragging the handle from (2, 2) to (12, 7) moves the copy by (10, 5), from (100,
				// 120) to (110, 125). The new place is recorded in the owner's definition.
				UI.Mouse(handle, "OnMouseDown", 2, 2);
				UI.Mouse(handle, "OnMouseMove", 12, 7);
				UI.Mouse(handle, "OnMouseUp", 12, 7);
				Assert.Equal(new Point(110, 125), owner.Info.DesktopLocation);
			}
		}
	}
}
