/*
 * Lets the user reorder, hide and unhide tabs on a working copy of a TabStatus while a TabControl
 * previews the active ones. The constructor builds one of two layouts, copies each TabDetail into
 * Status and calls UpdateTabs to fill both lists and the preview. Each button handler reads the
 * current list selection, changes Active or Index on entries of Status.Tabs, then calls UpdateTabs
 * and sets a selection again where needed. The Up, Down and Hide handlers share one invariant:
 * position i in the Active list box names the same tab as Status.Tabs[i].
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Box.Misc;

namespace Box.Helpers
{
	/// <summary>
	/// Edits go to Status, a per-tab copy of the TabStatus passed in; Original keeps the caller's
	/// objects, and Ok and Cancel only set the DialogResult.
	/// </summary>
	public class TabConfig : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Shows the active tab names; a selected position here is used directly as an index into
		/// Status.Tabs.
		/// </summary>
		private System.Windows.Forms.ListBox Active;
		/// <summary>
		/// Shows the inactive tab names; only the selected text is used, never the position.
		/// </summary>
		private System.Windows.Forms.ListBox Hidden;
		private System.Windows.Forms.Button ButtonOK;
		private System.Windows.Forms.Button ButtonCancel;
		private System.Windows.Forms.Button ButtonMakeActive;
		private System.Windows.Forms.Button ButtonMakeHidden;
		private System.Windows.Forms.Button ButtonUp;
		private System.Windows.Forms.Button ButtonDown;
		/// <summary>
		/// Preview strip whose pages are rebuilt, empty, from the active tabs on every UpdateTabs
		/// call.
		/// </summary>
		private System.Windows.Forms.TabControl TestTab;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Same reference as the constructor argument; nothing in this class writes to it.
		/// </summary>
		public TabStatus Original;
		/// <summary>
		/// Working copy that every handler edits and UpdateTabs displays.
		/// </summary>
		public TabStatus Status;
		/// <summary>
		/// Public so its Checked state can be read from outside. Only the vertical layout creates
		/// it, so it stays null when the horizontal layout is used.
		/// </summary>
		public System.Windows.Forms.CheckBox CheckVertTabsLeft;
	
		/// <summary>
		/// Vertical picks the layout with the preview tab strip down the right side; otherwise the
		/// strip runs along the top.
		/// </summary>
		public TabConfig(TabStatus status, bool Vertical)
		{
			// A layout method must run first, because UpdateTabs below uses the Active, Hidden and
			// TestTab controls that it creates.
			if (Vertical)
				InitializeComponent();
			else
				InitializeComponentHorizontal();
	
			Original = status;
	
			// Fresh TabDetail objects, so moving or hiding tabs here never changes the ones held
			// in status.
			Status = new TabStatus();
			TabDetail NewDetail;
			foreach (TabDetail Current in status.Tabs)
			{
				// Name, Active and Index carry over unchanged, so the copy starts with the same
				// order and visibility as status.
				NewDetail = new TabDetail(Current.Name, Current.Active,Current.Index);
				Status.Tabs.Add(NewDetail);
			}
			// With the copy complete, this fills both lists and the preview before the dialog is
			// shown.
			UpdateTabs();
	
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Vertical layout: Active sits above Hidden in a left column with the arrow buttons beside
		/// them. A multiline TestTab aligned right forms a 48 by 588 strip at x 184, inside a 234
		/// by 596 client area.
		/// </summary>
		void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TabConfig));
			this.Active = new System.Windows.Forms.ListBox();
			this.Hidden = new System.Windows.Forms.ListBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.ButtonMakeActive = new System.Windows.Forms.Button();
			this.ButtonMakeHidden = new System.Windows.Forms.Button();
			this.ButtonUp = new System.Windows.Forms.Button();
			this.ButtonDown = new System.Windows.Forms.Button();
			this.ButtonOK = new System.Windows.Forms.Button();
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.TestTab = new System.Windows.Forms.TabControl();
			this.CheckVertTabsLeft = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// Active
			// 
			this.Active.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Active.ItemHeight = 14;
			this.Active.Location = new System.Drawing.Point(24, 20);
			this.Active.Name = "Active";
			this.Active.Size = new System.Drawing.Size(120, 142);
			this.Active.TabIndex = 1;
			// 
			// Hidden
			// 
			this.Hidden.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Hidden.ItemHeight = 14;
			this.Hidden.Location = new System.Drawing.Point(24, 216);
			this.Hidden.Name = "Hidden";
			this.Hidden.Size = new System.Drawing.Size(120, 142);
			this.Hidden.TabIndex = 2;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(24, 200);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 16);
			this.label1.TabIndex = 3;
			this.label1.Text = "Hidden Tabs";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(24, 4);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 16);
			this.label2.TabIndex = 4;
			this.label2.Text = "Active Tabs";
			// 
			// ButtonMakeActive
			// 
			this.ButtonMakeActive.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.ButtonMakeActive.Image = ((System.Drawing.Image)(resources.GetObject("ButtonMakeActive.Image")));
			this.ButtonMakeActive.Location = new System.Drawing.Point(88, 168);
			this.ButtonMakeActive.Name = "ButtonMakeActive";
			this.ButtonMakeActive.Size = new System.Drawing.Size(48, 23);
			this.ButtonMakeActive.TabIndex = 5;
			this.ButtonMakeActive.Click += new System.EventHandler(this.ButtonMakeActive_Click);
			// 
			// ButtonMakeHidden
			// 
			this.ButtonMakeHidden.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.ButtonMakeHidden.Image = ((System.Drawing.Image)(resources.GetObject("ButtonMakeHidden.Image")));
			this.ButtonMakeHidden.Location = new System.Drawing.Point(36, 168);
			this.ButtonMakeHidden.Name = "ButtonMakeHidden";
			this.ButtonMakeHidden.Size = new System.Drawing.Size(48, 23);
			this.ButtonMakeHidden.TabIndex = 6;
			this.ButtonMakeHidden.Click += new System.EventHandler(this.ButtonMakeHidden_Click);
			// 
			// ButtonUp
			// 
			this.ButtonUp.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.ButtonUp.Image = ((System.Drawing.Image)(resources.GetObject("ButtonUp.Image")));
			this.ButtonUp.Location = new System.Drawing.Point(148, 56);
			this.ButtonUp.Name = "ButtonUp";
			this.ButtonUp.Size = new System.Drawing.Size(28, 23);
			this.ButtonUp.TabIndex = 7;
			this.ButtonUp.Click += new System.EventHandler(this.ButtonUp_Click);
			// 
			// ButtonDown
			// 
			this.ButtonDown.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.ButtonDown.Image = ((System.Drawing.Image)(resources.GetObject("ButtonDown.Image")));
			this.ButtonDown.Location = new System.Drawing.Point(148, 84);
			this.ButtonDown.Name = "ButtonDown";
			this.ButtonDown.Size = new System.Drawing.Size(28, 23);
			this.ButtonDown.TabIndex = 8;
			this.ButtonDown.Click += new System.EventHandler(this.ButtonDown_Click);
			// 
			// ButtonOK
			// 
			this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ButtonOK.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.ButtonOK.Location = new System.Drawing.Point(92, 504);
			this.ButtonOK.Name = "ButtonOK";
			this.ButtonOK.TabIndex = 9;
			this.ButtonOK.Text = "Ok";
			// 
			// ButtonCancel
			// 
			this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.ButtonCancel.Location = new System.Drawing.Point(16, 504);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.TabIndex = 10;
			this.ButtonCancel.Text = "Cancel";
			// 
			// TestTab
			// 
			this.TestTab.Alignment = System.Windows.Forms.TabAlignment.Right;
			this.TestTab.AllowDrop = true;
			this.TestTab.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TestTab.ItemSize = new System.Drawing.Size(42, 22);
			this.TestTab.Location = new System.Drawing.Point(184, 4);
			this.TestTab.Multiline = true;
			this.TestTab.Name = "TestTab";
			this.TestTab.SelectedIndex = 0;
			this.TestTab.Size = new System.Drawing.Size(48, 588);
			this.TestTab.TabIndex = 0;
			// 
			// CheckVertTabsLeft
			// 
			this.CheckVertTabsLeft.Location = new System.Drawing.Point(24, 376);
			this.CheckVertTabsLeft.Name = "CheckVertTabsLeft";
			this.CheckVertTabsLeft.Size = new System.Drawing.Size(152, 44);
			this.CheckVertTabsLeft.TabIndex = 11;
			this.CheckVertTabsLeft.Text = "Display tabs on the left side";
			// 
			// TabConfig
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(234, 596);
			this.ControlBox = false;
			this.Controls.Add(this.CheckVertTabsLeft);
			this.Controls.Add(this.ButtonCancel);
			this.Controls.Add(this.ButtonOK);
			this.Controls.Add(this.ButtonDown);
			this.Controls.Add(this.ButtonUp);
			this.Controls.Add(this.ButtonMakeHidden);
			this.Controls.Add(this.ButtonMakeActive);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.Hidden);
			this.Controls.Add(this.Active);
			this.Controls.Add(this.TestTab);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "TabConfig";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Preview of Tabs Configuration";
			this.Click += new System.EventHandler(this.ButtonUp_Click);
			this.ResumeLayout(false);
	
		}
		/// <summary>
		/// Horizontal layout: the same controls except CheckVertTabsLeft, with the lists side by
		/// side under a TestTab strip across the top.
		/// </summary>
		void InitializeComponentHorizontal()
		{
			// Button images are looked up in the form's resources under each button's name plus
			// .Image, as in the vertical layout.
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TabConfig));
			this.Active = new System.Windows.Forms.ListBox();
			this.Hidden = new System.Windows.Forms.ListBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.ButtonMakeActive = new System.Windows.Forms.Button();
			this.ButtonMakeHidden = new System.Windows.Forms.Button();
			this.ButtonUp = new System.Windows.Forms.Button();
			this.ButtonDown = new System.Windows.Forms.Button();
			this.ButtonOK = new System.Windows.Forms.Button();
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.TestTab = new System.Windows.Forms.TabControl();
			// Layout stays suspended until ResumeLayout(false) at the end, after all properties
			// are set and all controls are added.
			this.SuspendLayout();
			// 
			// Active
			// 
			this.Active.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Active.ItemHeight = 14;
			this.Active.Location = new System.Drawing.Point(8, 44);
			this.Active.Name = "Active";
			this.Active.Size = new System.Drawing.Size(120, 142);
			this.Active.TabIndex = 1;
			// 
			// Hidden
			// 
			this.Hidden.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Hidden.ItemHeight = 14;
			// Active spans x 8 to 128 and Hidden starts at 200, leaving the gap from 132 to 196
			// for the 64-wide Make buttons.
			this.Hidden.Location = new System.Drawing.Point(200, 44);
			this.Hidden.Name = "Hidden";
			this.Hidden.Size = new System.Drawing.Size(120, 142);
			this.Hidden.TabIndex = 2;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(200, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 16);
			this.label1.TabIndex = 3;
			this.label1.Text = "Hidden Tabs";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 24);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 16);
			this.label2.TabIndex = 4;
			this.label2.Text = "Active Tabs";
			// 
			// ButtonMakeActive
			// 
			this.ButtonMakeActive.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.ButtonMakeActive.Image = ((System.Drawing.Image)(resources.GetObject("ButtonMakeActive.Image")));
			this.ButtonMakeActive.Location = new System.Drawing.Point(132, 132);
			this.ButtonMakeActive.Name = "ButtonMakeActive";
			this.ButtonMakeActive.Size = new System.Drawing.Size(64, 23);
			this.ButtonMakeActive.TabIndex = 5;
			this.ButtonMakeActive.Click += new System.EventHandler(this.ButtonMakeActive_Click);
			// 
			// ButtonMakeHidden
			// 
			this.ButtonMakeHidden.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.ButtonMakeHidden.Image = ((System.Drawing.Image)(resources.GetObject("ButtonMakeHidden.Image")));
			this.ButtonMakeHidden.Location = new System.Drawing.Point(132, 160);
			this.ButtonMakeHidden.Name = "ButtonMakeHidden";
			this.ButtonMakeHidden.Size = new System.Drawing.Size(64, 23);
			this.ButtonMakeHidden.TabIndex = 6;
			this.ButtonMakeHidden.Click += new System.EventHandler(this.ButtonMakeHidden_Click);
			// 
			// ButtonUp
			// 
			this.ButtonUp.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.ButtonUp.Image = ((System.Drawing.Image)(resources.GetObject("ButtonUp.Image")));
			// Up and Down sit in the same gap beside the top of the Active list, above the Make
			// buttons at y 132 and 160.
			this.ButtonUp.Location = new System.Drawing.Point(132, 44);
			this.ButtonUp.Name = "ButtonUp";
			this.ButtonUp.Size = new System.Drawing.Size(28, 23);
			this.ButtonUp.TabIndex = 7;
			this.ButtonUp.Click += new System.EventHandler(this.ButtonUp_Click);
			// 
			// ButtonDown
			// 
			this.ButtonDown.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.ButtonDown.Image = ((System.Drawing.Image)(resources.GetObject("ButtonDown.Image")));
			this.ButtonDown.Location = new System.Drawing.Point(132, 72);
			this.ButtonDown.Name = "ButtonDown";
			this.ButtonDown.Size = new System.Drawing.Size(28, 23);
			this.ButtonDown.TabIndex = 8;
			this.ButtonDown.Click += new System.EventHandler(this.ButtonDown_Click);
			// 
			// ButtonOK
			// 
			this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ButtonOK.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			// Ok and Cancel share the right edge of the 656-wide client area, stacked at y 144 and
			// 168.
			this.ButtonOK.Location = new System.Drawing.Point(576, 144);
			this.ButtonOK.Name = "ButtonOK";
			this.ButtonOK.TabIndex = 9;
			this.ButtonOK.Text = "Ok";
			// 
			// ButtonCancel
			// 
			this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.ButtonCancel.Location = new System.Drawing.Point(576, 168);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.TabIndex = 10;
			this.ButtonCancel.Text = "Cancel";
			// 
			// TestTab
			// 
			this.TestTab.AllowDrop = true;
			this.TestTab.Appearance = System.Windows.Forms.TabAppearance.Normal;
			this.TestTab.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TestTab.ItemSize = new System.Drawing.Size(42, 22);
			this.TestTab.Location = new System.Drawing.Point(0, 0);
			this.TestTab.Name = "TestTab";
			this.TestTab.SelectedIndex = 0;
			// The strip is only 24 high across the full width, so with 22-high headers just the
			// row of tabs shows.
			this.TestTab.Size = new System.Drawing.Size(656, 24);
			this.TestTab.TabIndex = 0;
			// 
			// TabConfig
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(656, 220);
			this.ControlBox = false;
			this.Controls.Add(this.ButtonCancel);
			this.Controls.Add(this.ButtonOK);
			this.Controls.Add(this.ButtonDown);
			this.Controls.Add(this.ButtonUp);
			this.Controls.Add(this.ButtonMakeHidden);
			this.Controls.Add(this.ButtonMakeActive);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.Hidden);
			this.Controls.Add(this.Active);
			this.Controls.Add(this.TestTab);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "TabConfig";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Preview of Tabs Configuration";
			this.Click += new System.EventHandler(this.ButtonUp_Click);
			this.ResumeLayout(false);
	
		}
	
		/// <summary>
		/// Rebuilds both list boxes and the preview TabControl from Status; every handler calls it
		/// after changing Index or Active.
		/// </summary>
		private void UpdateTabs()
		{
			// The handlers index Status.Tabs with a position in the Active list box, so after this
			// sort the active tabs must come first, in the same order as that list.
			Status.Tabs.Sort();
			// BeginUpdate and EndUpdate keep each list from redrawing for every item that is
			// cleared and added.
			Active.BeginUpdate();
			Active.Items.Clear();
			// Preview pages are recreated from scratch, one per active tab, in list order.
			TestTab.TabPages.Clear();
			foreach (TabDetail Current in Status.GetActive())
			{
				Active.Items.Add(Current.Name.ToString());
				TestTab.TabPages.Add(new TabPage(Current.Name.ToString()));
			}
			Active.EndUpdate();
			Hidden.BeginUpdate();
			Hidden.Items.Clear();
			foreach (TabDetail Current in Status.GetInactive())
			{
				Hidden.Items.Add(Current.Name.ToString());
			}
			Hidden.EndUpdate();
		}
	
		/// <summary>
		/// Moves the selected active tab one place up by swapping its Index with the Index of the
		/// tab above it.
		/// </summary>
		private void ButtonUp_Click(object sender, System.EventArgs e)
		{
			int Selected = Active.SelectedIndex;
			// -1 means nothing is selected and 0 is already at the top. Otherwise the two Index
			// values are swapped: selecting position 2 gives that tab Index 1 and the tab above it
			// Index 2.
			if (Selected < 1)
				return;
			((TabDetail)Status.Tabs[Selected]).Index = Selected-1;
			((TabDetail)Status.Tabs[Selected-1]).Index = Selected;
			Status.Tabs.Sort();
			UpdateTabs();
			// The rebuild cleared the selection, so it is set again to follow the moved tab.
			Active.SelectedIndex = Selected-1;
		}
	
		/// <summary>
		/// Mirror of ButtonUp_Click. With three active tabs and position 0 selected, that tab gets
		/// Index 1 and the tab below it gets 0, and the selection moves to position 1.
		/// </summary>
		private void ButtonDown_Click(object sender, System.EventArgs e)
		{
			int Selected = Active.SelectedIndex;
			// Nothing to do with no selection or with the last active tab selected.
			if ((Selected < 0) | (Selected == Active.Items.Count -1))
				return;
			((TabDetail)Status.Tabs[Selected]).Index = Selected+1;
			((TabDetail)Status.Tabs[Selected+1]).Index = Selected;
			// UpdateTabs sorts Status.Tabs itself, so the new order takes effect without a
			// separate Sort here.
			UpdateTabs();
			Active.SelectedIndex = Selected+1;
		}
	
		/// <summary>
		/// Hides the selected active tab. It becomes inactive with Index -1, and the active tabs
		/// after it close the gap.
		/// </summary>
		private void ButtonMakeHidden_Click(object sender, System.EventArgs e)
		{
			int Selected = Active.SelectedIndex;
			if (Selected == -1)
				return;
			// The options tab must always stay active.
			if (((TabDetail)Status.Tabs[Selected]).Name == TabNames.Options)
			{
				// The message box is owned by this dialog, and Status is left unchanged.
				MessageBox.Show(this, "You can't hide the options tab");
				return;
			}
			((TabDetail)Status.Tabs[Selected]).Active = false;
			((TabDetail)Status.Tabs[Selected]).Index = -1;
			// Active.Items.Count is still the count from before the rebuild. Active tabs after the
			// hidden one move up by one so their indices stay contiguous: hiding position 1 of
			// four gives the tabs at 2 and 3 Index 1 and 2.
			for (int i = Selected;i<Active.Items.Count-1;i++)
				((TabDetail)Status.Tabs[i+1]).Index--;
			Status.Tabs.Sort();
			UpdateTabs();
			// The list is one entry shorter now; when the last tab was hidden, the selection moves
			// to the new last entry.
			if (Selected < Active.Items.Count)
				Active.SelectedIndex = Selected;
			else
				Active.SelectedIndex = Selected-1;
		}
	
	
	
		/// <summary>
		/// A tab made active is appended after the current active tabs.
		/// </summary>
		private void ButtonMakeActive_Click(object sender, System.EventArgs e)
		{
			// Selected only checks that something is chosen; the tab itself is found through
			// SelectedItem.
			int Selected = Hidden.SelectedIndex;
			if (Selected == -1)
				return;
			foreach (TabDetail Current in Status.GetInactive())
			{
				// Hidden entries are matched by name because the Hidden list position is never
				// used to index Status.Tabs.
				if ((string)Hidden.SelectedItem == Current.Name.ToString())
				{
					// Each inactive tab whose name matches the selected text is changed here.
					Current.Active = true;
					// Count from before the rebuild, so with three active tabs (Index 0 to 2) the
					// activated tab gets Index 3.
					Current.Index = Active.Items.Count;
				}
			}
			Status.Tabs.Sort();
			// Neither list has its selection set again after this rebuild, unlike in the other
			// handlers.
			UpdateTabs();		
		}
	}
}
