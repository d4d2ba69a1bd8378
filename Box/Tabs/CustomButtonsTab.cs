/*
 * A tab page of thirty customizable buttons, laid out at construction either as a tall two-column
 * grid or as a wide grid of six columns and five rows. The constructor builds the controls,
 * gathers them into the ordered Buttons list, and then calls SetOptions. SetOptions reads the
 * button info list from the options and pairs entry i with Buttons[i], calling Init on each
 * button. DoDesktop passes that call on to each button whose info is marked defined. GetInfos
 * gathers the buttons' infos back in the same index order, so the list can be stored in the
 * options again.
 */
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Box;
using Box.Helpers;

namespace Box.Tabs
{
	public class CustomButtonsTab : System.Windows.Forms.TabPage
	{
		/// <summary>
		/// The thirty buttons in numeric order: index 0 is customButton1 and index 29 is
		/// customButton30. SetInfos, DoDesktop and GetInfos all depend on this order to pair
		/// buttons with their infos.
		/// </summary>
		private ArrayList Buttons;
		/// <summary>
		/// Holds the info list as last read from the options; entry i belongs to Buttons[i].
		/// SetInfos casts each entry to CustomButtonInfo, so any other type in the list throws when
		/// it is cast.
		/// </summary>
		public ArrayList ButtonInfos;

