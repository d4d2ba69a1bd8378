/*
 * Edits a button's setup in a dialog that keeps three separate CustomButtonInfo sets, one per
 * action type, beside a live CustomButton preview. The radio buttons choose which set Preview.Info
 * points at and which of three stacked panels is in front. Each edit handler writes both the
 * panel's controls and that set, then reassigns Preview.Info and usually calls MakeMenu so the
 * preview follows. List boxes mirror the sets' MenuItems index for index, so moves, removals and
 * edits change both together. Export serializes Preview.Info to XML; import deserializes one, and
 * UpdateInfo spreads it back over the controls while the Updating flag is raised.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Box.Helpers
{
	/// <summary>
	/// A modal editor: OK and Cancel close it through their DialogResult values, and the caller
	/// reads the finished setup from the public Preview field.
	/// </summary>
	public class ButtonEditor : System.Windows.Forms.Form
	{
		/// <summary>
		/// Text put in front of generated commands; the caption-tracking handlers use its length to
		/// split a command into prefix and tail.
		/// </summary>
		private string Prefix;
		/// <summary>
		/// Set for the single-command action; Info2 and Info3 hold the parameter-list and menu
		/// actions, and only one of the three is shown in Preview at a time.
		/// </summary>
		private CustomButtonInfo Info1;
		private CustomButtonInfo Info2;
		private CustomButtonInfo Info3;
		private System.Windows.Forms.Button ButtonCancel;
		private System.Windows.Forms.Button ButtonOK;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button ButtonForeColor;
		private System.Windows.Forms.Button ButtonBackColor;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label ForePreview;
		private System.Windows.Forms.Label BackPreview;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton RadioSingleCommand;
		private System.Windows.Forms.RadioButton RadioCommandWithParams;
		private System.Windows.Forms.RadioButton RadioMenu;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		/// <summary>
		/// Public so the caller can read Preview.Info after the dialog closes; TestMode is switched
		/// on in both constructors.
		/// </summary>
		public CustomButton Preview;
		private System.Windows.Forms.Panel Case3;
		private System.Windows.Forms.Panel Case1;
		private System.Windows.Forms.TextBox C1Command;
		private System.Windows.Forms.TextBox C1Caption;
		private System.Windows.Forms.Button C2Down;
		private System.Windows.Forms.Button C2Up;
		private System.Windows.Forms.Button C2Remove;
		private System.Windows.Forms.Button C2Add;
		private System.Windows.Forms.TextBox C2L1Text;
		private System.Windows.Forms.TextBox C2Command;
		private System.Windows.Forms.TextBox C2Caption;
		private System.Windows.Forms.Button C3L1Down;
		private System.Windows.Forms.Button C3L1Up;
		private System.Windows.Forms.Button C3L1Remove;
		private System.Windows.Forms.Button C3L1Add;
		private System.Windows.Forms.TextBox C3L1Text;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ListBox C3Level1;
		private System.Windows.Forms.CheckBox C3L1Submenu;
		private System.Windows.Forms.CheckBox C3L1Send;
		private System.Windows.Forms.TextBox C3L1Command;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox C3Caption;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ListBox C3Level2;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Button C3L2Down;
		private System.Windows.Forms.Button C3L2Up;
		private System.Windows.Forms.Button C3L2Remove;
		private System.Windows.Forms.Button C3L2Add;
		private System.Windows.Forms.TextBox C3L2Text;
		private System.Windows.Forms.TextBox C3L2Command;
		private System.Windows.Forms.TextBox C2L1Command;
		private System.Windows.Forms.ColorDialog ColorChooser;
		private System.Windows.Forms.Button ForeDefault;
		private System.Windows.Forms.Button BackDefault;
		private System.Windows.Forms.Panel Case2;
		private System.Windows.Forms.Button C2L1SameAsText;
		private System.Windows.Forms.ListBox C2Menu;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Button C2Modify;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Button C3L2SameAsText;
		private System.Windows.Forms.Button C3L1SameAsText;
		private System.Windows.Forms.Button C3L2Modify;
		private System.Windows.Forms.Button C3L1Modify;
		private System.Windows.Forms.Button ButtonExport;
		private System.Windows.Forms.SaveFileDialog SaveFile;
		private System.Windows.Forms.OpenFileDialog OpenFile;
		private System.Windows.Forms.Button ButtonImport;
		private System.Windows.Forms.GroupBox ButtonConfig;
		/// <summary>
		/// Raised by UpdateInfo while it fills controls from a loaded info, so the caption and
		/// command TextChanged handlers return at once instead of rewriting the sets.
		/// </summary>
		private bool Updating=false;
		/// <summary>
		///Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Starts a new, empty setup; each of the three sets gets its action type and the prefix.
		/// </summary>
		public ButtonEditor( string prefix )
		{
			InitializeComponent();
			Prefix=prefix;
			Info1=new CustomButtonInfo();
			Info1.CommandPrefix=prefix;
			Info1.Action=CustomButtonAction.SingleCommand;
			Info2=new CustomButtonInfo();
			Info2.Action=CustomButtonAction.CommandWithParams;
			Info2.CommandPrefix=prefix;
			Info3=new CustomButtonInfo();
			Info3.Action=CustomButtonAction.Menu;
			Info3.CommandPrefix=prefix;
			// Set before the radio button below is checked, so the preview is already in test mode
			// when the handler calls MakeMenu.
			Preview.TestMode=true;
			Case1.BringToFront();
			// The designer leaves all three radios unchecked, so this raises CheckedChanged, which
			// points Preview at Info1 and builds its menu.
			RadioSingleCommand.Checked=true;
		}

		/// <summary>
		/// Shows an existing setup; UpdateInfo replaces the matching blank info with the one given,
		/// and the other two with blanks of their own type that carry the prefix.
		/// </summary>
		public ButtonEditor( string prefix, CustomButtonInfo info )
		{
			InitializeComponent();
			Prefix=prefix;
			Info1=new CustomButtonInfo();
			Info1.Action=CustomButtonAction.SingleCommand;
			Info2=new CustomButtonInfo();
			Info2.Action=CustomButtonAction.CommandWithParams;
			Info3=new CustomButtonInfo();
			Info3.Action=CustomButtonAction.Menu;
			// UpdateInfo reads the setup to show from Preview.Info, so it must be assigned first;
			// the three blank sets made above are then replaced.
			Preview.Info=info;
			UpdateInfo();
			Preview.TestMode=true;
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ButtonEditor));
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.ButtonOK = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.Preview = new Box.Helpers.CustomButton();
			this.ButtonForeColor = new System.Windows.Forms.Button();
			this.ButtonBackColor = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.BackDefault = new System.Windows.Forms.Button();
			this.ForeDefault = new System.Windows.Forms.Button();
			this.BackPreview = new System.Windows.Forms.Label();
			this.ForePreview = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.ButtonConfig = new System.Windows.Forms.GroupBox();
			this.RadioMenu = new System.Windows.Forms.RadioButton();
			this.RadioCommandWithParams = new System.Windows.Forms.RadioButton();
			this.RadioSingleCommand = new System.Windows.Forms.RadioButton();
			this.Case3 = new System.Windows.Forms.Panel();
			this.C3L1Modify = new System.Windows.Forms.Button();
			this.C3L2Modify = new System.Windows.Forms.Button();
			this.label14 = new System.Windows.Forms.Label();
			this.C3L2SameAsText = new System.Windows.Forms.Button();
			this.label11 = new System.Windows.Forms.Label();
			this.C3L2Remove = new System.Windows.Forms.Button();
			this.C3L2Add = new System.Windows.Forms.Button();
			this.C3L2Text = new System.Windows.Forms.TextBox();
			this.C3L2Down = new System.Windows.Forms.Button();
			this.C3L2Up = new System.Windows.Forms.Button();
			this.label10 = new System.Windows.Forms.Label();
			this.C3Level2 = new System.Windows.Forms.ListBox();
			this.label9 = new System.Windows.Forms.Label();
			this.C3Caption = new System.Windows.Forms.TextBox();
			this.C3L1Down = new System.Windows.Forms.Button();
			this.C3L1Up = new System.Windows.Forms.Button();
			this.C3L1Remove = new System.Windows.Forms.Button();
			this.C3L1Add = new System.Windows.Forms.Button();
			this.C3L1Text = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.C3Level1 = new System.Windows.Forms.ListBox();
			this.C3L1Submenu = new System.Windows.Forms.CheckBox();
			this.C3L1SameAsText = new System.Windows.Forms.Button();
			this.label8 = new System.Windows.Forms.Label();
			this.C3L1Command = new System.Windows.Forms.TextBox();
			this.C3L1Send = new System.Windows.Forms.CheckBox();
			this.C3L2Command = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.Case2 = new System.Windows.Forms.Panel();
			this.C2Modify = new System.Windows.Forms.Button();
			this.label13 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.C2Down = new System.Windows.Forms.Button();
			this.C2Up = new System.Windows.Forms.Button();
			this.C2Remove = new System.Windows.Forms.Button();
			this.C2Add = new System.Windows.Forms.Button();
			this.C2L1Text = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.C2Menu = new System.Windows.Forms.ListBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.C2Command = new System.Windows.Forms.TextBox();
			this.C2Caption = new System.Windows.Forms.TextBox();
			this.C2L1SameAsText = new System.Windows.Forms.Button();
			this.C2L1Command = new System.Windows.Forms.TextBox();
			this.Case1 = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.C1Command = new System.Windows.Forms.TextBox();
			this.C1Caption = new System.Windows.Forms.TextBox();
			this.ColorChooser = new System.Windows.Forms.ColorDialog();
			this.ButtonExport = new System.Windows.Forms.Button();
			this.SaveFile = new System.Windows.Forms.SaveFileDialog();
			this.OpenFile = new System.Windows.Forms.OpenFileDialog();
			this.ButtonImport = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.ButtonConfig.SuspendLayout();
			this.Case3.SuspendLayout();
			this.Case2.SuspendLayout();
			this.Case1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ButtonCancel
			// 
			this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ButtonCancel.Location = new System.Drawing.Point(520, 48);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.Size = new System.Drawing.Size(72, 24);
			this.ButtonCancel.TabIndex = 2;
			this.ButtonCancel.Text = "Cancel";
			// 
			// ButtonOK
			// 
			this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ButtonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ButtonOK.Location = new System.Drawing.Point(520, 16);
			this.ButtonOK.Name = "ButtonOK";
			this.ButtonOK.Size = new System.Drawing.Size(72, 24);
			this.ButtonOK.TabIndex = 3;
			this.ButtonOK.Text = "Ok";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.Preview);
			this.groupBox1.Location = new System.Drawing.Point(336, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(96, 64);
			this.groupBox1.TabIndex = 6;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Preview";
			// 
			// Preview
			// 
			this.Preview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Preview.Location = new System.Drawing.Point(8, 24);
			this.Preview.Name = "Preview";
			this.Preview.TabIndex = 25;
			this.Preview.Text = "Preview";
			this.Preview.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Preview_MouseDown);
			// 
			// ButtonForeColor
			// 
			this.ButtonForeColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ButtonForeColor.Location = new System.Drawing.Point(8, 16);
			this.ButtonForeColor.Name = "ButtonForeColor";
			this.ButtonForeColor.Size = new System.Drawing.Size(104, 20);
			this.ButtonForeColor.TabIndex = 23;
			this.ButtonForeColor.Text = "Text Color";
			this.ButtonForeColor.Click += new System.EventHandler(this.ButtonForeColor_Click);
			// 
			// ButtonBackColor
			// 
			this.ButtonBackColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ButtonBackColor.Location = new System.Drawing.Point(8, 40);
			this.ButtonBackColor.Name = "ButtonBackColor";
			this.ButtonBackColor.Size = new System.Drawing.Size(104, 20);
			this.ButtonBackColor.TabIndex = 24;
			this.ButtonBackColor.Text = "Background Color";
			this.ButtonBackColor.Click += new System.EventHandler(this.ButtonBackColor_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.BackDefault);
			this.groupBox2.Controls.Add(this.ForeDefault);
			this.groupBox2.Controls.Add(this.BackPreview);
			this.groupBox2.Controls.Add(this.ForePreview);
			this.groupBox2.Controls.Add(this.ButtonForeColor);
			this.groupBox2.Controls.Add(this.ButtonBackColor);
			this.groupBox2.Location = new System.Drawing.Point(8, 8);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(320, 64);
			this.groupBox2.TabIndex = 25;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Appearance";
			// 
			// BackDefault
			// 
			this.BackDefault.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BackDefault.Location = new System.Drawing.Point(232, 40);
			this.BackDefault.Name = "BackDefault";
			this.BackDefault.Size = new System.Drawing.Size(80, 20);
			this.BackDefault.TabIndex = 28;
			this.BackDefault.Text = "Default";
			this.BackDefault.Click += new System.EventHandler(this.BackDefault_Click);
			// 
			// ForeDefault
			// 
			this.ForeDefault.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ForeDefault.Location = new System.Drawing.Point(232, 16);
			this.ForeDefault.Name = "ForeDefault";
			this.ForeDefault.Size = new System.Drawing.Size(80, 20);
			this.ForeDefault.TabIndex = 27;
			this.ForeDefault.Text = "Default";
			this.ForeDefault.Click += new System.EventHandler(this.ForeDefault_Click);
			// 
			// BackPreview
			// 
			this.BackPreview.BackColor = System.Drawing.SystemColors.Control;
			this.BackPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.BackPreview.Location = new System.Drawing.Point(120, 40);
			this.BackPreview.Name = "BackPreview";
			this.BackPreview.Size = new System.Drawing.Size(104, 20);
			this.BackPreview.TabIndex = 26;
			// 
			// ForePreview
			// 
			this.ForePreview.BackColor = System.Drawing.SystemColors.ControlText;
			this.ForePreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ForePreview.Location = new System.Drawing.Point(120, 16);
			this.ForePreview.Name = "ForePreview";
			this.ForePreview.Size = new System.Drawing.Size(104, 20);
			this.ForePreview.TabIndex = 25;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(304, 23);
			this.label1.TabIndex = 26;
			this.label1.Text = "What kind of action would you like this button to do?";
			// 
			// ButtonConfig
			// 
			this.ButtonConfig.Controls.Add(this.RadioMenu);
			this.ButtonConfig.Controls.Add(this.RadioCommandWithParams);
			this.ButtonConfig.Controls.Add(this.RadioSingleCommand);
			this.ButtonConfig.Controls.Add(this.label1);
			this.ButtonConfig.Controls.Add(this.Case3);
			this.ButtonConfig.Controls.Add(this.Case2);
			this.ButtonConfig.Controls.Add(this.Case1);
			this.ButtonConfig.Location = new System.Drawing.Point(8, 80);
			this.ButtonConfig.Name = "ButtonConfig";
			this.ButtonConfig.Size = new System.Drawing.Size(584, 376);
			this.ButtonConfig.TabIndex = 27;
			this.ButtonConfig.TabStop = false;
			this.ButtonConfig.Text = "Button configuration";
			// 
			// RadioMenu
			// 
			this.RadioMenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.RadioMenu.Location = new System.Drawing.Point(40, 96);
			this.RadioMenu.Name = "RadioMenu";
			this.RadioMenu.Size = new System.Drawing.Size(456, 24);
			this.RadioMenu.TabIndex = 29;
			this.RadioMenu.Text = "Bring up a fully configurable menu";
			this.RadioMenu.CheckedChanged += new System.EventHandler(this.RadioMenu_CheckedChanged);
			// 
			// RadioCommandWithParams
			// 
			this.RadioCommandWithParams.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.RadioCommandWithParams.Location = new System.Drawing.Point(40, 56);
			this.RadioCommandWithParams.Name = "RadioCommandWithParams";
			this.RadioCommandWithParams.Size = new System.Drawing.Size(528, 40);
			this.RadioCommandWithParams.TabIndex = 28;
			this.RadioCommandWithParams.Text = "Send a command followed by a parameter chosen from a list ( example: [set map fel" +
				"ucca / ilshenar / malas / trammel)";
			this.RadioCommandWithParams.CheckedChanged += new System.EventHandler(this.RadioCommandWithParams_CheckedChanged);
			// 
			// RadioSingleCommand
			// 
			this.RadioSingleCommand.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.RadioSingleCommand.Location = new System.Drawing.Point(40, 32);
			this.RadioSingleCommand.Name = "RadioSingleCommand";
			this.RadioSingleCommand.Size = new System.Drawing.Size(184, 24);
			this.RadioSingleCommand.TabIndex = 27;
			this.RadioSingleCommand.Text = "Send a single command to UO";
			this.RadioSingleCommand.CheckedChanged += new System.EventHandler(this.RadioSingleCommand_CheckedChanged);
			// 
			// Case3
			// 
			this.Case3.Controls.Add(this.C3L1Modify);
			this.Case3.Controls.Add(this.C3L2Modify);
			this.Case3.Controls.Add(this.label14);
			this.Case3.Controls.Add(this.C3L2SameAsText);
			this.Case3.Controls.Add(this.label11);
			this.Case3.Controls.Add(this.C3L2Remove);
			this.Case3.Controls.Add(this.C3L2Add);
			this.Case3.Controls.Add(this.C3L2Text);
			this.Case3.Controls.Add(this.C3L2Down);
			this.Case3.Controls.Add(this.C3L2Up);
			this.Case3.Controls.Add(this.label10);
			this.Case3.Controls.Add(this.C3Level2);
			this.Case3.Controls.Add(this.label9);
			this.Case3.Controls.Add(this.C3Caption);
			this.Case3.Controls.Add(this.C3L1Down);
			this.Case3.Controls.Add(this.C3L1Up);
			this.Case3.Controls.Add(this.C3L1Remove);
			this.Case3.Controls.Add(this.C3L1Add);
			this.Case3.Controls.Add(this.C3L1Text);
			this.Case3.Controls.Add(this.label7);
			this.Case3.Controls.Add(this.C3Level1);
			this.Case3.Controls.Add(this.C3L1Submenu);
			this.Case3.Controls.Add(this.C3L1SameAsText);
			this.Case3.Controls.Add(this.label8);
			this.Case3.Controls.Add(this.C3L1Command);
			this.Case3.Controls.Add(this.C3L1Send);
			this.Case3.Controls.Add(this.C3L2Command);
			this.Case3.Controls.Add(this.label15);
			this.Case3.Location = new System.Drawing.Point(8, 128);
			this.Case3.Name = "Case3";
			this.Case3.Size = new System.Drawing.Size(568, 240);
			this.Case3.TabIndex = 31;
			// 
			// C3L1Modify
			// 
			this.C3L1Modify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.C3L1Modify.Location = new System.Drawing.Point(128, 216);
			this.C3L1Modify.Name = "C3L1Modify";
			this.C3L1Modify.Size = new System.Drawing.Size(152, 20);
			this.C3L1Modify.TabIndex = 9;
			this.C3L1Modify.Text = "Modify";
			this.C3L1Modify.Click += new System.EventHandler(this.C3L1Modify_Click);
			// 
			// C3L2Modify
			// 
			this.C3L2Modify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.C3L2Modify.Location = new System.Drawing.Point(408, 168);
			this.C3L2Modify.Name = "C3L2Modify";
			this.C3L2Modify.Size = new System.Drawing.Size(152, 20);
			this.C3L2Modify.TabIndex = 15;
			this.C3L2Modify.Text = "Modify";
			this.C3L2Modify.Click += new System.EventHandler(this.C3L2Modify_Click);
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(408, 24);
			this.label14.Name = "label14";
			this.label14.TabIndex = 49;
			this.label14.Text = "Menu Text";
			this.label14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// C3L2SameAsText
			// 
			this.C3L2SameAsText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.C3L2SameAsText.Location = new System.Drawing.Point(464, 72);
			this.C3L2SameAsText.Name = "C3L2SameAsText";
			this.C3L2SameAsText.Size = new System.Drawing.Size(96, 20);
			this.C3L2SameAsText.TabIndex = 11;
			this.C3L2SameAsText.Text = "Same as Text";
			this.C3L2SameAsText.Click += new System.EventHandler(this.C3L2SameAsText_Click);
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(408, 72);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(56, 23);
			this.label11.TabIndex = 47;
			this.label11.Text = "Command";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// C3L2Remove
			// 
			this.C3L2Remove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.C3L2Remove.Location = new System.Drawing.Point(440, 144);
			this.C3L2Remove.Name = "C3L2Remove";
			this.C3L2Remove.Size = new System.Drawing.Size(120, 20);
			this.C3L2Remove.TabIndex = 14;
			this.C3L2Remove.Text = "Remove";
			this.C3L2Remove.Click += new System.EventHandler(this.C3L2Remove_Click);
			// 
			// C3L2Add
			// 
			this.C3L2Add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.C3L2Add.Location = new System.Drawing.Point(440, 120);
			this.C3L2Add.Name = "C3L2Add";
			this.C3L2Add.Size = new System.Drawing.Size(120, 20);
			this.C3L2Add.TabIndex = 13;
			this.C3L2Add.Text = "Add";
			this.C3L2Add.Click += new System.EventHandler(this.C3L2Add_Click);
			// 
			// C3L2Text
			// 
			this.C3L2Text.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.C3L2Text.Location = new System.Drawing.Point(408, 48);
			this.C3L2Text.Name = "C3L2Text";
			this.C3L2Text.Size = new System.Drawing.Size(152, 20);
			this.C3L2Text.TabIndex = 10;
			this.C3L2Text.Text = "";
			// 
			// C3L2Down
			// 
			this.C3L2Down.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.C3L2Down.Image = ((System.Drawing.Image)(resources.GetObject("C3L2Down.Image")));
			this.C3L2Down.Location = new System.Drawing.Point(408, 144);
			this.C3L2Down.Name = "C3L2Down";
			this.C3L2Down.Size = new System.Drawing.Size(24, 20);
			this.C3L2Down.TabIndex = 19;
			this.C3L2Down.Click += new System.EventHandler(this.C3L2Down_Click);
			// 
			// C3L2Up
			// 
			this.C3L2Up.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.C3L2Up.Image = ((System.Drawing.Image)(resources.GetObject("C3L2Up.Image")));
			this.C3L2Up.Location = new System.Drawing.Point(408, 120);
			this.C3L2Up.Name = "C3L2Up";
			this.C3L2Up.Size = new System.Drawing.Size(24, 20);
			this.C3L2Up.TabIndex = 18;
			this.C3L2Up.Click += new System.EventHandler(this.C3L2Up_Click);
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(288, 24);
			this.label10.Name = "label10";
			this.label10.TabIndex = 39;
			this.label10.Text = "Second level";
			this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// C3Level2
			// 
			this.C3Level2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.C3Level2.Location = new System.Drawing.Point(288, 48);
			this.C3Level2.Name = "C3Level2";
			this.C3Level2.Size = new System.Drawing.Size(112, 184);
			this.C3Level2.TabIndex = 38;
			this.C3Level2.SelectedIndexChanged += new System.EventHandler(this.C3Level2_SelectedIndexChanged);
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(8, 8);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(80, 23);
			this.label9.TabIndex = 37;
			this.label9.Text = "Button Caption";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// C3Caption
			// 
			this.C3Caption.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.C3Caption.Location = new System.Drawing.Point(88, 8);
			this.C3Caption.Name = "C3Caption";
			this.C3Caption.Size = new System.Drawing.Size(120, 20);
			this.C3Caption.TabIndex = 1;
			this.C3Caption.Text = "";
			this.C3Caption.TextChanged += new System.EventHandler(this.C3Caption_TextChanged);
			// 
			// C3L1Down
			// 
			this.C3L1Down.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.C3L1Down.Image = ((System.Drawing.Image)(resources.GetObject("C3L1Down.Image")));
			this.C3L1Down.Location = new System.Drawing.Point(128, 192);
			this.C3L1Down.Name = "C3L1Down";
			this.C3L1Down.Size = new System.Drawing.Size(24, 20);
			this.C3L1Down.TabIndex = 17;
			this.C3L1Down.Click += new System.EventHandler(this.C3L1Down_Click);
			// 
			// C3L1Up
			// 
			this.C3L1Up.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.C3L1Up.Image = ((System.Drawing.Image)(resources.GetObject("C3L1Up.Image")));
			this.C3L1Up.Location = new System.Drawing.Point(128, 168);
			this.C3L1Up.Name = "C3L1Up";
			this.C3L1Up.Size = new System.Drawing.Size(24, 20);
			this.C3L1Up.TabIndex = 16;
			this.C3L1Up.Click += new System.EventHandler(this.C3L1Up_Click);
			// 
			// C3L1Remove
			// 
			this.C3L1Remove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.C3L1Remove.Location = new System.Drawing.Point(160, 192);
			this.C3L1Remove.Name = "C3L1Remove";
			this.C3L1Remove.Size = new System.Drawing.Size(120, 20);
			this.C3L1Remove.TabIndex = 8;
			this.C3L1Remove.Text = "Remove";
			this.C3L1Remove.Click += new System.EventHandler(this.C3L1Remove_Click);
			// 
			// C3L1Add
			// 
			this.C3L1Add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.C3L1Add.Location = new System.Drawing.Point(160, 168);
			this.C3L1Add.Name = "C3L1Add";
			this.C3L1Add.Size = new System.Drawing.Size(120, 20);
			this.C3L1Add.TabIndex = 7;
			this.C3L1Add.Text = "Add";
			this.C3L1Add.Click += new System.EventHandler(this.C3L1Add_Click);
			// 
			// C3L1Text
			// 
			this.C3L1Text.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.C3L1Text.Location = new System.Drawing.Point(128, 48);
			this.C3L1Text.Name = "C3L1Text";
			this.C3L1Text.Size = new System.Drawing.Size(152, 20);
			this.C3L1Text.TabIndex = 2;
			this.C3L1Text.Text = "";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(8, 24);
			this.label7.Name = "label7";
			this.label7.TabIndex = 29;
			this.label7.Text = "First level";
			this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// C3Level1
			// 
			this.C3Level1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.C3Level1.Location = new System.Drawing.Point(8, 48);
			this.C3Level1.Name = "C3Level1";
			this.C3Level1.Size = new System.Drawing.Size(112, 184);
			this.C3Level1.TabIndex = 28;
			this.C3Level1.SelectedIndexChanged += new System.EventHandler(this.C3Level1_SelectedIndexChanged);
			// 
			// C3L1Submenu
			// 
			this.C3L1Submenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.C3L1Submenu.Location = new System.Drawing.Point(128, 120);
			this.C3L1Submenu.Name = "C3L1Submenu";
			this.C3L1Submenu.Size = new System.Drawing.Size(152, 24);
			this.C3L1Submenu.TabIndex = 5;
			this.C3L1Submenu.Text = "Open submenu";
			this.C3L1Submenu.CheckedChanged += new System.EventHandler(this.C3L1Submenu_CheckedChanged);
			// 
			// C3L1SameAsText
			// 
			this.C3L1SameAsText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.C3L1SameAsText.Location = new System.Drawing.Point(184, 72);
			this.C3L1SameAsText.Name = "C3L1SameAsText";
			this.C3L1SameAsText.Size = new System.Drawing.Size(96, 20);
			this.C3L1SameAsText.TabIndex = 3;
			this.C3L1SameAsText.Text = "Same as Text";
			this.C3L1SameAsText.Click += new System.EventHandler(this.C3L1SameAsText_Click);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(128, 72);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(56, 23);
			this.label8.TabIndex = 3;
			this.label8.Text = "Command";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// C3L1Command
			// 
			this.C3L1Command.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.C3L1Command.Location = new System.Drawing.Point(128, 96);
			this.C3L1Command.Name = "C3L1Command";
			this.C3L1Command.Size = new System.Drawing.Size(152, 20);
			this.C3L1Command.TabIndex = 4;
			this.C3L1Command.Text = "";
			// 
			// C3L1Send
			// 
			this.C3L1Send.Enabled = false;
			this.C3L1Send.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.C3L1Send.Location = new System.Drawing.Point(128, 144);
			this.C3L1Send.Name = "C3L1Send";
			this.C3L1Send.Size = new System.Drawing.Size(152, 24);
			this.C3L1Send.TabIndex = 6;
			this.C3L1Send.Text = "Send to UO";
			this.C3L1Send.CheckedChanged += new System.EventHandler(this.C3L1Send_CheckedChanged);
			// 
			// C3L2Command
			// 
			this.C3L2Command.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.C3L2Command.Location = new System.Drawing.Point(408, 96);
			this.C3L2Command.Name = "C3L2Command";
			this.C3L2Command.Size = new System.Drawing.Size(152, 20);
			this.C3L2Command.TabIndex = 12;
			this.C3L2Command.Text = "";
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(128, 24);
			this.label15.Name = "label15";
			this.label15.TabIndex = 50;
			this.label15.Text = "Menu Text";
			this.label15.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// Case2
			// 
			this.Case2.Controls.Add(this.C2Modify);
			this.Case2.Controls.Add(this.label13);
			this.Case2.Controls.Add(this.label12);
			this.Case2.Controls.Add(this.C2Down);
			this.Case2.Controls.Add(this.C2Up);
			this.Case2.Controls.Add(this.C2Remove);
			this.Case2.Controls.Add(this.C2Add);
			this.Case2.Controls.Add(this.C2L1Text);
			this.Case2.Controls.Add(this.label6);
			this.Case2.Controls.Add(this.C2Menu);
			this.Case2.Controls.Add(this.label4);
			this.Case2.Controls.Add(this.label5);
			this.Case2.Controls.Add(this.C2Command);
			this.Case2.Controls.Add(this.C2Caption);
			this.Case2.Controls.Add(this.C2L1SameAsText);
			this.Case2.Controls.Add(this.C2L1Command);
			this.Case2.Location = new System.Drawing.Point(8, 128);
			this.Case2.Name = "Case2";
			this.Case2.Size = new System.Drawing.Size(568, 240);
			this.Case2.TabIndex = 32;
			// 
			// C2Modify
			// 
			this.C2Modify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.C2Modify.Location = new System.Drawing.Point(136, 208);
			this.C2Modify.Name = "C2Modify";
			this.C2Modify.Size = new System.Drawing.Size(120, 24);
			this.C2Modify.TabIndex = 7;
			this.C2Modify.Text = "Modify Selected Item";
			this.C2Modify.Click += new System.EventHandler(this.C2Modify_Click);
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(136, 96);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(128, 23);
			this.label13.TabIndex = 29;
			this.label13.Text = "Command sent to UO";
			this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(136, 48);
			this.label12.Name = "label12";
			this.label12.TabIndex = 28;
			this.label12.Text = "Menu text";
			this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// C2Down
			// 
			this.C2Down.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.C2Down.Image = ((System.Drawing.Image)(resources.GetObject("C2Down.Image")));
			this.C2Down.Location = new System.Drawing.Point(136, 184);
			this.C2Down.Name = "C2Down";
			this.C2Down.Size = new System.Drawing.Size(24, 20);
			this.C2Down.TabIndex = 9;
			this.C2Down.Click += new System.EventHandler(this.C2Down_Click);
			// 
			// C2Up
			// 
			this.C2Up.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.C2Up.Image = ((System.Drawing.Image)(resources.GetObject("C2Up.Image")));
			this.C2Up.Location = new System.Drawing.Point(136, 160);
			this.C2Up.Name = "C2Up";
			this.C2Up.Size = new System.Drawing.Size(24, 20);
			this.C2Up.TabIndex = 8;
			this.C2Up.Click += new System.EventHandler(this.C2Up_Click);
			// 
			// C2Remove
			// 
			this.C2Remove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.C2Remove.Location = new System.Drawing.Point(168, 184);
			this.C2Remove.Name = "C2Remove";
			this.C2Remove.Size = new System.Drawing.Size(88, 20);
			this.C2Remove.TabIndex = 6;
			this.C2Remove.Text = "Remove";
			this.C2Remove.Click += new System.EventHandler(this.C2Remove_Click);
			// 
			// C2Add
			// 
			this.C2Add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.C2Add.Location = new System.Drawing.Point(168, 160);
			this.C2Add.Name = "C2Add";
			this.C2Add.Size = new System.Drawing.Size(88, 20);
			this.C2Add.TabIndex = 5;
			this.C2Add.Text = "Add";
			this.C2Add.Click += new System.EventHandler(this.C2Add_Click);
			// 
			// C2L1Text
			// 
			this.C2L1Text.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.C2L1Text.Location = new System.Drawing.Point(136, 72);
			this.C2L1Text.Name = "C2L1Text";
			this.C2L1Text.Size = new System.Drawing.Size(120, 20);
			this.C2L1Text.TabIndex = 2;
			this.C2L1Text.Text = "";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(8, 32);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(100, 24);
			this.label6.TabIndex = 9;
			this.label6.Text = "List of parameters";
			this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// C2Menu
			// 
			this.C2Menu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.C2Menu.Location = new System.Drawing.Point(8, 56);
			this.C2Menu.Name = "C2Menu";
			this.C2Menu.Size = new System.Drawing.Size(120, 171);
			this.C2Menu.TabIndex = 8;
			this.C2Menu.SelectedIndexChanged += new System.EventHandler(this.C2Menu_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(248, 8);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(72, 24);
			this.label4.TabIndex = 7;
			this.label4.Text = "Command";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 8);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(72, 23);
			this.label5.TabIndex = 6;
			this.label5.Text = "Caption";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// C2Command
			// 
			this.C2Command.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.C2Command.Location = new System.Drawing.Point(320, 8);
			this.C2Command.Name = "C2Command";
			this.C2Command.Size = new System.Drawing.Size(160, 20);
			this.C2Command.TabIndex = 1;
			this.C2Command.Text = "";
			this.C2Command.TextChanged += new System.EventHandler(this.C2Command_TextChanged);
			// 
			// C2Caption
			// 
			this.C2Caption.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.C2Caption.Location = new System.Drawing.Point(80, 8);
			this.C2Caption.Name = "C2Caption";
			this.C2Caption.Size = new System.Drawing.Size(160, 20);
			this.C2Caption.TabIndex = 0;
			this.C2Caption.Text = "";
			this.C2Caption.TextChanged += new System.EventHandler(this.C2Caption_TextChanged);
			// 
			// C2L1SameAsText
			// 
			this.C2L1SameAsText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.C2L1SameAsText.Location = new System.Drawing.Point(264, 72);
			this.C2L1SameAsText.Name = "C2L1SameAsText";
			this.C2L1SameAsText.Size = new System.Drawing.Size(112, 23);
			this.C2L1SameAsText.TabIndex = 3;
			this.C2L1SameAsText.Text = "Copy to command";
			this.C2L1SameAsText.Click += new System.EventHandler(this.C2L1SameAsText_Click);
			// 
			// C2L1Command
			// 
			this.C2L1Command.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.C2L1Command.Location = new System.Drawing.Point(136, 120);
			this.C2L1Command.Name = "C2L1Command";
			this.C2L1Command.Size = new System.Drawing.Size(120, 20);
			this.C2L1Command.TabIndex = 4;
			this.C2L1Command.Text = "";
			// 
			// Case1
			// 
			this.Case1.Controls.Add(this.label3);
			this.Case1.Controls.Add(this.label2);
			this.Case1.Controls.Add(this.C1Command);
			this.Case1.Controls.Add(this.C1Caption);
			this.Case1.Location = new System.Drawing.Point(8, 128);
			this.Case1.Name = "Case1";
			this.Case1.Size = new System.Drawing.Size(568, 240);
			this.Case1.TabIndex = 30;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 32);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(72, 24);
			this.label3.TabIndex = 3;
			this.label3.Text = "Command";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 23);
			this.label2.TabIndex = 2;
			this.label2.Text = "Caption";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// C1Command
			// 
			this.C1Command.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.C1Command.Location = new System.Drawing.Point(80, 32);
			this.C1Command.Name = "C1Command";
			this.C1Command.Size = new System.Drawing.Size(160, 20);
			this.C1Command.TabIndex = 1;
			this.C1Command.Text = "";
			this.C1Command.TextChanged += new System.EventHandler(this.C1Command_TextChanged);
			// 
			// C1Caption
			// 
			this.C1Caption.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.C1Caption.Location = new System.Drawing.Point(80, 8);
			this.C1Caption.Name = "C1Caption";
			this.C1Caption.Size = new System.Drawing.Size(160, 20);
			this.C1Caption.TabIndex = 0;
			this.C1Caption.Text = "";
			this.C1Caption.TextChanged += new System.EventHandler(this.C1Caption_TextChanged);
			// 
			// ButtonExport
			// 
			this.ButtonExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ButtonExport.Location = new System.Drawing.Point(440, 16);
			this.ButtonExport.Name = "ButtonExport";
			this.ButtonExport.Size = new System.Drawing.Size(72, 24);
			this.ButtonExport.TabIndex = 28;
			this.ButtonExport.Text = "Export";
			this.ButtonExport.Click += new System.EventHandler(this.ButtonExport_Click);
			// 
			// ButtonImport
			// 
			this.ButtonImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ButtonImport.Location = new System.Drawing.Point(440, 48);
			this.ButtonImport.Name = "ButtonImport";
			this.ButtonImport.Size = new System.Drawing.Size(72, 24);
			this.ButtonImport.TabIndex = 29;
			this.ButtonImport.Text = "Import";
			this.ButtonImport.Click += new System.EventHandler(this.ButtonImport_Click);
			// 
			// ButtonEditor
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(602, 464);
			this.Controls.Add(this.ButtonImport);
			this.Controls.Add(this.ButtonExport);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.ButtonConfig);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.ButtonOK);
			this.Controls.Add(this.ButtonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "ButtonEditor";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Button Editor";
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ButtonConfig.ResumeLayout(false);
			this.Case3.ResumeLayout(false);
			this.Case2.ResumeLayout(false);
			this.Case1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void ButtonForeColor_Click(object sender, System.EventArgs e)
		{
			// ForePreview shows the chosen text colour as its background, so the dialog opens on
			// the colour now in use.
			ColorChooser.Color=ForePreview.BackColor;
			if ( ColorChooser.ShowDialog() == DialogResult.OK )
			{
				ForePreview.BackColor=ColorChooser.Color;
				// Colours are copied to all three sets so switching action type keeps the chosen
				// colours, and to the preview's info which may be a loaded object.
				Info1.SetForeColor(ColorChooser.Color);
				Info2.SetForeColor(ColorChooser.Color);
				Info3.SetForeColor(ColorChooser.Color);
				Preview.ForeColor=ColorChooser.Color;
				Preview.Info.SetForeColor(ColorChooser.Color);
			}
		}

		private void ButtonBackColor_Click(object sender, System.EventArgs e)
		{
			// BackPreview holds the current background colour; it seeds the dialog the same way.
			ColorChooser.Color=BackPreview.BackColor;
			if ( ColorChooser.ShowDialog() == DialogResult.OK )
			{
				BackPreview.BackColor=ColorChooser.Color;
				Info1.SetBackColor(ColorChooser.Color);
				Info2.SetBackColor(ColorChooser.Color);
				Info3.SetBackColor(ColorChooser.Color);
				Preview.BackColor=ColorChooser.Color;
				Preview.Info.SetBackColor(ColorChooser.Color);
			}
		}

		private void ForeDefault_Click(object sender, System.EventArgs e)
		{
			// These defaults match the colours the designer gives the two swatch labels, so
			// "Default" returns the swatches to their starting look.
			ForePreview.BackColor=SystemColors.ControlText;
			Info1.SetForeColor(SystemColors.ControlText);
			Info2.SetForeColor(SystemColors.ControlText);
			Info3.SetForeColor(SystemColors.ControlText);
			Preview.ForeColor=SystemColors.ControlText;
			Preview.Info.SetForeColor(SystemColors.ControlText);
		}

		private void BackDefault_Click(object sender, System.EventArgs e)
		{
			// Back colour is reset on all three sets and on the preview's own info, the same as a
			// chosen colour.
			BackPreview.BackColor=SystemColors.Control;
			Info1.SetBackColor(SystemColors.Control);
			Info2.SetBackColor(SystemColors.Control);
			Info3.SetBackColor(SystemColors.Control);
			Preview.BackColor=SystemColors.Control;
			Preview.Info.SetBackColor(SystemColors.Control);
		}

		private void Preview_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		private void RadioSingleCommand_CheckedChanged(object sender, System.EventArgs e)
		{
			// CheckedChanged also fires on the radio being unchecked, so only the newly checked
			// one acts.
			if ( RadioSingleCommand.Checked )
			{
				Preview.Info=Info1;
				Case1.BringToFront();
				Preview.MakeMenu();
			}
		}

		private void RadioCommandWithParams_CheckedChanged(object sender, System.EventArgs e)
		{
			if ( RadioCommandWithParams.Checked )
			{
				Preview.Info=Info2;
				Case2.BringToFront();
				Preview.MakeMenu();
			}
		}

		private void RadioMenu_CheckedChanged(object sender, System.EventArgs e)
		{
			if ( RadioMenu.Checked )
			{
				Preview.Info=Info3;
				Case3.BringToFront();
				Preview.MakeMenu();
			}
		}

		private void C1Caption_TextChanged(object sender, System.EventArgs e)
		{
			if ( Updating ) return;
			// An empty caption makes the setup undefined; the preview goes back to its placeholder
			// text.
			if ( C1Caption.Text=="" )
			{
				// A command exactly one character longer than the prefix was built from a
				// one-letter caption, so clearing the caption clears it too; a longer, hand-edited
				// command is kept.
				if ( C1Command.Text.Length==Prefix.Length+1 )
				{
					// Changing the box here raises C1Command_TextChanged, which also clears
					// Info1.Command and Defined.
					C1Command.Text="";
					Info1.Command="";
				}
				Info1.Defined=false;
				Preview.Info=Info1;
				Preview.Text="Preview";
				return;
			}
			// Keeps the command following the caption while they still agree, so typing "ab" after
			// "a" turns "<prefix>a" into "<prefix>ab". Once the user edits the command to differ,
			// it is left alone; so is a command cut shorter than the prefix.
			if (
				(C1Command.Text=="" &
				 C1Caption.Text.Length==1)
				|| // OR
				(C1Command.Text.Length>=Prefix.Length && (
				(C1Caption.Text.StartsWith(
					C1Command.Text.Substring(Prefix.Length,C1Command.Text.Length-Prefix.Length)))
				|| // OR
				C1Command.Text.Substring(Prefix.Length,C1Command.Text.Length-Prefix.Length).StartsWith
				(C1Caption.Text)
				))
				)
			{
				// Setting the command box raises C1Command_TextChanged, so Info1.Command is
				// written there too before this line repeats it. Example with prefix P: caption
				// "a" and empty command give "Pa"; caption "ab" gives tail "a", and "ab" starts
				// with "a", so "Pab"; a command edited to "Pxyz" with caption "abc" fails both
				// tests and stays.
				C1Command.Text=Prefix+C1Caption.Text;
				Info1.Command=C1Command.Text;
			}
			Info1.Caption=C1Caption.Text;
			// Defined is only raised here; the empty-caption and empty-command branches are where
			// it is lowered.
			if ( (Info1.Caption.Length>0) & (Info1.Command.Length>0) )
			{
				Info1.Defined=true;
			}
			Preview.Info=Info1;
			Preview.Text=Info1.Caption;
		}

		private void C1Command_TextChanged(object sender, System.EventArgs e)
		{
			if ( Updating ) return;
			// Clearing the command makes the setup undefined but keeps the caption and the
			// preview's text.
			if ( C1Command.Text.Length==0 )
			{
				Info1.Defined=false;
				Info1.Command="";
				Preview.Info=Info1;
				return;
			}
			Info1.Command=C1Command.Text;
			if ( (Info1.Caption.Length>0) & (Info1.Command.Length>0) )
			{
				Info1.Defined=true;
			}
			Preview.Info=Info1;
		}

		private void C2Caption_TextChanged(object sender, System.EventArgs e)
		{
			if ( Updating ) return;
			if ( C2Caption.Text=="" )
			{
				// Same one-letter rule as C1Caption: a command of prefix plus one character goes
				// with its caption.
				if ( C2Command.Text.Length==Prefix.Length+1 )
				{
					C2Command.Text="";
					Info2.Command="";
				}
				Info2.Defined=false;
				Preview.Info=Info2;
				Preview.Text="Preview";
				return;
			}
			// Same caption-to-command tracking as the single-command case, applied to the
			// parameter-list setup.
			if (
				(C2Command.Text=="" &
				C2Caption.Text.Length==1)
				|| // OR
				(C2Command.Text.Length>=Prefix.Length && (
				(C2Caption.Text.StartsWith(
				C2Command.Text.Substring(Prefix.Length,C2Command.Text.Length-Prefix.Length)))
				|| // OR
				C2Command.Text.Substring(Prefix.Length,C2Command.Text.Length-Prefix.Length).StartsWith
				(C2Caption.Text)
				))
				)
			{
				C2Command.Text=Prefix+C2Caption.Text;
				Info2.Command=C2Command.Text;
			}
			Info2.Caption=C2Caption.Text;
			// A parameter button also needs at least one list entry before it counts as defined.
			if ( (Info2.Caption.Length>0) & (Info2.Command.Length>0) & (Info2.MenuItems.Count>0) )
			{
				Info2.Defined=true;
			}
			Preview.Info=Info2;
			Preview.Text=Info2.Caption;
		}

		private void C2Add_Click(object sender, System.EventArgs e)
		{
			// Both the shown text and the command are required before a parameter is added; a
			// parameter always sends to UO and never opens a submenu.
			if ( C2L1Text.Text.Length<1 | C2L1Command.Text.Length<1 )
			{
				MessageBox.Show("Please fill all required information first");
				return;
			}
			CustomButtonMenuItem item = new CustomButtonMenuItem();
			item.IsMenu=false;
			item.SendToUO=true;
			item.Text=C2L1Text.Text;
			item.Command=C2L1Command.Text;
			Info2.MenuItems.Add(item);
			// The list box gets the text at the same index the item took in Info2.MenuItems, which
			// keeps the two lists parallel.
			C2Menu.Items.Add(item.Text);
			if ( (Info2.Caption.Length>0) & (Info2.Command.Length>0) & (Info2.MenuItems.Count>0) )
			{
				Info2.Defined=true;
			}
			Preview.Info=Info2;
			Preview.MakeMenu();
		}

		private void C2Command_TextChanged(object sender, System.EventArgs e)
		{
			if ( Updating ) return;
			if ( C2Command.Text.Length==0 )
			{
				Info2.Defined=false;
				Info2.Command="";
				Preview.Info=Info2;
				Preview.MakeMenu();
				return;
			}
			Info2.Command=C2Command.Text;
			// Definedness is judged here from the caption box and the list box rather than from
			// Info2; the preview is only refreshed when the setup is complete.
			if ( (C2Caption.Text.Length>0) & (C2Menu.Items.Count>0) )
			{
				Info2.Defined=true;
				Preview.Info=Info2;
				Preview.MakeMenu();
			}
		}

		private void C2L1SameAsText_Click(object sender, System.EventArgs e)
		{
			// Copies the text unchanged, with no prefix, unlike C3L1SameAsText.
			C2L1Command.Text=C2L1Text.Text;
		}

		private void C2Up_Click(object sender, System.EventArgs e)
		{
			int index=C2Menu.SelectedIndex;
			// Nothing selected, a one-item list or the top item leave nothing to move up.
			if ( index==-1 ) return;
			if ( C2Menu.Items.Count==1 ) return;
			if ( index==0 ) return;
			// The list box and Info2.MenuItems are parallel lists; every swap, removal or edit
			// must touch both at the same index or selections will read the wrong item.
			string bak=(string)C2Menu.SelectedItem;
			C2Menu.Items[index]=C2Menu.Items[index-1];
			C2Menu.Items[index-1]=bak;
			// Setting SelectedIndex raises C2Menu_SelectedIndexChanged now, while Info2 still has
			// the old order, so the boxes briefly hold the neighbour's values until the explicit
			// call below.
			C2Menu.SelectedIndex=index-1;
			// Passing -1 as the last argument moves a first-level item rather than an item inside
			// a submenu.
			Info2.MoveMenuItem(true,index,-1);
			Preview.Info=Info2;
			Preview.MakeMenu();
			// Reloads the edit boxes from the item now selected, since setting SelectedIndex
			// programmatically is followed by this explicit call.
			C2Menu_SelectedIndexChanged(sender,e);
		}

		private void C2Down_Click(object sender, System.EventArgs e)
		{
			int index=C2Menu.SelectedIndex;
			if ( index==-1 ) return;
			if ( C2Menu.Items.Count==1 ) return;
			// The bottom item cannot move further down.
			if ( index==C2Menu.Items.Count-1 ) return;
			string bak=(string)C2Menu.SelectedItem;
			C2Menu.Items[index]=C2Menu.Items[index+1];
			C2Menu.Items[index+1]=bak;
			C2Menu.SelectedIndex=index+1;
			// false moves the item one place toward the end, matching the list-box swap above.
			Info2.MoveMenuItem(false,index,-1);
			Preview.Info=Info2;
			Preview.MakeMenu();
			C2Menu_SelectedIndexChanged(sender,e);
		}

		private void C2Remove_Click(object sender, System.EventArgs e)
		{
			int index=C2Menu.SelectedIndex;
			if ( index==-1 ) return;
			C2Menu.Items.RemoveAt(index);
			// Removing from the list box first may change its selection; Info2 is trimmed at the
			// same index right after so both keep the same length.
			Info2.MenuItems.RemoveAt(index);
			Preview.Info=Info2;
			Preview.MakeMenu();
			// After removal the selection may be -1, and the handler then empties the edit boxes.
			C2Menu_SelectedIndexChanged(sender,e);
		}

		private void C2Modify_Click(object sender, System.EventArgs e)
		{
			int index=C2Menu.SelectedIndex;
			if ( index==-1 ) return;
			// A modified item needs both fields, the same rule as adding one.
			if ( C2L1Command.Text.Length==0 | C2L1Text.Text.Length==0 )
			{
				MessageBox.Show("Please enter all the information required");
				return;
			}
			((CustomButtonMenuItem)Info2.MenuItems[index]).Command=C2L1Command.Text;
			((CustomButtonMenuItem)Info2.MenuItems[index]).Text=C2L1Text.Text;
			// Only the displayed text is replaced; the command lives only in Info2.
			C2Menu.Items[index]=C2L1Text.Text;
			Preview.Info=Info2;
			Preview.MakeMenu();
		}

		private void C2Menu_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Fills the edit boxes from Info2 by index, which relies on the list box and MenuItems
			// staying aligned.
			int index=C2Menu.SelectedIndex;
			if ( index==-1 )
			{
				C2L1Text.Text="";
				C2L1Command.Text="";
				return;
			}
			C2L1Text.Text=((CustomButtonMenuItem)Info2.MenuItems[index]).Text;
			C2L1Command.Text=((CustomButtonMenuItem)Info2.MenuItems[index]).Command;

		}

		private void C3L1Submenu_CheckedChanged(object sender, System.EventArgs e)
		{
			// A plain item needs a command, so its command box and copy button are usable; a
			// submenu item disables them until "Send to UO" is checked, through
			// C3L1Send_CheckedChanged.
			if ( !C3L1Submenu.Checked )
			{
				C3L1SameAsText.Enabled=true;
				C3L1Command.Enabled=true;
			}
			else
			{
				C3L1SameAsText.Enabled=false;
				C3L1Command.Enabled=false;
			}
			// Sending to UO is only a choice for a submenu item; a plain item always sends its
			// command, so the box is disabled for it.
			C3L1Send.Enabled=C3L1Submenu.Checked;
		}

		private void C3Caption_TextChanged(object sender, System.EventArgs e)
		{
			if ( Updating ) return;
			// The caption is stored and shown even when empty, unlike the other two cases.
			Info3.Caption=C3Caption.Text;
			Preview.Text=Info3.Caption;
			if ( Info3.Caption.Length==0 )
			{
				Info3.Defined=false;
				Preview.Info=Info3;
				return;
			}
			// A menu button needs a caption and at least one first-level item before it counts as
			// defined.
			if ( Info3.Caption.Length>0 && C3Level1.Items.Count>0 )
			{
				Info3.Defined=true;
				Preview.Info=Info3;
				Preview.MakeMenu();
			}
		}

		private void C3L1Send_CheckedChanged(object sender, System.EventArgs e)
		{
			// Ticking "Send to UO" on a submenu item enables its command box; unticking disables
			// it again.
			C3L1Command.Enabled=C3L1Send.Checked;
			C3L1SameAsText.Enabled=C3L1Send.Checked;
		}

		private void C3L1SameAsText_Click(object sender, System.EventArgs e)
		{
			// Unlike C2L1SameAsText, the prefix is put in front of the text here.
			C3L1Command.Text=Prefix;
			C3L1Command.Text+=C3L1Text.Text;
		}

		private void C3L1Add_Click(object sender, System.EventArgs e)
		{
			if ( C3L1Text.Text.Length==0 )
			{
				MessageBox.Show("Please enter a text that will be displayed by the menu");
				return;
			}
			// A command is required unless the item only opens a submenu without sending anything
			// itself.
			if ( C3L1Command.Text.Length==0 && !(C3L1Submenu.Checked && !C3L1Send.Checked)  )
			{
				MessageBox.Show("That menu configuration requires a command to be sent to UO");
				return;
			}
			CustomButtonMenuItem item = new CustomButtonMenuItem();
			item.Command=C3L1Command.Text;
			item.IsMenu=C3L1Submenu.Checked;
			item.SendToUO=C3L1Send.Checked;
			item.Text=C3L1Text.Text;
			Info3.MenuItems.Add(item);
			// The trailing "..." marks submenu items in the list only; the stored item text has no
			// suffix.
			if ( item.IsMenu )
				C3Level1.Items.Add(item.Text+"...");
			else
				C3Level1.Items.Add(item.Text);
			// Here only the caption is checked, since adding this item guarantees at least one
			// first-level item.
			if ( Info3.Caption.Length>0 )
			{
				Info3.Defined=true;
			}
			Preview.Info=Info3;
			Preview.MakeMenu();
			// Selecting the new item raises C3Level1_SelectedIndexChanged, which reloads the edit
			// boxes from it and fills or clears the second-level list.
			C3Level1.SelectedIndex=C3Level1.Items.Count-1;
		}

		private void C3L2SameAsText_Click(object sender, System.EventArgs e)
		{
			C3L2Command.Text=C3L2Text.Text;
			int index=C3Level1.SelectedIndex;
			// The second-level command gets the prefix only when the parent item does not itself
			// send to UO; otherwise the bare text is used.
			if ( index>-1 && !((CustomButtonMenuItem)Info3.MenuItems[index]).SendToUO )
			{
				// Example with prefix P: text "b" under a parent that does not send gives "Pb";
				// under a parent that sends it stays "b".
				C3L2Command.Text=Prefix+C3L2Command.Text;
			}
		}

		private void C3L2Add_Click(object sender, System.EventArgs e)
		{
			int index=C3Level1.SelectedIndex;
			if ( index==-1 )
				return;
			// Second-level entries may only be added under an item flagged as a submenu.
			if ( !((CustomButtonMenuItem)Info3.MenuItems[index]).IsMenu  )
			{
				MessageBox.Show("You can't add to an item that isn't defined as a menu");
				return;
			}
			// Both fields are needed; a second-level item always sends to UO and never opens a
			// further level.
			if ( C3L2Text.Text.Length==0 || C3L2Command.Text.Length==0 )
			{
				MessageBox.Show("Please fill in all the required information first");
				return;
			}
			CustomButtonMenuItem item = new CustomButtonMenuItem();
			item.Text=C3L2Text.Text;
			item.Command=C3L2Command.Text;
			item.IsMenu=false;
			item.SendToUO=true;
			((CustomButtonMenuItem)Info3.MenuItems[index]).MenuItems.Add(item);
			// Appended at the same index the item took in the parent's MenuItems, keeping C3Level2
			// aligned with the selected first-level item.
			C3Level2.Items.Add(item.Text);
			Preview.Info=Info3;
			Preview.MakeMenu();
		}

		private void C3Level1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int index=C3Level1.SelectedIndex;
			// With no first-level selection the second-level list is emptied, so it never shows
			// another item's entries.
			if ( index==-1 )
			{
				C3Level2.Items.Clear();
				return;
			}
			if ( ((CustomButtonMenuItem)Info3.MenuItems[index]).IsMenu )
			{
				// BeginUpdate and EndUpdate keep the list from repainting once per added entry.
				C3Level2.BeginUpdate();
				C3Level2.Items.Clear();
				foreach ( CustomButtonMenuItem subItem in ((CustomButtonMenuItem)Info3.MenuItems[index]).MenuItems )
				{
					C3Level2.Items.Add(subItem.Text);
				}
				C3Level2.EndUpdate();
			}
			else
				C3Level2.Items.Clear();
			// The edit boxes and check boxes are refilled from the stored item, not from the list
			// text, which carries the "..." suffix for submenus.
			CustomButtonMenuItem item=(CustomButtonMenuItem)Info3.MenuItems[index];
			C3L1Text.Text=item.Text;
			// A submenu that does not send to UO has no command to show, so the box is emptied.
			if ( (item.SendToUO && item.IsMenu) || !item.IsMenu )
				C3L1Command.Text=item.Command;
			else
				C3L1Command.Text="";
			// Changing this raises C3L1Submenu_CheckedChanged, which sets the Send box's Enabled
			// state; the lines below then set the command box to match the item.
			C3L1Submenu.Checked=item.IsMenu;
			if ( item.IsMenu  )
				C3L1Send.Checked=item.SendToUO;
			// The command box is enabled when the item has a command to edit: a plain item, or a
			// submenu that sends.
			if ( !item.IsMenu || ( item.IsMenu && item.SendToUO ) )
			{
				C3L1Command.Enabled=true;
				C3L1SameAsText.Enabled=true;
			}
			else
			{
				C3L1Command.Enabled=false;
				C3L1SameAsText.Enabled=false;
			}
		}

		private void C3Level2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Assumes a first-level item is selected whenever a second-level item is; C3Level2 is
			// only filled from a selected first-level item.
			int index=C3Level1.SelectedIndex;
			int index2=C3Level2.SelectedIndex;
			// No second-level selection leaves the second-level edit boxes as they are.
			if ( index2==-1 ) return;
			CustomButtonMenuItem item=(CustomButtonMenuItem)
				((CustomButtonMenuItem)Info3.MenuItems[index]).MenuItems[index2];
			C3L2Text.Text=item.Text;
			C3L2Command.Text=item.Command;
		}

		private void C3L1Modify_Click(object sender, System.EventArgs e)
		{
			int index=C3Level1.SelectedIndex;
			if ( index==-1 )
				return;
			// The text is always required; whether a command is required follows the check boxes.
			if ( C3L1Text.Text.Length==0 )
			{
				MessageBox.Show("Please enter a description for this menu item");
				return;
			}
			// Mirrors the add rule: a command is needed unless the item is a submenu that does not
			// send.
			if (  (C3L1Submenu.Checked && C3L1Send.Checked) || (! C3L1Submenu.Checked) )
			{
				if ( C3L1Command.Text.Length==0 )
				{
					MessageBox.Show("Please enter the command for this menu item");
					return;
				}
			}
			((CustomButtonMenuItem)Info3.MenuItems[index]).Command=C3L1Command.Text;
			((CustomButtonMenuItem)Info3.MenuItems[index]).IsMenu=C3L1Submenu.Checked;
			((CustomButtonMenuItem)Info3.MenuItems[index]).SendToUO=C3L1Send.Checked;
			((CustomButtonMenuItem)Info3.MenuItems[index]).Text=C3L1Text.Text;
			// The list text is rebuilt with the same "..." rule as adding, so the display follows
			// the new IsMenu value.
			if ( C3L1Submenu.Checked )
				C3Level1.Items[index]=C3L1Text.Text+"...";
			else
				C3Level1.Items[index]=C3L1Text.Text;
			Preview.Info=Info3;
			Preview.MakeMenu();
		}

		private void ButtonExport_Click(object sender, System.EventArgs e)
		{
			// Only XML files are offered, matching what ButtonImport_Click reads back.
			SaveFile.Filter="Xml Files (*.xml)|*.xml";
			if( SaveFile.ShowDialog()==DialogResult.OK ) 
			{
				try
				{
					// Exports whichever setup the preview currently shows, so the chosen action
					// type is the one saved.
					XmlSerializer readerWriter = new XmlSerializer(typeof(CustomButtonInfo));
					// The writer is closed even when Serialize throws, as the import closes its reader.
					using ( StreamWriter file=new StreamWriter( SaveFile.FileName ) )
					{
						readerWriter.Serialize(file, Preview.Info );
					}
				}
				catch(Exception ex)
				{
					// Any failure, including opening the file, is reported with full exception
					// details and the dialog stays open.
					MessageBox.Show("An error has occured while writing the file. Error details:\n\n"+ex.ToString());
				}
			}
		}

		/// <summary>
		/// Clears the single-command panel; UpdateInfo calls these with Updating raised, so the
		/// TextChanged handlers do not act on the emptied boxes.
		/// </summary>
		private void ClearCase1()
		{
			C1Command.Text="";
			C1Caption.Text="";
		}

		private void ClearCase2()
		{
			// Clears the parameter panel's list and all four of its text boxes.
			C2Menu.Items.Clear();
			C2Caption.Text="";
			C2Command.Text="";
			C2L1Command.Text="";
			C2L1Text.Text="";
		}

		private void ClearCase3()
		{
			C3Caption.Text="";
			C3Level1.Items.Clear();
			C3Level2.Items.Clear();
			C3L1Command.Text="";
			C3L1Text.Text="";
			// Unticking Send and then Submenu runs their CheckedChanged handlers, leaving the
			// command box enabled and Send disabled as for a plain item.
			C3L1Send.Checked=false;
			C3L1Send.Enabled=false;
			C3L1Submenu.Checked=false;
			C3L2Text.Text="";
			C3L2Command.Text="";
		}

		/// <summary>
		/// Loads Preview.Info into the form. Updating is set around the control changes so the
		/// TextChanged handlers do not rebuild the info objects from half-filled boxes.
		/// </summary>
		private void UpdateInfo()
		{
			// Colours and caption are taken from the loaded info before the switch, so the
			// swatches and preview match it whatever the action type.
			Preview.ForeColor=Preview.Info.GetForeColor();
			Preview.BackColor=Preview.Info.GetBackColor();
			Preview.Text=Preview.Info.Caption;
			ForePreview.BackColor=Preview.Info.GetForeColor();
			BackPreview.BackColor=Preview.Info.GetBackColor();
			Updating=true;
			// An action value outside the three cases leaves the controls and sets untouched,
			// apart from the colours above.
			switch( Preview.Info.Action ) 
			{
				case CustomButtonAction.SingleCommand: 
					// The loaded info becomes the set for its action type; the other two sets are
					// replaced by empty ones of their own type so switching type starts from blank.
					Info1=Preview.Info;
					Info2=new CustomButtonInfo();
					Info2.Action=CustomButtonAction.CommandWithParams;
					Info2.CommandPrefix=Prefix;
					Info3=new CustomButtonInfo();
					Info3.Action=CustomButtonAction.Menu;
					Info3.CommandPrefix=Prefix;
					// With Updating raised these assignments do not run C1Caption's tracking, so a
					// loaded command is shown exactly as stored.
					C1Command.Text=Info1.Command;
					C1Caption.Text=Info1.Caption;
					ClearCase2();
					ClearCase3();
					// Checking the radio runs its handler, which points Preview at Info1, already
					// the loaded object, and brings Case1 forward.
					RadioSingleCommand.Checked=true;
					break;
				case CustomButtonAction.CommandWithParams: 
					Info1=new CustomButtonInfo();
					Info1.Action=CustomButtonAction.SingleCommand;
					Info1.CommandPrefix=Prefix;
					Info2=Preview.Info;
					Info3=new CustomButtonInfo();
					Info3.Action=CustomButtonAction.Menu;
					Info3.CommandPrefix=Prefix;
					C2Caption.Text=Info2.Caption;
					C2Command.Text=Info2.Command;
					C2Menu.BeginUpdate();
					C2Menu.Items.Clear();
					foreach ( CustomButtonMenuItem item in Info2.MenuItems )
					{
						C2Menu.Items.Add(item.Text);
					}
					C2Menu.EndUpdate();
					// Selecting the first parameter raises C2Menu_SelectedIndexChanged, which is
					// not guarded by Updating, and fills the parameter edit boxes.
					if ( C2Menu.Items.Count>0 )
						C2Menu.SelectedIndex=0;
					ClearCase1();
					ClearCase3();
					RadioCommandWithParams.Checked=true;
					break;
				case CustomButtonAction.Menu:
					Info1=new CustomButtonInfo();
					Info1.Action=CustomButtonAction.SingleCommand;
					Info1.CommandPrefix=Prefix;
					Info2=new CustomButtonInfo();
					Info2.Action=CustomButtonAction.CommandWithParams;
					Info2.CommandPrefix=Prefix;
					Info3=Preview.Info;
					C3Caption.Text=Info3.Caption;
					C3Level1.BeginUpdate();
					C3Level1.Items.Clear();
					foreach ( CustomButtonMenuItem item in Info3.MenuItems )
					{
						// Submenu items get the same "..." suffix as items added through C3L1Add.
						if ( item.IsMenu )
							C3Level1.Items.Add(item.Text+"...");
						else
							C3Level1.Items.Add(item.Text);
					}
					C3Level1.EndUpdate();
					// Selecting the first item raises C3Level1_SelectedIndexChanged, filling the
					// first-level boxes and the second-level list from it.
					if ( C3Level1.Items.Count>0 )
						C3Level1.SelectedIndex=0;
					ClearCase1();
					ClearCase2();
					// Setting the radio button runs its handler, which points the preview at the
					// matching info and brings the right panel to the front.
					RadioMenu.Checked=true;
					break;
			}
			Updating=false;
			// Built after Updating is cleared, so the menu reflects the fully loaded info.
			Preview.MakeMenu();
		}

		private void ButtonImport_Click(object sender, System.EventArgs e)
		{
			// Only an explicit No stops here; the box offers just Yes and No.
			DialogResult result = MessageBox.Show(this,"This will erase any information you have entered. Do you want to continue?","Confirm import",MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if ( result==DialogResult.No ) return;
			// Only XML files are offered, the format ButtonExport_Click writes.
			OpenFile.Filter="XmlFile (*.xml)|*.xml";
			if( OpenFile.ShowDialog()==DialogResult.OK ) 
			{
				try
				{
					XmlSerializer readerWriter = new XmlSerializer(typeof(CustomButtonInfo));
					XmlReaderSettings settings = new XmlReaderSettings();
					// DTDs are refused and no resolver is given, so an imported file cannot pull
					// in external entities or documents.
					settings.DtdProcessing = DtdProcessing.Prohibit;
					settings.XmlResolver = null;
					using ( StreamReader file=new StreamReader(OpenFile.FileName) )
					using ( XmlReader reader=XmlReader.Create(file, settings) )
					{
						// The deserialized info replaces Preview.Info before UpdateInfo runs,
						// since UpdateInfo reads its source from there.
						Preview.Info=(CustomButtonInfo)readerWriter.Deserialize(reader);
					}
					// Called only after deserializing succeeds; a bad file leaves the current
					// setup in place.
					UpdateInfo();
				}
				catch(Exception ex)
				{
					MessageBox.Show("An error has occurred while reading the file. Error details:\n\n"+ex.ToString());
				}
			}
		}

		private void C3L2Modify_Click(object sender, System.EventArgs e)
		{
			int index=C3Level1.SelectedIndex;
			int index2=C3Level2.SelectedIndex;
			// Both a first-level and a second-level item must be selected.
			if ( index==-1 || index2==-1 )
				return;
			if ( C3L2Command.Text.Length==0 || C3L2Text.Text.Length==0 )
			{
				MessageBox.Show("Please enter all the information required before modifying");
				return;
			}
			((CustomButtonMenuItem)(((CustomButtonMenuItem)
				Info3.MenuItems[index]).MenuItems[index2])).Text=C3L2Text.Text;
			((CustomButtonMenuItem)(((CustomButtonMenuItem)
				Info3.MenuItems[index]).MenuItems[index2])).Command=C3L2Command.Text;
			// Only the display text changes in the list; the command is stored only in the item.
			C3Level2.Items[index2]=C3L2Text.Text;
			Preview.Info=Info3;
			Preview.MakeMenu();
		}

		private void C3L1Up_Click(object sender, System.EventArgs e)
		{
			int index=C3Level1.SelectedIndex;
			// Covers both no selection (-1) and the first item (0).
			if ( index<1 ) return;
			string bak=(string)C3Level1.SelectedItem;
			C3Level1.Items[index]=C3Level1.Items[index-1];
			C3Level1.Items[index-1]=bak;
			Info3.MoveMenuItem(true,index,-1);
			Preview.Info=Info3;
			Preview.MakeMenu();
			// Set after the lists are swapped so the moved item stays selected, which also reloads
			// its edit boxes.
			C3Level1.SelectedIndex=index-1;
		}

		private void C3L1Down_Click(object sender, System.EventArgs e)
		{
			int index=C3Level1.SelectedIndex;
			// Nothing selected or the last item selected leaves nothing to move down.
			if ( index==-1 || index==C3Level1.Items.Count-1) return;
			string bak=(string)C3Level1.SelectedItem;
			C3Level1.Items[index]=C3Level1.Items[index+1];
			C3Level1.Items[index+1]=bak;
			Info3.MoveMenuItem(false,index,-1);
			Preview.Info=Info3;
			Preview.MakeMenu();
			// Set after MoveMenuItem, so the selection handler reloads the moved item rather than
			// its former neighbour.
			C3Level1.SelectedIndex=index+1;
		}

		private void C3L1Remove_Click(object sender, System.EventArgs e)
		{
			int index=C3Level1.SelectedIndex;
			if ( index==-1 ) return;
			// The second-level list is not rebuilt here; the preview is rebuilt from Info3 below.
			C3Level1.Items.RemoveAt(index);
			// Removing a first-level item also drops its submenu entries, held inside the item.
			Info3.MenuItems.RemoveAt(index);
			Preview.Info=Info3;
			Preview.MakeMenu();
		}

		private void C3L2Up_Click(object sender, System.EventArgs e)
		{
			int index=C3Level1.SelectedIndex;
			int index2=C3Level2.SelectedIndex;
			if ( index==-1 ) return;
			// Nothing selected or the first entry selected leaves nothing to move up.
			if ( index2<1 ) return;
			string bak=(string)C3Level2.SelectedItem;
			C3Level2.Items[index2]=C3Level2.Items[index2-1];
			C3Level2.Items[index2-1]=bak;
			// Passing both indices moves an item inside the submenu of first-level item index.
			Info3.MoveMenuItem(true,index,index2);
			// Selection follows the moved entry, and its handler reads the already moved item into
			// the edit boxes.
			C3Level2.SelectedIndex=index2-1;
			Preview.Info=Info3;
			Preview.MakeMenu();
		}

		private void C3L2Down_Click(object sender, System.EventArgs e)
		{
			int index=C3Level1.SelectedIndex;
			int index2=C3Level2.SelectedIndex;
			if ( index==-1 ) return;
			// Nothing selected or the last entry selected leaves nothing to move down.
			if ( index2==-1 || index2==C3Level2.Items.Count-1 ) return;
			string bak=(string)C3Level2.SelectedItem;
			C3Level2.Items[index2]=C3Level2.Items[index2+1];
			C3Level2.Items[index2+1]=bak;
			// false moves the entry one place toward the end inside the submenu of first-level
			// item index.
			Info3.MoveMenuItem(false,index,index2);
			C3Level2.SelectedIndex=index2+1;
			Preview.Info=Info3;
			Preview.MakeMenu();
		}

		private void C3L2Remove_Click(object sender, System.EventArgs e)
		{
			int index=C3Level1.SelectedIndex;
			int index2=C3Level2.SelectedIndex;
			if ( index==-1 || index2==-1 ) return;
			// The list box and the parent item's MenuItems are trimmed at the same index so they
			// stay aligned.
			C3Level2.Items.RemoveAt(index2);
			((CustomButtonMenuItem)Info3.MenuItems[index]).MenuItems.RemoveAt(index2);
			Preview.Info=Info3;
			Preview.MakeMenu();
		}
	}
}
