/*
 * A panel with a level box and a map list that builds the command "level map". It saves its state
 * as "level|map" for SetData to restore.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Box.Tabs.Panels
{
	public class TreasurePanel : BoxPanel
	{
		private ComboBox Maps;
		private TextBox Level;
		private Label label1;
		
		public override Misc.BoxData.PanelType PanelType
		{
			get { return Misc.BoxData.PanelType.level_map; }
		}

		private System.ComponentModel.IContainer components = null;

		public TreasurePanel( string[] maps )
		{
			InitializeComponent();

			foreach ( string map in maps )
				Maps.Items.Add( map );

			// The maps array needs at least one name, since selecting index 0 of an empty list
			// throws.
			Maps.SelectedIndex = 0;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.Level = new TextBox();
			this.label1 = new Label();
			this.Maps = new ComboBox();
			this.SuspendLayout();
			// 
			// Level
			// 
			this.Level.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
			this.Level.BorderStyle = BorderStyle.FixedSingle;
			this.Level.Location = new Point(76, 0);
			this.Level.Name = "Level";
			this.Level.Size = new Size(72, 20);
			this.Level.TabIndex = 2;
			this.Level.Text = "";
			// 
			// label1
			// 
			this.label1.Location = new Point(36, 0);
			this.label1.Name = "label1";
			this.label1.Size = new Size(32, 19);
			this.label1.TabIndex = 3;
			this.label1.Text = "Level";
			this.label1.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// Maps
			// 
			this.Maps.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
			this.Maps.DropDownStyle = ComboBoxStyle.DropDownList;
			this.Maps.Location = new Point(0, 24);
			this.Maps.Name = "Maps";
			this.Maps.Size = new Size(152, 21);
			this.Maps.TabIndex = 4;
			// 
			// TreasurePanel
			// 
			this.Controls.Add(this.Maps);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.Level);
			this.Name = "TreasurePanel";
			this.Size = new Size(152, 48);
			this.Controls.SetChildIndex(this.Level, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.Maps, 0);
			this.ResumeLayout(false);
		}
			
		protected override string DefineCommand( bool UseWarnings )
		{
			string level = Level.Text;
			if ( level.Length == 0 )
			{
				if ( UseWarnings )
					MessageBox.Show( "Please enter a level for the map" );
				// An empty level stops the command with CommandNotDefinedException; the message
				// box shows only when warnings are asked for.
				throw new CommandNotDefinedException();
			}
			return level + " " + Maps.Text;
		}

		protected override string GetData()
		{
			string data = Level.Text;
			data += "|" + Maps.Text;
			return data;
		}

		protected override void SetData( string data )
		{
			// data must hold a '|'; a map name that is not in the list leaves the current
			// selection unchanged.
			string[] sections = data.Split( '|' );
			Level.Text = sections[ 0 ];
			foreach ( string i in Maps.Items )
				if ( i == sections[ 1 ] )
				{
					Maps.SelectedItem = i;
					break;
				}
		}
	}
}