		/// <summary>
		/// All thirty button fields are assigned by whichever layout method the constructor runs,
		/// and they stay null until then.
		/// </summary>
		private CustomButton customButton1;
		private CustomButton customButton2;
		private CustomButton customButton3;
		private CustomButton customButton4;
		private CustomButton customButton5;
		private CustomButton customButton6;
		private CustomButton customButton7;
		private CustomButton customButton8;
		private CustomButton customButton9;
		private CustomButton customButton10;
		private CustomButton customButton11;
		private CustomButton customButton12;
		private CustomButton customButton13;
		private CustomButton customButton14;
		private CustomButton customButton15;
		private CustomButton customButton16;
		private CustomButton customButton17;
		private CustomButton customButton18;
		private CustomButton customButton19;
		private CustomButton customButton20;
		private CustomButton customButton21;
		private CustomButton customButton22;
		private CustomButton customButton23;
		private CustomButton customButton24;
		private CustomButton customButton25;
		private CustomButton customButton26;
		private CustomButton customButton27;
		private CustomButton customButton28;
		private CustomButton customButton29;
		private CustomButton customButton30;
		/// <summary>
		/// Hint label placed below the grid in the vertical layout and to the right of it in the
		/// horizontal one.
		/// </summary>
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Vertical picks the layout method. The steps must run in this order: the layout call
		/// creates the buttons, the list is filled from those fields, and only then can SetOptions
		/// index into it. Options must not be null, since SetOptions calls GetOption on it.
		/// </summary>
		public CustomButtonsTab(bool Vertical, BoxOptions Options)
		{
			//
			// Required for Windows Form Designer support
			//
			if ( Vertical )
			{
				// Two columns at x = 8 and x = 104, with a new row every 32 pixels from y = 8. The
				// label sits at y = 488 on a 200 × 532 page.
				this.InitializeComponent();
			}
			else
			{
				// Six columns of five buttons, filled column by column, with the label to the
				// right of the last column on a 648-pixel-wide page.
				this.InitializeComponentHorizontal();
			}
			// Neither layout method sets Text, so the tab caption is assigned here.
			this.Text = "Custom";

			// SetOptions at the end of the constructor replaces this empty list with the one read
			// from the options.
			this.ButtonInfos = new ArrayList();

			// The order of these Add calls fixes which info entry each button receives, so it must
			// follow the button numbering.
			this.Buttons = new ArrayList();
			this.Buttons.Add(this.customButton1);
			this.Buttons.Add(this.customButton2);
			this.Buttons.Add(this.customButton3);
			this.Buttons.Add(this.customButton4);
			this.Buttons.Add(this.customButton5);
			this.Buttons.Add(this.customButton6);
			this.Buttons.Add(this.customButton7);
			this.Buttons.Add(this.customButton8);
			this.Buttons.Add(this.customButton9);
			this.Buttons.Add(this.customButton10);
			this.Buttons.Add(this.customButton11);
			this.Buttons.Add(this.customButton12);
			this.Buttons.Add(this.customButton13);
			this.Buttons.Add(this.customButton14);
			this.Buttons.Add(this.customButton15);
			this.Buttons.Add(this.customButton16);
			this.Buttons.Add(this.customButton17);
			this.Buttons.Add(this.customButton18);
			this.Buttons.Add(this.customButton19);
			this.Buttons.Add(this.customButton20);
			this.Buttons.Add(this.customButton21);
			this.Buttons.Add(this.customButton22);
			this.Buttons.Add(this.customButton23);
			this.Buttons.Add(this.customButton24);
			this.Buttons.Add(this.customButton25);
			this.Buttons.Add(this.customButton26);
			this.Buttons.Add(this.customButton27);
			this.Buttons.Add(this.customButton28);
			this.Buttons.Add(this.customButton29);
			this.Buttons.Add(this.customButton30);

			// This runs last, because SetInfos indexes Buttons[0] to Buttons[29] and assumes all
			// thirty are already in the list.
			this.SetOptions(Options);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose, not when called from a
			// finalizer.
			if( disposing )
			{
				// Neither layout method assigns components, so this check keeps Dispose from
				// calling a method on a null reference.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base TabPage disposes the child controls, including all thirty buttons and the
			// label.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.customButton1 = new CustomButton();
			this.customButton2 = new CustomButton();
			this.customButton3 = new CustomButton();
			this.customButton4 = new CustomButton();
			this.customButton5 = new CustomButton();
			this.customButton6 = new CustomButton();
			this.customButton7 = new CustomButton();
			this.customButton8 = new CustomButton();
			this.customButton9 = new CustomButton();
			this.customButton10 = new CustomButton();
			this.customButton11 = new CustomButton();
			this.customButton12 = new CustomButton();
			this.customButton13 = new CustomButton();
			this.customButton14 = new CustomButton();
			this.customButton15 = new CustomButton();
			this.customButton16 = new CustomButton();
			this.customButton17 = new CustomButton();
			this.customButton18 = new CustomButton();
			this.customButton19 = new CustomButton();
			this.customButton20 = new CustomButton();
			this.customButton21 = new CustomButton();
			this.customButton22 = new CustomButton();
			this.customButton23 = new CustomButton();
			this.customButton24 = new CustomButton();
			this.customButton25 = new CustomButton();
			this.customButton26 = new CustomButton();
			this.customButton27 = new CustomButton();
			this.customButton28 = new CustomButton();
			this.customButton29 = new CustomButton();
			this.customButton30 = new CustomButton();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// customButton1
			// 
			this.customButton1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton1.Location = new System.Drawing.Point(8, 8);
			this.customButton1.Name = "customButton1";
			this.customButton1.Size = new System.Drawing.Size(88, 23);
			this.customButton1.TabIndex = 0;
			// 
			// customButton2
			// 
			this.customButton2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton2.Location = new System.Drawing.Point(104, 8);
			this.customButton2.Name = "customButton2";
			this.customButton2.Size = new System.Drawing.Size(88, 23);
			this.customButton2.TabIndex = 1;
			// 
			// customButton3
			// 
			this.customButton3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton3.Location = new System.Drawing.Point(8, 40);
			this.customButton3.Name = "customButton3";
			this.customButton3.Size = new System.Drawing.Size(88, 23);
			this.customButton3.TabIndex = 2;
			// 
			// customButton4
			// 
			this.customButton4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton4.Location = new System.Drawing.Point(104, 40);
			this.customButton4.Name = "customButton4";
			this.customButton4.Size = new System.Drawing.Size(88, 23);
			this.customButton4.TabIndex = 3;
			// 
			// customButton5
			// 
			this.customButton5.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton5.Location = new System.Drawing.Point(8, 72);
			this.customButton5.Name = "customButton5";
			this.customButton5.Size = new System.Drawing.Size(88, 23);
			this.customButton5.TabIndex = 4;
			// 
			// customButton6
			// 
			this.customButton6.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton6.Location = new System.Drawing.Point(104, 72);
			this.customButton6.Name = "customButton6";
			this.customButton6.Size = new System.Drawing.Size(88, 23);
			this.customButton6.TabIndex = 5;
			// 
			// customButton7
			// 
			this.customButton7.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton7.Location = new System.Drawing.Point(8, 104);
			this.customButton7.Name = "customButton7";
			this.customButton7.Size = new System.Drawing.Size(88, 23);
			this.customButton7.TabIndex = 6;
			// 
			// customButton8
			// 
			this.customButton8.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton8.Location = new System.Drawing.Point(104, 104);
			this.customButton8.Name = "customButton8";
			this.customButton8.Size = new System.Drawing.Size(88, 23);
			this.customButton8.TabIndex = 7;
			// 
			// customButton9
			// 
			this.customButton9.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton9.Location = new System.Drawing.Point(8, 136);
			this.customButton9.Name = "customButton9";
			this.customButton9.Size = new System.Drawing.Size(88, 23);
			this.customButton9.TabIndex = 8;
			// 
			// customButton10
			// 
			this.customButton10.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton10.Location = new System.Drawing.Point(104, 136);
			this.customButton10.Name = "customButton10";
			this.customButton10.Size = new System.Drawing.Size(88, 23);
			this.customButton10.TabIndex = 9;
			// 
			// customButton11
			// 
			this.customButton11.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton11.Location = new System.Drawing.Point(8, 168);
			this.customButton11.Name = "customButton11";
			this.customButton11.Size = new System.Drawing.Size(88, 23);
			this.customButton11.TabIndex = 10;
			// 
			// customButton12
			// 
			this.customButton12.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton12.Location = new System.Drawing.Point(104, 168);
			this.customButton12.Name = "customButton12";
			this.customButton12.Size = new System.Drawing.Size(88, 23);
			this.customButton12.TabIndex = 11;
			// 
			// customButton13
			// 
			this.customButton13.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton13.Location = new System.Drawing.Point(8, 200);
			this.customButton13.Name = "customButton13";
			this.customButton13.Size = new System.Drawing.Size(88, 23);
			this.customButton13.TabIndex = 12;
			// 
			// customButton14
			// 
			this.customButton14.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton14.Location = new System.Drawing.Point(104, 200);
			this.customButton14.Name = "customButton14";
			this.customButton14.Size = new System.Drawing.Size(88, 23);
			this.customButton14.TabIndex = 13;
			// 
			// customButton15
			// 
			this.customButton15.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton15.Location = new System.Drawing.Point(8, 232);
			this.customButton15.Name = "customButton15";
			this.customButton15.Size = new System.Drawing.Size(88, 23);
			this.customButton15.TabIndex = 14;
			// 
			// customButton16
			// 
			this.customButton16.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton16.Location = new System.Drawing.Point(104, 232);
			this.customButton16.Name = "customButton16";
			this.customButton16.Size = new System.Drawing.Size(88, 23);
			this.customButton16.TabIndex = 15;
			// 
			// customButton17
			// 
			this.customButton17.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton17.Location = new System.Drawing.Point(8, 264);
			this.customButton17.Name = "customButton17";
			this.customButton17.Size = new System.Drawing.Size(88, 23);
			this.customButton17.TabIndex = 16;
			// 
			// customButton18
			// 
			this.customButton18.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton18.Location = new System.Drawing.Point(104, 264);
			this.customButton18.Name = "customButton18";
			this.customButton18.Size = new System.Drawing.Size(88, 23);
			this.customButton18.TabIndex = 17;
			// 
			// customButton19
			// 
			this.customButton19.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton19.Location = new System.Drawing.Point(8, 296);
			this.customButton19.Name = "customButton19";
			this.customButton19.Size = new System.Drawing.Size(88, 23);
			this.customButton19.TabIndex = 18;
			// 
			// customButton20
			// 
			this.customButton20.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton20.Location = new System.Drawing.Point(104, 296);
			this.customButton20.Name = "customButton20";
			this.customButton20.Size = new System.Drawing.Size(88, 23);
			this.customButton20.TabIndex = 19;
			// 
			// customButton21
			// 
			this.customButton21.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton21.Location = new System.Drawing.Point(8, 328);
			this.customButton21.Name = "customButton21";
			this.customButton21.Size = new System.Drawing.Size(88, 23);
			this.customButton21.TabIndex = 20;
			// 
			// customButton22
			// 
			this.customButton22.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton22.Location = new System.Drawing.Point(104, 328);
			this.customButton22.Name = "customButton22";
			this.customButton22.Size = new System.Drawing.Size(88, 23);
			this.customButton22.TabIndex = 21;
			// 
			// customButton23
			// 
			this.customButton23.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton23.Location = new System.Drawing.Point(8, 360);
			this.customButton23.Name = "customButton23";
			this.customButton23.Size = new System.Drawing.Size(88, 23);
			this.customButton23.TabIndex = 22;
			// 
			// customButton24
			// 
			this.customButton24.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton24.Location = new System.Drawing.Point(104, 360);
			this.customButton24.Name = "customButton24";
			this.customButton24.Size = new System.Drawing.Size(88, 23);
			this.customButton24.TabIndex = 23;
			// 
			// customButton25
			// 
			this.customButton25.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton25.Location = new System.Drawing.Point(8, 392);
			this.customButton25.Name = "customButton25";
			this.customButton25.Size = new System.Drawing.Size(88, 23);
			this.customButton25.TabIndex = 24;
			// 
			// customButton26
			// 
			this.customButton26.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton26.Location = new System.Drawing.Point(104, 392);
			this.customButton26.Name = "customButton26";
			this.customButton26.Size = new System.Drawing.Size(88, 23);
			this.customButton26.TabIndex = 25;
			// 
			// customButton27
			// 
			this.customButton27.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton27.Location = new System.Drawing.Point(8, 424);
			this.customButton27.Name = "customButton27";
			this.customButton27.Size = new System.Drawing.Size(88, 23);
			this.customButton27.TabIndex = 26;
			// 
			// customButton28
			// 
			this.customButton28.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton28.Location = new System.Drawing.Point(104, 424);
			this.customButton28.Name = "customButton28";
			this.customButton28.Size = new System.Drawing.Size(88, 23);
			this.customButton28.TabIndex = 27;
			// 
			// customButton29
			// 
			this.customButton29.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton29.Location = new System.Drawing.Point(8, 456);
			this.customButton29.Name = "customButton29";
			this.customButton29.Size = new System.Drawing.Size(88, 23);
			this.customButton29.TabIndex = 28;
			// 
			// customButton30
			// 
			this.customButton30.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton30.Location = new System.Drawing.Point(104, 456);
			this.customButton30.Name = "customButton30";
			this.customButton30.Size = new System.Drawing.Size(88, 23);
			this.customButton30.TabIndex = 29;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 488);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(184, 32);
			this.label1.TabIndex = 30;
			this.label1.Text = "Right click a button to customize it, or to modify it.";
			// 
			// CustomButtonsTab
			// 
			this.Controls.Add(this.label1);
			this.Controls.Add(this.customButton30);
			this.Controls.Add(this.customButton29);
			this.Controls.Add(this.customButton28);
			this.Controls.Add(this.customButton27);
			this.Controls.Add(this.customButton26);
			this.Controls.Add(this.customButton25);
			this.Controls.Add(this.customButton24);
			this.Controls.Add(this.customButton23);
			this.Controls.Add(this.customButton22);
			this.Controls.Add(this.customButton21);
			this.Controls.Add(this.customButton20);
			this.Controls.Add(this.customButton19);
			this.Controls.Add(this.customButton18);
			this.Controls.Add(this.customButton17);
			this.Controls.Add(this.customButton16);
			this.Controls.Add(this.customButton15);
			this.Controls.Add(this.customButton14);
			this.Controls.Add(this.customButton13);
			this.Controls.Add(this.customButton12);
			this.Controls.Add(this.customButton11);
			this.Controls.Add(this.customButton10);
			this.Controls.Add(this.customButton9);
			this.Controls.Add(this.customButton8);
			this.Controls.Add(this.customButton7);
			this.Controls.Add(this.customButton6);
			this.Controls.Add(this.customButton5);
			this.Controls.Add(this.customButton4);
			this.Controls.Add(this.customButton3);
			this.Controls.Add(this.customButton2);
			this.Controls.Add(this.customButton1);
			this.Name = "CustomButtonsTab";
			this.Size = new System.Drawing.Size(200, 532);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponentHorizontal()
		{
			// Creates the same thirty buttons and label as the vertical method, using only
			// different positions and label settings. The field names must match so that the
			// constructor can collect them either way.
			this.customButton1 = new CustomButton();
			this.customButton2 = new CustomButton();
			this.customButton3 = new CustomButton();
			this.customButton4 = new CustomButton();
			this.customButton5 = new CustomButton();
			this.customButton6 = new CustomButton();
			this.customButton7 = new CustomButton();
			this.customButton8 = new CustomButton();
			this.customButton9 = new CustomButton();
			this.customButton10 = new CustomButton();
			this.customButton11 = new CustomButton();
			this.customButton12 = new CustomButton();
			this.customButton13 = new CustomButton();
			this.customButton14 = new CustomButton();
			this.customButton15 = new CustomButton();
			this.customButton16 = new CustomButton();
			this.customButton17 = new CustomButton();
			this.customButton18 = new CustomButton();
			this.customButton19 = new CustomButton();
			this.customButton20 = new CustomButton();
			this.customButton21 = new CustomButton();
			this.customButton22 = new CustomButton();
			this.customButton23 = new CustomButton();
			this.customButton24 = new CustomButton();
			this.customButton25 = new CustomButton();
			this.customButton26 = new CustomButton();
			this.customButton27 = new CustomButton();
			this.customButton28 = new CustomButton();
			this.customButton29 = new CustomButton();
			this.customButton30 = new CustomButton();
			this.label1 = new System.Windows.Forms.Label();
			// Layout is suspended so that the thirty position and size changes below do not each
			// trigger a layout pass.
			this.SuspendLayout();
			// 
			// customButton1
			// 
			this.customButton1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			// The position for button n (index k = n − 1) is x = 96 × (k / 5) and y = 4 + 32 × (k
			// % 5). The 88-pixel width plus an 8-pixel gap gives the 96-pixel column step. For
			// example, customButton7 has k = 6, which gives column 1, row 1, so it sits at (96,
			// 36), and customButton30 has k = 29, which gives (480, 132).
			this.customButton1.Location = new System.Drawing.Point(0, 4);
			this.customButton1.Name = "customButton1";
			this.customButton1.Size = new System.Drawing.Size(88, 23);
			this.customButton1.TabIndex = 0;
			// 
			// customButton2
			// 
			this.customButton2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton2.Location = new System.Drawing.Point(0, 36);
			this.customButton2.Name = "customButton2";
			this.customButton2.Size = new System.Drawing.Size(88, 23);
			this.customButton2.TabIndex = 1;
			// 
			// customButton3
			// 
			this.customButton3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton3.Location = new System.Drawing.Point(0, 68);
			this.customButton3.Name = "customButton3";
			this.customButton3.Size = new System.Drawing.Size(88, 23);
			this.customButton3.TabIndex = 2;
			// 
			// customButton4
			// 
			this.customButton4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton4.Location = new System.Drawing.Point(0, 100);
			this.customButton4.Name = "customButton4";
			this.customButton4.Size = new System.Drawing.Size(88, 23);
			this.customButton4.TabIndex = 3;
			// 
			// customButton5
			// 
			this.customButton5.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton5.Location = new System.Drawing.Point(0, 132);
			this.customButton5.Name = "customButton5";
			this.customButton5.Size = new System.Drawing.Size(88, 23);
			this.customButton5.TabIndex = 4;
			// 
			// customButton6
			// 
			this.customButton6.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			// The sixth button starts the second column, back at the top row.
			this.customButton6.Location = new System.Drawing.Point(96, 4);
			this.customButton6.Name = "customButton6";
			this.customButton6.Size = new System.Drawing.Size(88, 23);
			this.customButton6.TabIndex = 5;
			// 
			// customButton7
			// 
			this.customButton7.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton7.Location = new System.Drawing.Point(96, 36);
			this.customButton7.Name = "customButton7";
			this.customButton7.Size = new System.Drawing.Size(88, 23);
			this.customButton7.TabIndex = 6;
			// 
			// customButton8
			// 
			this.customButton8.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton8.Location = new System.Drawing.Point(96, 68);
			this.customButton8.Name = "customButton8";
			this.customButton8.Size = new System.Drawing.Size(88, 23);
			this.customButton8.TabIndex = 7;
			// 
			// customButton9
			// 
			this.customButton9.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton9.Location = new System.Drawing.Point(96, 100);
			this.customButton9.Name = "customButton9";
			this.customButton9.Size = new System.Drawing.Size(88, 23);
			this.customButton9.TabIndex = 8;
			// 
			// customButton10
			// 
			this.customButton10.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton10.Location = new System.Drawing.Point(96, 132);
			this.customButton10.Name = "customButton10";
			this.customButton10.Size = new System.Drawing.Size(88, 23);
			this.customButton10.TabIndex = 9;
			// 
			// customButton11
			// 
			this.customButton11.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			// The third column begins at x = 192.
			this.customButton11.Location = new System.Drawing.Point(192, 4);
			this.customButton11.Name = "customButton11";
			this.customButton11.Size = new System.Drawing.Size(88, 23);
			this.customButton11.TabIndex = 10;
			// 
			// customButton12
			// 
			this.customButton12.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton12.Location = new System.Drawing.Point(192, 36);
			this.customButton12.Name = "customButton12";
			this.customButton12.Size = new System.Drawing.Size(88, 23);
			this.customButton12.TabIndex = 11;
			// 
			// customButton13
			// 
			this.customButton13.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton13.Location = new System.Drawing.Point(192, 68);
			this.customButton13.Name = "customButton13";
			this.customButton13.Size = new System.Drawing.Size(88, 23);
			this.customButton13.TabIndex = 12;
			// 
			// customButton14
			// 
			this.customButton14.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton14.Location = new System.Drawing.Point(192, 100);
			this.customButton14.Name = "customButton14";
			this.customButton14.Size = new System.Drawing.Size(88, 23);
			this.customButton14.TabIndex = 13;
			// 
			// customButton15
			// 
			this.customButton15.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton15.Location = new System.Drawing.Point(192, 132);
			this.customButton15.Name = "customButton15";
			this.customButton15.Size = new System.Drawing.Size(88, 23);
			this.customButton15.TabIndex = 14;
			// 
			// customButton16
			// 
			this.customButton16.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			// The fourth column begins at x = 288.
			this.customButton16.Location = new System.Drawing.Point(288, 4);
			this.customButton16.Name = "customButton16";
			this.customButton16.Size = new System.Drawing.Size(88, 23);
			this.customButton16.TabIndex = 15;
			// 
			// customButton17
			// 
			this.customButton17.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton17.Location = new System.Drawing.Point(288, 36);
			this.customButton17.Name = "customButton17";
			this.customButton17.Size = new System.Drawing.Size(88, 23);
			this.customButton17.TabIndex = 16;
			// 
			// customButton18
			// 
			this.customButton18.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton18.Location = new System.Drawing.Point(288, 68);
			this.customButton18.Name = "customButton18";
			this.customButton18.Size = new System.Drawing.Size(88, 23);
			this.customButton18.TabIndex = 17;
			// 
			// customButton19
			// 
			this.customButton19.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton19.Location = new System.Drawing.Point(288, 100);
			this.customButton19.Name = "customButton19";
			this.customButton19.Size = new System.Drawing.Size(88, 23);
			this.customButton19.TabIndex = 18;
			// 
			// customButton20
			// 
			this.customButton20.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton20.Location = new System.Drawing.Point(288, 132);
			this.customButton20.Name = "customButton20";
			this.customButton20.Size = new System.Drawing.Size(88, 23);
			this.customButton20.TabIndex = 19;
			// 
			// customButton21
			// 
			this.customButton21.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			// The fifth column begins at x = 384.
			this.customButton21.Location = new System.Drawing.Point(384, 4);
			this.customButton21.Name = "customButton21";
			this.customButton21.Size = new System.Drawing.Size(88, 23);
			this.customButton21.TabIndex = 20;
			// 
			// customButton22
			// 
			this.customButton22.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton22.Location = new System.Drawing.Point(384, 36);
			this.customButton22.Name = "customButton22";
			this.customButton22.Size = new System.Drawing.Size(88, 23);
			this.customButton22.TabIndex = 21;
			// 
			// customButton23
			// 
			this.customButton23.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton23.Location = new System.Drawing.Point(384, 68);
			this.customButton23.Name = "customButton23";
			this.customButton23.Size = new System.Drawing.Size(88, 23);
			this.customButton23.TabIndex = 22;
			// 
			// customButton24
			// 
			this.customButton24.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton24.Location = new System.Drawing.Point(384, 100);
			this.customButton24.Name = "customButton24";
			this.customButton24.Size = new System.Drawing.Size(88, 23);
			this.customButton24.TabIndex = 23;
			// 
			// customButton25
			// 
			this.customButton25.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton25.Location = new System.Drawing.Point(384, 132);
			this.customButton25.Name = "customButton25";
			this.customButton25.Size = new System.Drawing.Size(88, 23);
			this.customButton25.TabIndex = 24;
			// 
			// customButton26
			// 
			this.customButton26.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			// The sixth and last column begins at x = 480. Its buttons end at x = 568, just left
			// of the label.
			this.customButton26.Location = new System.Drawing.Point(480, 4);
			this.customButton26.Name = "customButton26";
			this.customButton26.Size = new System.Drawing.Size(88, 23);
			this.customButton26.TabIndex = 25;
			// 
			// customButton27
			// 
			this.customButton27.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton27.Location = new System.Drawing.Point(480, 36);
			this.customButton27.Name = "customButton27";
			this.customButton27.Size = new System.Drawing.Size(88, 23);
			this.customButton27.TabIndex = 26;
			// 
			// customButton28
			// 
			this.customButton28.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton28.Location = new System.Drawing.Point(480, 68);
			this.customButton28.Name = "customButton28";
			this.customButton28.Size = new System.Drawing.Size(88, 23);
			this.customButton28.TabIndex = 27;
			// 
			// customButton29
			// 
			this.customButton29.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton29.Location = new System.Drawing.Point(480, 100);
			this.customButton29.Name = "customButton29";
			this.customButton29.Size = new System.Drawing.Size(88, 23);
			this.customButton29.TabIndex = 28;
			// 
			// customButton30
			// 
			this.customButton30.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.customButton30.Location = new System.Drawing.Point(480, 132);
			this.customButton30.Name = "customButton30";
			this.customButton30.Size = new System.Drawing.Size(88, 23);
			this.customButton30.TabIndex = 29;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(572, 8);
			this.label1.Name = "label1";
			this.label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			// A narrow, tall label so that the hint text wraps to several lines. Starting at x =
			// 572 with width 76, it ends at x = 648, the page width set below.
			this.label1.Size = new System.Drawing.Size(76, 96);
			this.label1.TabIndex = 30;
			this.label1.Text = "Right click a button to customize it, or to modify it.";
			// The text is centred both ways inside the label's 76 × 96 box.
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// CustomButtonsTab
			// 
			this.Controls.Add(this.label1);
			// The buttons are added in reverse numeric order, but keyboard focus follows the
			// TabIndex values 0–29 set above, and the buttons do not overlap, so this order
			// changes neither navigation nor appearance.
			this.Controls.Add(this.customButton30);
			this.Controls.Add(this.customButton29);
			this.Controls.Add(this.customButton28);
			this.Controls.Add(this.customButton27);
			this.Controls.Add(this.customButton26);
			this.Controls.Add(this.customButton25);
			this.Controls.Add(this.customButton24);
			this.Controls.Add(this.customButton23);
			this.Controls.Add(this.customButton22);
			this.Controls.Add(this.customButton21);
			this.Controls.Add(this.customButton20);
			this.Controls.Add(this.customButton19);
			this.Controls.Add(this.customButton18);
			this.Controls.Add(this.customButton17);
			this.Controls.Add(this.customButton16);
			this.Controls.Add(this.customButton15);
			this.Controls.Add(this.customButton14);
			this.Controls.Add(this.customButton13);
			this.Controls.Add(this.customButton12);
			this.Controls.Add(this.customButton11);
			this.Controls.Add(this.customButton10);
			this.Controls.Add(this.customButton9);
			this.Controls.Add(this.customButton8);
			this.Controls.Add(this.customButton7);
			this.Controls.Add(this.customButton6);
			this.Controls.Add(this.customButton5);
			this.Controls.Add(this.customButton4);
			this.Controls.Add(this.customButton3);
			this.Controls.Add(this.customButton2);
			this.Controls.Add(this.customButton1);
			this.Name = "CustomButtonsTab";
			// The width of 648 matches the right edge of the label, the widest element in this
			// layout.
			this.Size = new System.Drawing.Size(648, 152);
			// Applies the suspended changes without forcing an immediate layout pass.
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Public so the infos can be reloaded after construction; each call replaces ButtonInfos
		/// and reinitializes all thirty buttons. If the option holds something other than an
		/// ArrayList, the cast throws InvalidCastException. If the option is null, ButtonInfos
		/// becomes null and SetInfos fails on its first index.
		/// </summary>
		public void SetOptions( BoxOptions Options )
		{
			this.ButtonInfos = (ArrayList)Options.GetOption( OptionNames.CustomButtons );
			SetInfos();
		}

		/// <summary>
		/// Each button's Info is set before its Init runs, so Init works from the new info.
		/// </summary>
		private void SetInfos()
		{
			// The count is fixed at thirty. An info list shorter than thirty throws
			// ArgumentOutOfRangeException partway through, leaving the earlier buttons updated and
			// the later ones unchanged. Any entries past index 29 are ignored.
			for ( int i=0;i<30;i++ )
			{
				((CustomButton)this.Buttons[i]).Info = (CustomButtonInfo)this.ButtonInfos[i];
				((CustomButton)this.Buttons[i]).Init();
			}
		}

		/// <summary>
		/// Goes through the buttons in Buttons order, so customButton1 acts first, and skips any
		/// button whose info is not marked defined.
		/// </summary>
		public void DoDesktop()
		{
			foreach ( CustomButton customButton in this.Buttons )
			{
				// The check reads Info directly, so it assumes every button has received a
				// non-null info from SetInfos before this is called.
				if ( customButton.Info.Defined == true )
				{
					customButton.DoDesktop();
				}

			}
		}

		/// <summary>
		/// Builds a new list on each call from each button's current Info, not from ButtonInfos. It
		/// therefore reports what the buttons hold at the time of the call.
		/// </summary>
		public ArrayList GetInfos()
		{
			ArrayList Infos = new ArrayList();
			// The list is always thirty long and in index order, so passing it back through the
			// options and SetOptions pairs each info with the same button again.
			for ( int i=0;i<30;i++ )
			{
				Infos.Add( ((CustomButton)this.Buttons[i]).Info );
			}
			return Infos;
		}
	}
}
