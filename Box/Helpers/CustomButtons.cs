using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace Box.Helpers
{
	/// <summary>
	/// Values run 0 to 2 in declaration order.
	/// </summary>
	public enum CustomButtonAction
	{
		SingleCommand,
		CommandWithParams,
		Menu,
	}
	public enum ButtonStatus
	{
		Normal, Parent, Child
	}

	/// <summary>
	/// An entry of a button's menu; MenuItems holds the entries of its submenu.
	/// </summary>
	[XmlInclude(typeof(CustomButtonMenuItem))]
	public class CustomButtonMenuItem
	{
		public string Text = "";
		public string Command = "";
		public bool IsMenu;
		public bool SendToUO;
		public ArrayList MenuItems = new ArrayList();
	}

	/// <summary>
	/// The definition of a custom button. It is written as XML, so the colours are kept as ARGB
	/// values.
	/// </summary>
	[XmlInclude(typeof(CustomButtonMenuItem))]
	public class CustomButtonInfo
	{
		public string Caption = "";
		public string Command = "";
		public string CommandPrefix = "";
		public CustomButtonAction Action;
		public bool Defined;
		public ArrayList MenuItems = new ArrayList();
		public ButtonStatus Status;
		public int DekstopWidth;
		public Point DesktopLocation;
		public int ForeArgb = SystemColors.ControlText.ToArgb();
		public int BackArgb = SystemColors.Control.ToArgb();

		public void SetForeColor(Color color)
		{
			this.ForeArgb = color.ToArgb();
		}

		public Color GetForeColor()
		{
			return Color.FromArgb(this.ForeArgb);
		}

		public void SetBackColor(Color color)
		{
			this.BackArgb = color.ToArgb();
		}

		public Color GetBackColor()
		{
			return Color.FromArgb(this.BackArgb);
		}

		/// <summary>
		/// Swaps a first-level item (index2 -1), or sub-item index2 of item index, with the one
		/// above it (up) or below it.
		/// </summary>
		public void MoveMenuItem(bool up, int index, int index2)
		{
			ArrayList list = this.MenuItems;
			if ( index2 != -1 )
			{
				list = ((CustomButtonMenuItem)list[index]).MenuItems;
				index = index2;
			}
			int other = up ? index - 1 : index + 1;
			object item = list[index];
			list[index] = list[other];
			list[other] = item;
		}

		/// <summary>
		/// A copy made through XML, for the editor and the desktop copy to work on.
		/// </summary>
		public CustomButtonInfo Copy()
		{
			XmlSerializer serializer = new XmlSerializer(typeof(CustomButtonInfo));
			StringWriter writer = new StringWriter();
			serializer.Serialize(writer, this);
			return (CustomButtonInfo)serializer.Deserialize(new StringReader(writer.ToString()));
		}
	}

	/// <summary>
	/// A button that sends the commands of its Info to the game client through the main window.
	/// </summary>
	public class CustomButton : System.Windows.Forms.Button
	{
		public CustomButtonInfo Info = new CustomButtonInfo();
		/// <summary>
		/// The tab button that a desktop copy belongs to.
		/// </summary>
		public CustomButton parent;
		/// <summary>
		/// The editor's preview: the menu shows, and nothing is sent.
		/// </summary>
		public bool TestMode;
		/// <summary>
		/// Set while a press is meant for resizing the desktop copy, not for a click.
		/// </summary>
		public bool Suspended;
		/// <summary>
		/// The drop-down menu, and the command that each of its entries sends.
		/// </summary>
		internal ContextMenu DropDown = new ContextMenu();
		private Hashtable Commands = new Hashtable();
		internal DesktopButtonForm Desktop;

		public void Init()
		{
			this.Text = this.Info.Defined ? this.Info.Caption : "";
			this.ForeColor = this.Info.GetForeColor();
			this.BackColor = this.Info.GetBackColor();
			this.MakeMenu();
		}

		public void MakeMenu()
		{
			this.DropDown = new ContextMenu();
			this.Commands = new Hashtable();
			if ( this.Info.Action == CustomButtonAction.SingleCommand )
				return;
			foreach ( CustomButtonMenuItem item in this.Info.MenuItems )
			{
				if ( this.Info.Action == CustomButtonAction.CommandWithParams )
				{
					this.AddEntry(this.DropDown.MenuItems, item.Text, this.Info.Command + " " + item.Command);
					continue;
				}
				MenuItem entry = this.AddEntry(this.DropDown.MenuItems, item.Text, item.Command);
				if ( !item.IsMenu )
					continue;
				// A sub-entry sends its parent's command first when the parent sends to UO.
				foreach ( CustomButtonMenuItem subItem in item.MenuItems )
					this.AddEntry(entry.MenuItems, subItem.Text, (item.SendToUO ? item.Command + " " : "") + subItem.Command);
			}
		}

		private MenuItem AddEntry(Menu.MenuItemCollection menu, string text, string command)
		{
			MenuItem entry = menu.Add(text, new EventHandler(this.Entry_Click));
			this.Commands[entry] = command;
			return entry;
		}

		private void Entry_Click(object sender, EventArgs e)
		{
			this.Send((string)this.Commands[sender]);
		}

		/// <summary>
		/// A desktop copy sends through the main window of the tab button it belongs to.
		/// </summary>
		private void Send(string command)
		{
			if ( this.TestMode )
				return;
			CustomButton owner = this.parent != null ? this.parent : this;
			((TheBox)owner.FindForm()).SendToUO(command);
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			if ( this.Suspended || !this.Info.Defined )
				return;
			if ( this.Info.Action == CustomButtonAction.SingleCommand )
				this.Send(this.Info.Command);
			else
				this.DropDown.Show(this, new Point(0, this.Height));
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if ( e.Button != MouseButtons.Right || this.TestMode || this.Info.Status == ButtonStatus.Child )
				return;
			ContextMenu menu = new ContextMenu();
			menu.MenuItems.Add("Modify...", new EventHandler(this.Modify_Click));
			if ( this.Info.Defined && this.Info.Status == ButtonStatus.Parent )
				menu.MenuItems.Add("Remove from desktop", new EventHandler(this.Remove_Click));
			else if ( this.Info.Defined )
				menu.MenuItems.Add("Place on desktop", new EventHandler(this.Place_Click));
			menu.Show(this, new Point(e.X, e.Y));
		}

		/// <summary>
		/// The editor works on a copy, so Cancel leaves the button as it was.
		/// </summary>
		private void Modify_Click(object sender, EventArgs e)
		{
			string prefix = (string)((TheBox)this.FindForm()).Options.GetOption(OptionNames.CommandPrefix);
			ButtonEditor editor = this.Info.Defined ? new ButtonEditor(prefix, this.Info.Copy()) : new ButtonEditor(prefix);
			if ( editor.ShowDialog(this) != DialogResult.OK )
				return;
			CustomButtonInfo info = editor.Preview.Info;
			info.Status = this.Info.Status;
			info.DekstopWidth = this.Info.DekstopWidth;
			info.DesktopLocation = this.Info.DesktopLocation;
			this.Info = info;
			this.Init();
			this.CloseDesktop();
			this.DoDesktop();
		}

		private void Place_Click(object sender, EventArgs e)
		{
			this.Info.Status = ButtonStatus.Parent;
			this.DoDesktop();
		}

		private void Remove_Click(object sender, EventArgs e)
		{
			this.Info.Status = ButtonStatus.Normal;
			this.CloseDesktop();
		}

		private void CloseDesktop()
		{
			if ( this.Desktop != null )
				this.Desktop.Close();
			this.Desktop = null;
		}

		/// <summary>
		/// Opens the desktop copy of a button placed on the desktop, at its saved width and place.
		/// </summary>
		public void DoDesktop()
		{
			if ( this.Info.Status != ButtonStatus.Parent )
				return;
			this.Desktop = new DesktopButtonForm();
			this.Desktop.TheButton.Info = this.Info.Copy();
			this.Desktop.TheButton.Info.Status = ButtonStatus.Child;
			this.Desktop.TheButton.parent = this;
			this.Desktop.TheButton.Init();
			if ( this.Info.DekstopWidth > 0 )
				this.Desktop.Width = this.Info.DekstopWidth;
			this.Desktop.Location = this.Info.DesktopLocation;
			this.Desktop.Show();
		}

		protected override void Dispose(bool disposing)
		{
			if ( disposing )
				this.CloseDesktop();
			base.Dispose(disposing);
		}
	}
}
