using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Box.Helpers;

namespace Box.Tabs
{
	/// <summary>
	/// Shows one map of the world on the map control, and opens the world map.
	/// </summary>
	public class TravelTab : System.Windows.Forms.TabPage
	{
		public System.Windows.Forms.RadioButton MapFelucca;
		public System.Windows.Forms.RadioButton MapTrammel;
		public System.Windows.Forms.RadioButton MapIlshenar;
		public System.Windows.Forms.RadioButton MapMalas;
		public AxUOMAPLib.AxUOMap Map;
		private System.Windows.Forms.Button ButtonWorldMap;
		private BoxOptions Options;
		private string Folder;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Without game data (FolderUO "none") no map control is made, and the map and World Map
		/// buttons are disabled.
		/// </summary>
		public TravelTab(BoxOptions Options)
		{
			this.InitializeComponent();
			this.Options = Options;
			this.Folder = (string)Options.GetOption(OptionNames.FolderUO);
			if ( this.Folder == "none" )
			{
				foreach ( Control control in this.Controls )
					control.Enabled = false;
				return;
			}
			this.InitializeMap();

			// As in WorldMap, an exception from setting the data folder is ignored.
			try
			{
				this.Map.SetMulPath( this.Folder );
			}
			catch ( Exception ){}

			this.MapTrammel.Enabled = !(bool)Options.GetOption(OptionNames.NoTrammel);
			this.MapFelucca.Checked = true;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.MapFelucca = new System.Windows.Forms.RadioButton();
			this.MapTrammel = new System.Windows.Forms.RadioButton();
			this.MapIlshenar = new System.Windows.Forms.RadioButton();
			this.MapMalas = new System.Windows.Forms.RadioButton();
			this.ButtonWorldMap = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// MapFelucca
			// 
			this.MapFelucca.Appearance = System.Windows.Forms.Appearance.Button;
			this.MapFelucca.Location = new System.Drawing.Point(116, 4);
			this.MapFelucca.Name = "MapFelucca";
			this.MapFelucca.Size = new System.Drawing.Size(80, 23);
			this.MapFelucca.TabIndex = 0;
			this.MapFelucca.Text = "Felucca";
			this.MapFelucca.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.MapFelucca.CheckedChanged += new System.EventHandler(this.Map_CheckedChanged);
			// 
			// MapTrammel
			// 
			this.MapTrammel.Appearance = System.Windows.Forms.Appearance.Button;
			this.MapTrammel.Location = new System.Drawing.Point(116, 32);
			this.MapTrammel.Name = "MapTrammel";
			this.MapTrammel.Size = new System.Drawing.Size(80, 23);
			this.MapTrammel.TabIndex = 1;
			this.MapTrammel.Text = "Trammel";
			this.MapTrammel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.MapTrammel.CheckedChanged += new System.EventHandler(this.Map_CheckedChanged);
			// 
			// MapIlshenar
			// 
			this.MapIlshenar.Appearance = System.Windows.Forms.Appearance.Button;
			this.MapIlshenar.Location = new System.Drawing.Point(116, 60);
			this.MapIlshenar.Name = "MapIlshenar";
			this.MapIlshenar.Size = new System.Drawing.Size(80, 23);
			this.MapIlshenar.TabIndex = 2;
			this.MapIlshenar.Text = "Ilshenar";
			this.MapIlshenar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.MapIlshenar.CheckedChanged += new System.EventHandler(this.Map_CheckedChanged);
			// 
			// MapMalas
			// 
			this.MapMalas.Appearance = System.Windows.Forms.Appearance.Button;
			this.MapMalas.Location = new System.Drawing.Point(116, 88);
			this.MapMalas.Name = "MapMalas";
			this.MapMalas.Size = new System.Drawing.Size(80, 23);
			this.MapMalas.TabIndex = 3;
			this.MapMalas.Text = "Malas";
			this.MapMalas.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.MapMalas.CheckedChanged += new System.EventHandler(this.Map_CheckedChanged);
			// 
			// ButtonWorldMap
			// 
			this.ButtonWorldMap.Location = new System.Drawing.Point(116, 124);
			this.ButtonWorldMap.Name = "ButtonWorldMap";
			this.ButtonWorldMap.Size = new System.Drawing.Size(80, 23);
			this.ButtonWorldMap.TabIndex = 4;
			this.ButtonWorldMap.Text = "World Map";
			this.ButtonWorldMap.Click += new System.EventHandler(this.ButtonWorldMap_Click);
			// 
			// TravelTab
			// 
			this.Controls.Add(this.ButtonWorldMap);
			this.Controls.Add(this.MapMalas);
			this.Controls.Add(this.MapIlshenar);
			this.Controls.Add(this.MapTrammel);
			this.Controls.Add(this.MapFelucca);
			this.Name = "TravelTab";
			this.Size = new System.Drawing.Size(200, 152);
			this.Text = "Travel";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// The map control, made only when there is game data to show.
		/// </summary>
		private void InitializeMap()
		{
			this.Map = new AxUOMAPLib.AxUOMap();
			((System.ComponentModel.ISupportInitialize)(this.Map)).BeginInit();
			this.SuspendLayout();
			// 
			// Map
			// 
			this.Map.Enabled = true;
			this.Map.Location = new System.Drawing.Point(4, 4);
			this.Map.Name = "Map";
			this.Map.Size = new System.Drawing.Size(108, 144);
			this.Map.TabIndex = 5;
			this.Controls.Add(this.Map);
			((System.ComponentModel.ISupportInitialize)(this.Map)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Shows the chosen map (Felucca and Trammel file 0, Ilshenar 2, Malas 3), and colours the
		/// buttons as WorldMap's menu does.
		/// </summary>
		private void Map_CheckedChanged(object sender, System.EventArgs e)
		{
			RadioButton button = (RadioButton)sender;
			if ( !button.Checked )
			{
				button.BackColor = System.Drawing.SystemColors.Control;
				return;
			}
			button.BackColor = System.Drawing.SystemColors.ControlDark;
			if ( button == this.MapIlshenar )
				this.Map.MapFile = 2;
			else if ( button == this.MapMalas )
				this.Map.MapFile = 3;
			else
				this.Map.MapFile = 0;
		}

		private void ButtonWorldMap_Click(object sender, System.EventArgs e)
		{
			WorldMap map = new WorldMap( this.Map.MapFile, !(bool)this.Options.GetOption(OptionNames.NoTrammel), (bool)this.Options.GetOption(OptionNames.BigMap), this, this.Folder );
			map.Show();
		}

		/// <summary>
		/// Centres the map on the point clicked on the world map.
		/// </summary>
		public void WorldMapClick( short x, short y )
		{
			this.Map.SetCenter( x, y );
		}
	}
}
