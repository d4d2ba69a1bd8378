/*
 * Shows a window holding a map control on one map file, at a small or big size, and passes clicks
 * on it to the travel tab that opened it. Each Show method sets the control and form sizes, the
 * center and the zoom, and reads big every time it runs. Menu items either switch the map,
 * mirroring the choice on the travel tab, or switch the size by rerunning the Show method for the
 * current map. Closing the window stores big in the main window's options.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Box.Helpers
{
	public class WorldMap : System.Windows.Forms.Form
	{
		/// <summary>
		/// The size choice that every Show method reads; the Big and Small menu handlers change it
		/// before redrawing.
		/// </summary>
		public bool big;

		private AxUOMAPLib.AxUOMap Map;
		private Box.Tabs.TravelTab parent;

		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem MenuFelucca;
		private System.Windows.Forms.MenuItem MenuIlshenar;
		private System.Windows.Forms.MenuItem MenuMalas;
		private System.Windows.Forms.MenuItem MenuTrammel;
		private System.Windows.Forms.MenuItem Big;
		private System.Windows.Forms.MenuItem Small;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public WorldMap( short MapFile, bool trammel, bool BigMap, Box.Tabs.TravelTab ParentControl, string folder)
		{
			InitializeComponent();

			// Any exception from setting the folder is dropped, so the window still opens with the
			// control's own path.
			try
			{
				Map.SetMulPath( folder );
			}
			catch ( Exception ){}

			this.parent = ParentControl;
			MenuTrammel.Enabled = trammel;

			big = BigMap;
			if ( big )
			{
				Big.Enabled = false;
				Small.Enabled = true;
			}
			else
			{
				Big.Enabled = true;
				Small.Enabled = false;
			}

			// Only the values 0, 2 and 3 start a map; for any other number no Show method runs and
			// the control keeps its designer size.
			switch ( MapFile )
			{
				case 0:
					ShowFelucca();
					break;
				case 2:
					ShowIlshenar();
					break;
				case 3:
					ShowMalas();
					break;
			}

			Map.Visible = true;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WorldMap));
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.MenuFelucca = new System.Windows.Forms.MenuItem();
			this.MenuIlshenar = new System.Windows.Forms.MenuItem();
			this.MenuMalas = new System.Windows.Forms.MenuItem();
			this.MenuTrammel = new System.Windows.Forms.MenuItem();
			this.Big = new System.Windows.Forms.MenuItem();
			this.Small = new System.Windows.Forms.MenuItem();
			this.Map = new AxUOMAPLib.AxUOMap();
			((System.ComponentModel.ISupportInitialize)(this.Map)).BeginInit();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(
				new System.Windows.Forms.MenuItem[] {
														this.MenuFelucca,
														this.MenuIlshenar,
														this.MenuMalas,
														this.MenuTrammel,
													    this.Big,
														this.Small});
			// 
			// MenuFelucca
			// 
			this.MenuFelucca.Index = 0;
			this.MenuFelucca.Text = "Felucca";
			this.MenuFelucca.Click += new System.EventHandler(this.MenuFelucca_Click);
			// 
			// MenuIlshenar
			// 
			this.MenuIlshenar.Index = 1;
			this.MenuIlshenar.Text = "Ilshenar";
			this.MenuIlshenar.Click += new EventHandler(this.MenuIlshenar_Click_1);
			// 
			// MenuMalas
			// 
			this.MenuMalas.Index = 2;
			this.MenuMalas.Text = "Malas";
			this.MenuMalas.Click += new System.EventHandler(this.MenuMalas_Click_1);
			// 
			// MenuTrammel
			// 
			this.MenuTrammel.Index = 3;
			this.MenuTrammel.Text = "Trammel";
			this.MenuTrammel.Click += new EventHandler(this.MenuTrammel_Click_1);
			// 
			// Big
			// 
			this.Big.Index = 4;
			this.Big.Text = "Big";
			this.Big.Click += new EventHandler(this.Big_Click_1);
			// 
			// Small
			// 
			this.Small.Index = 5;
			this.Small.Text = "Small";
			this.Small.Click += new EventHandler(this.Small_Click_1);
			// 
			// Map
			// 
			this.Map.Enabled = true;
			this.Map.Location = new System.Drawing.Point(0, 0);
			this.Map.Name = "Map";
			this.Map.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("Map.OcxState")));
			this.Map.Size = new System.Drawing.Size(232, 232);
			this.Map.TabIndex = 0;
			this.Map.MouseDownEvent += new AxUOMAPLib._DUOMapEvents_MouseDownEventHandler(this.Map_MouseDownEvent);
			// 
			// WorldMap
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(824, 510);
			this.Controls.Add(this.Map);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Menu = this.mainMenu1;
			this.Name = "WorldMap";
			this.Text = "World Map";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.WorldMap_Closing);
			((System.ComponentModel.ISupportInitialize)(this.Map)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private void MenuClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		public void ShowFelucca()
		{
			//source height is 512, width is 768

			Map.Width = 768;
			Map.Height = 512;

			// Halving gives the small view: 768 by 512 becomes 384 by 256, and the form then
			// measures 390 by 300.
			if(!big)
			{
				Map.Width = Map.Width / 2;
				Map.Height = Map.Height / 2;
			}

			this.Width = Map.Width + 6;
			this.Height = Map.Height + 44 ; //external height - internal height + 2

			Map.MapFile = 0;
			Map.xCenter = 3072;
			Map.yCenter = 2048;

			if(!big)
				Map.ZoomLevel = -4;
			else Map.ZoomLevel = -3;

			
		}

		public void ShowIlshenar()
		{
			Map.Width = 576;
			Map.Height = 400;

			if(!big)
			{
				Map.Width = Map.Width / 2;
				Map.Height = Map.Height / 2;
			}

			this.Width = Map.Width + 6;
			this.Height = Map.Height + 44 ; //external height - internal height + 2

			Map.MapFile = 2;
			Map.xCenter = 1152;
			Map.yCenter = 800;

			if(!big)
				Map.ZoomLevel = -3;
			else Map.ZoomLevel = -2;
		}

		public void ShowMalas()
		{
			Map.Width = 640;
			Map.Height = 512;

			if(!big)
			{
				Map.Width = Map.Width / 2;
				Map.Height = Map.Height / 2;
			}

			this.Width = Map.Width + 6;
			this.Height = Map.Height + 44 ; //external height - internal height + 2

			Map.MapFile = 3;
			Map.xCenter = 1300;
			Map.yCenter = 1024;

			if(!big)
				Map.ZoomLevel = -3;
			else Map.ZoomLevel = -2;
		}

		private void Map_MouseDownEvent(object sender, AxUOMAPLib._DUOMapEvents_MouseDownEvent e)
		{
			// The click position is cast to short for the control's conversion methods, which
			// return map coordinates that go on to the travel tab.
			short MapX = this.Map.CtrlToMapX((short)e.x);
			short MapY = this.Map.CtrlToMapY((short)e.y);
			
			this.parent.WorldMapClick( MapX, MapY );
		}

		private void Big_Click(object sender, System.EventArgs e)
		{
			if ( Small.Checked )
			{
				Small.Checked = false;
				Big.Checked = true;
				this.ReDraw();
			}
		}

		private void Small_Click(object sender, System.EventArgs e)
		{
			if ( Big.Checked )
			{
				Big.Checked = false;
				Big.Checked = true;
				this.ReDraw();
			}
		}

		private void ReDraw()
		{
			// Reruns the Show method of the map now loaded, so a new value of big takes effect; a
			// map file of 0, also used for Trammel, redraws as Felucca.
			switch ( Map.MapFile )
			{
				case 0:
					this.ShowFelucca();
					break;
				case 2:
					this.ShowIlshenar();
					break;
				case 3:
					this.ShowMalas();
					break;
			}
		}

		/// <summary>
		/// Shows the map here, then marks the matching travel-tab button with ControlDark, resets
		/// the other three to Control and sets the tab's own map to the same file.
		/// </summary>
		private void MenuFelucca_Click(object sender, System.EventArgs e)
		{
			this.ShowFelucca();
			parent.MapFelucca.Checked = true;
			parent.MapFelucca.BackColor = System.Drawing.SystemColors.ControlDark;
			parent.MapIlshenar.BackColor = System.Drawing.SystemColors.Control;
			parent.MapMalas.BackColor = System.Drawing.SystemColors.Control;
			parent.MapTrammel.BackColor = System.Drawing.SystemColors.Control;
			
			parent.Map.MapFile = 0;
		}

		private void MenuIlshenar_Click_1(object sender, EventArgs e)
		{
			this.ShowIlshenar();
			parent.MapIlshenar.Checked = true;
			parent.MapIlshenar.BackColor = System.Drawing.SystemColors.ControlDark;
			parent.MapFelucca.BackColor = System.Drawing.SystemColors.Control;
			parent.MapMalas.BackColor = System.Drawing.SystemColors.Control;
			parent.MapTrammel.BackColor = System.Drawing.SystemColors.Control;
			parent.Map.MapFile = 2;
		}

		private void MenuMalas_Click_1(object sender, EventArgs e)
		{
			this.ShowMalas();
			parent.MapMalas.Checked = true;
			parent.MapMalas.BackColor = System.Drawing.SystemColors.ControlDark;
			parent.MapIlshenar.BackColor = System.Drawing.SystemColors.Control;
			parent.MapFelucca.BackColor = System.Drawing.SystemColors.Control;
			parent.MapTrammel.BackColor = System.Drawing.SystemColors.Control;
			parent.Map.MapFile = 3;
		}

		/// <summary>
		/// Trammel draws with the Felucca settings and file 0, both here and on the travel tab;
		/// only the highlighted button differs.
		/// </summary>
		private void MenuTrammel_Click_1(object sender, EventArgs e)
		{
			this.ShowFelucca();
			parent.MapTrammel.Checked = true;
			parent.MapTrammel.BackColor = System.Drawing.SystemColors.ControlDark;
			parent.MapIlshenar.BackColor = System.Drawing.SystemColors.Control;
			parent.MapMalas.BackColor = System.Drawing.SystemColors.Control;
			parent.MapFelucca.BackColor = System.Drawing.SystemColors.Control;
			parent.Map.MapFile = 0;
		}

		private void Small_Click_1(object sender, EventArgs e)
		{
			// Only the item for the other size stays enabled, and big is set before ReDraw because
			// the Show methods read it.
			this.Big.Enabled = true;
			this.Small.Enabled = false;
			big = false;
			this.ReDraw();
		}

		private void Big_Click_1(object sender, EventArgs e)
		{
			this.Small.Enabled = true;
			this.Big.Enabled = false;
			big = true;
			this.ReDraw();
		}

		private void WorldMap_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The travel tab's form is the main window; storing big under BigMap there keeps the
			// last size choice in its options.
			TheBox mainBox = ( TheBox )parent.FindForm();
			mainBox.SetOption( OptionNames.BigMap, big );
		}
	}
}
