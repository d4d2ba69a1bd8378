/*
 * A modal form that lets the user point the program at an Ultima Online installation folder, or
 * choose to load no game data. Four panels share one spot on the form, and each constructor
 * overload, chosen only by its parameter type, brings one of them to the front. The static
 * Get2DFolder and Get3DFolder read each client's ExePath from the local machine registry and
 * return its folder, which feeds the suggestions and radio captions. The event handlers all write
 * the shared selectedPath field, and the caller reads it through SelectedFolder once the dialog
 * closes. ButtonOK starts disabled, and most handlers enable it once a choice exists.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;

namespace Box.Helpers
{
	/// <summary>
	/// Summary description for FolderWizard.
	/// </summary>
	public class FolderWizard : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton Radio2D;
		private System.Windows.Forms.RadioButton Radio3D;
		private System.Windows.Forms.RadioButton RadioNone;
		private System.Windows.Forms.LinkLabel CustomPath;
		private System.Windows.Forms.Panel PanelChoice;
		private System.Windows.Forms.FolderBrowserDialog BrowseFolder;
		private System.Windows.Forms.RadioButton RadioCustom;
		private System.Windows.Forms.Panel PanelNone;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button NoneNoGameData;
		private System.Windows.Forms.LinkLabel NoneCustomPath;
		private System.Windows.Forms.Button ButtonOK;
		private System.Windows.Forms.Panel PanelWizard;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button Suggest2D;
		private System.Windows.Forms.Button Suggest3D;
		private System.Windows.Forms.Label Suggest2DPath;
		private System.Windows.Forms.Label Suggest3DPath;
		private System.Windows.Forms.Button WizardNoGameData;
		private System.Windows.Forms.LinkLabel CurrentFolder;
		private System.Windows.Forms.Panel PanelWrong;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button WrongNoGameData;
		private System.Windows.Forms.LinkLabel NewFolder;
		/// <summary>
		/// The one result shared by every panel's handlers. Each handler overwrites it, so the last
		/// action before the dialog closes decides the value.
		/// </summary>
		private string selectedPath = "";
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Shows the panel for when no installation was found. All four panels sit at the same spot
		/// and size, so the one brought to the front is the one the user sees.
		/// </summary>
		public FolderWizard()
		{
			// InitializeComponent creates every panel, so it must run before any panel is brought
			// to the front.
			InitializeComponent();

			PanelNone.BringToFront();
			
		}
		/// <summary>
		/// Shows the panel saying the configured folder is not a valid installation. Only the
		/// parameter's type picks this overload; its value is never read.
		/// </summary>
		public FolderWizard(int WrongFolder)
		{
			InitializeComponent();
			PanelWrong.BringToFront();
			
		}
        /// <summary>
        /// Returns the 2D client's folder with a trailing backslash, or an empty string if the
        /// registry key, the ExePath value or the file it names is missing.
        /// </summary>
        public static string Get2DFolder()
        {
            RegistryKey key = null;
            string exePath = "";
            try
            {
                // OpenSubKey returns null when the key is absent, so the GetValue call then throws
                // and the catch below turns that into an empty result.
                key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Origin Worlds Online\Ultima Online\1.0");
                // If ExePath holds something other than a string, the cast throws, and the catch
                // below also turns that into an empty result.
                exePath = (string)key.GetValue("ExePath");
                key.Close();
            }
            catch (Exception)
            {
                return "";
            }
            // File.Exists returns false for a null path, which covers a key that exists without an
            // ExePath value.
            if (!File.Exists(exePath))
            {
                return "";
            }
            string folder = null;
            try
            {
                // GetDirectoryName throws on a malformed path. The empty catch leaves folder null,
                // so the method falls through to the empty return.
                folder = Path.GetDirectoryName(exePath);
            }
            catch
            {
            }
            // For example, C:\UO\client.exe gives C:\UO, which is returned as C:\UO\. A file at a
            // drive root, such as C:\client.exe, gives C:\, which already ends in the separator
            // and is returned unchanged.
            if (folder != null)
            {
                // Adds the separator only when it is missing, so callers can always append a file
                // name directly.
                if (folder.EndsWith(@"\"))
                {
                    return folder;
                }
                return (folder + @"\");
            }
            return "";
        }
        /// <summary>
        /// Same as Get2DFolder, but it reads the 3D client's registry key.
        /// </summary>
        public static string Get3DFolder()
        {
            RegistryKey key = null;
            string exePath = "";
            try
            {
                // Only this key name differs from Get2DFolder. The null, missing-file and
                // separator handling below is the same.
                key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Origin Worlds Online\Ultima Online Third Dawn\1.0");
                exePath = (string)key.GetValue("ExePath");
                key.Close();
            }
            catch (Exception)
            {
                return "";
            }
            if (!File.Exists(exePath))
            {
                return "";
            }
            string folder = null;
            try
            {
                folder = Path.GetDirectoryName(exePath);
            }
            catch
            {
            }
            if (folder != null)
            {
                if (folder.EndsWith(@"\"))
                {
                    return folder;
                }
                return (folder + @"\");
            }
            return "";
        }		
		/// <summary>
		/// Shows the wizard panel with the current folder and the detected 2D and 3D folders. OK is
		/// enabled at once, so if the user picks nothing SelectedFolder stays empty.
		/// </summary>
		public FolderWizard(string CurrentUOFolder)
		{
			InitializeComponent();
			
			//Assign current path
			CurrentFolder.Text=CurrentUOFolder;
			
			//Get suggestions
			string Folder2D = Get2DFolder();
			string Folder3D = Get3DFolder();
			
			//See if 2D is installed
			if (Folder2D.Length>0)
			{
				// The label text is the exact value Suggest2D_Click later copies into
				// selectedPath, trailing backslash included.
				Suggest2DPath.Text = Folder2D;
				// A suggestion button is enabled only when its path was found, so the "Not
				// installed" text can never become the selection.
				Suggest2D.Enabled = true;
			}
			else
			{
				Suggest2DPath.Text = "Not installed";
			}

			//See if 3D is installed
			if (Folder3D.Length>0)
			{
				Suggest3DPath.Text = Folder3D;
				Suggest3D.Enabled = true;
			}
			else
			{
				Suggest3DPath.Text = "Not installed";
			}
			// Both suggestion lookups have run by this point, so the buttons' enabled states are
			// final before the panel is shown.
			PanelWizard.BringToFront();
			ButtonOK.Enabled = true;
		}
		/// <summary>
		/// Shows the choice panel. The radio captions are the detected folders and may be empty
		/// strings; the parameter's value is never read.
		/// </summary>
		public FolderWizard(bool NotYetUsed)
		{
			InitializeComponent();
			Radio2D.Text = FolderWizard.Get2DFolder();
			Radio3D.Text = FolderWizard.Get3DFolder();
			PanelChoice.BringToFront();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// InitializeComponent never assigns components, so it stays null. Only base.Dispose
			// releases the form and its child controls.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FolderWizard));
			this.PanelChoice = new System.Windows.Forms.Panel();
			this.CustomPath = new System.Windows.Forms.LinkLabel();
			this.RadioNone = new System.Windows.Forms.RadioButton();
			this.RadioCustom = new System.Windows.Forms.RadioButton();
			this.Radio3D = new System.Windows.Forms.RadioButton();
			this.Radio2D = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.ButtonOK = new System.Windows.Forms.Button();
			this.BrowseFolder = new System.Windows.Forms.FolderBrowserDialog();
			this.PanelNone = new System.Windows.Forms.Panel();
			this.NoneNoGameData = new System.Windows.Forms.Button();
			this.NoneCustomPath = new System.Windows.Forms.LinkLabel();
			this.label2 = new System.Windows.Forms.Label();
			this.PanelWizard = new System.Windows.Forms.Panel();
			this.WizardNoGameData = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.Suggest3DPath = new System.Windows.Forms.Label();
			this.Suggest2DPath = new System.Windows.Forms.Label();
			this.Suggest3D = new System.Windows.Forms.Button();
			this.Suggest2D = new System.Windows.Forms.Button();
			this.CurrentFolder = new System.Windows.Forms.LinkLabel();
			this.label3 = new System.Windows.Forms.Label();
			this.PanelWrong = new System.Windows.Forms.Panel();
			this.WrongNoGameData = new System.Windows.Forms.Button();
			this.NewFolder = new System.Windows.Forms.LinkLabel();
			this.label4 = new System.Windows.Forms.Label();
			this.PanelChoice.SuspendLayout();
			this.PanelNone.SuspendLayout();
			this.PanelWizard.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.PanelWrong.SuspendLayout();
			this.SuspendLayout();
			// 
			// PanelChoice
			// 
			this.PanelChoice.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.CustomPath,
																					  this.RadioNone,
																					  this.RadioCustom,
																					  this.Radio3D,
																					  this.Radio2D,
																					  this.label1});
			this.PanelChoice.Location = new System.Drawing.Point(8, 8);
			this.PanelChoice.Name = "PanelChoice";
			this.PanelChoice.Size = new System.Drawing.Size(360, 160);
			this.PanelChoice.TabIndex = 0;
			// 
			// CustomPath
			// 
			this.CustomPath.Cursor = System.Windows.Forms.Cursors.Hand;
			this.CustomPath.Location = new System.Drawing.Point(22, 104);
			this.CustomPath.Name = "CustomPath";
			this.CustomPath.Size = new System.Drawing.Size(328, 23);
			this.CustomPath.TabIndex = 6;
			this.CustomPath.TabStop = true;
			this.CustomPath.Text = "Choose a custom folder";
			this.CustomPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.CustomPath.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.CustomPath_LinkClicked);
			// 
			// RadioNone
			// 
			this.RadioNone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.RadioNone.Location = new System.Drawing.Point(8, 128);
			this.RadioNone.Name = "RadioNone";
			this.RadioNone.Size = new System.Drawing.Size(344, 24);
			this.RadioNone.TabIndex = 5;
			this.RadioNone.Text = "Don\'t load game data (not recommended)";
			this.RadioNone.CheckedChanged += new System.EventHandler(this.RadioNone_CheckedChanged);
			// 
			// RadioCustom
			// 
			this.RadioCustom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.RadioCustom.Location = new System.Drawing.Point(8, 104);
			this.RadioCustom.Name = "RadioCustom";
			this.RadioCustom.Size = new System.Drawing.Size(16, 24);
			this.RadioCustom.TabIndex = 3;
			this.RadioCustom.CheckedChanged += new System.EventHandler(this.RadioCustom_CheckedChanged);
			// 
			// Radio3D
			// 
			this.Radio3D.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Radio3D.Location = new System.Drawing.Point(8, 80);
			this.Radio3D.Name = "Radio3D";
			this.Radio3D.Size = new System.Drawing.Size(344, 24);
			this.Radio3D.TabIndex = 2;
			this.Radio3D.CheckedChanged += new System.EventHandler(this.Radio3D_CheckedChanged);
			// 
			// Radio2D
			// 
			this.Radio2D.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Radio2D.Location = new System.Drawing.Point(8, 56);
			this.Radio2D.Name = "Radio2D";
			this.Radio2D.Size = new System.Drawing.Size(344, 24);
			this.Radio2D.TabIndex = 1;
			this.Radio2D.CheckedChanged += new System.EventHandler(this.Radio2D_CheckedChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(344, 48);
			this.label1.TabIndex = 0;
			this.label1.Text = "Two valid installations of Ultima Online have been found on your system. Please c" +
				"hoose which installation Pandora\'s Box should use to retrieve hues, maps and art " +
				"files. ";
			// 
			// ButtonOK
			// 
			this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ButtonOK.Enabled = false;
			this.ButtonOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.ButtonOK.Location = new System.Drawing.Point(148, 176);
			this.ButtonOK.Name = "ButtonOK";
			this.ButtonOK.Size = new System.Drawing.Size(72, 23);
			this.ButtonOK.TabIndex = 4;
			this.ButtonOK.Text = "OK";
			// 
			// PanelNone
			// 
			this.PanelNone.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.NoneNoGameData,
																					this.NoneCustomPath,
																					this.label2});
			this.PanelNone.Location = new System.Drawing.Point(8, 8);
			this.PanelNone.Name = "PanelNone";
			this.PanelNone.Size = new System.Drawing.Size(360, 160);
			this.PanelNone.TabIndex = 5;
			// 
			// NoneNoGameData
			// 
			this.NoneNoGameData.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.NoneNoGameData.Location = new System.Drawing.Point(8, 128);
			this.NoneNoGameData.Name = "NoneNoGameData";
			this.NoneNoGameData.Size = new System.Drawing.Size(344, 23);
			this.NoneNoGameData.TabIndex = 2;
			this.NoneNoGameData.Text = "Ultima Online isn\'t installed (Don\'t read game data)";
			this.NoneNoGameData.Click += new System.EventHandler(this.NoGameData_Click);
			// 
			// NoneCustomPath
			// 
			this.NoneCustomPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.NoneCustomPath.Cursor = System.Windows.Forms.Cursors.Hand;
			this.NoneCustomPath.Location = new System.Drawing.Point(8, 80);
			this.NoneCustomPath.Name = "NoneCustomPath";
			this.NoneCustomPath.Size = new System.Drawing.Size(344, 23);
			this.NoneCustomPath.TabIndex = 1;
			this.NoneCustomPath.TabStop = true;
			this.NoneCustomPath.Text = "Click to choose your Ultima Online folder.";
			this.NoneCustomPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.NoneCustomPath.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.NoneCustomPath_LinkClicked);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(344, 56);
			this.label2.TabIndex = 0;
			this.label2.Text = "Pandora\'s Box could not detect any valid installations of Ultima Online on your s" +
				"ystem. You can provide the location of Ultima Online manually, or proceed withou" +
				"t reading game information (This will disable the hue chooser, the travel map an" +
				"d the item preview).";
			// 
			// PanelWizard
			// 
			this.PanelWizard.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.WizardNoGameData,
																					  this.groupBox1,
																					  this.CurrentFolder,
																					  this.label3});
			this.PanelWizard.Location = new System.Drawing.Point(8, 8);
			this.PanelWizard.Name = "PanelWizard";
			this.PanelWizard.Size = new System.Drawing.Size(360, 160);
			this.PanelWizard.TabIndex = 6;
			// 
			// WizardNoGameData
			// 
			this.WizardNoGameData.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.WizardNoGameData.Location = new System.Drawing.Point(8, 132);
			this.WizardNoGameData.Name = "WizardNoGameData";
			this.WizardNoGameData.Size = new System.Drawing.Size(344, 23);
			this.WizardNoGameData.TabIndex = 3;
			this.WizardNoGameData.Text = "Ultima Online isn\'t installed (Don\'t read game data)";
			this.WizardNoGameData.Click += new System.EventHandler(this.NoGameData_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.Suggest3DPath,
																					this.Suggest2DPath,
																					this.Suggest3D,
																					this.Suggest2D});
			this.groupBox1.Location = new System.Drawing.Point(8, 48);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(344, 80);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Suggestions";
			// 
			// Suggest3DPath
			// 
			this.Suggest3DPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Suggest3DPath.Location = new System.Drawing.Point(56, 48);
			this.Suggest3DPath.Name = "Suggest3DPath";
			this.Suggest3DPath.Size = new System.Drawing.Size(280, 23);
			this.Suggest3DPath.TabIndex = 3;
			this.Suggest3DPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Suggest2DPath
			// 
			this.Suggest2DPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Suggest2DPath.Location = new System.Drawing.Point(56, 16);
			this.Suggest2DPath.Name = "Suggest2DPath";
			this.Suggest2DPath.Size = new System.Drawing.Size(280, 23);
			this.Suggest2DPath.TabIndex = 2;
			this.Suggest2DPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Suggest3D
			// 
			this.Suggest3D.Enabled = false;
			this.Suggest3D.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.Suggest3D.Location = new System.Drawing.Point(8, 48);
			this.Suggest3D.Name = "Suggest3D";
			this.Suggest3D.Size = new System.Drawing.Size(40, 23);
			this.Suggest3D.TabIndex = 1;
			this.Suggest3D.Text = "3D";
			this.Suggest3D.Click += new System.EventHandler(this.Suggest3D_Click);
			// 
			// Suggest2D
			// 
			this.Suggest2D.Enabled = false;
			this.Suggest2D.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.Suggest2D.Location = new System.Drawing.Point(8, 16);
			this.Suggest2D.Name = "Suggest2D";
			this.Suggest2D.Size = new System.Drawing.Size(40, 23);
			this.Suggest2D.TabIndex = 0;
			this.Suggest2D.Text = "2D";
			this.Suggest2D.Click += new System.EventHandler(this.Suggest2D_Click);
			// 
			// CurrentFolder
			// 
			this.CurrentFolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.CurrentFolder.Cursor = System.Windows.Forms.Cursors.Hand;
			this.CurrentFolder.Location = new System.Drawing.Point(8, 24);
			this.CurrentFolder.Name = "CurrentFolder";
			this.CurrentFolder.Size = new System.Drawing.Size(344, 23);
			this.CurrentFolder.TabIndex = 1;
			this.CurrentFolder.TabStop = true;
			this.CurrentFolder.Text = "linkLabel1";
			this.CurrentFolder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.CurrentFolder.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.CurrentFolder_LinkClicked);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 8);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(344, 16);
			this.label3.TabIndex = 0;
			this.label3.Text = "The currently selected folder is (click to change):";
			// 
			// PanelWrong
			// 
			this.PanelWrong.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.WrongNoGameData,
																					  this.NewFolder,
																					  this.label4});
			this.PanelWrong.Location = new System.Drawing.Point(8, 8);
			this.PanelWrong.Name = "PanelWrong";
			this.PanelWrong.Size = new System.Drawing.Size(360, 160);
			this.PanelWrong.TabIndex = 7;
			// 
			// WrongNoGameData
			// 
			this.WrongNoGameData.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.WrongNoGameData.Location = new System.Drawing.Point(8, 120);
			this.WrongNoGameData.Name = "WrongNoGameData";
			this.WrongNoGameData.Size = new System.Drawing.Size(344, 23);
			this.WrongNoGameData.TabIndex = 4;
			this.WrongNoGameData.Text = "Ultima Online isn\'t installed (Don\'t read game data)";
			this.WrongNoGameData.Click += new System.EventHandler(this.NoGameData_Click);
			// 
			// NewFolder
			// 
			this.NewFolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.NewFolder.Cursor = System.Windows.Forms.Cursors.Hand;
			this.NewFolder.Location = new System.Drawing.Point(8, 80);
			this.NewFolder.Name = "NewFolder";
			this.NewFolder.Size = new System.Drawing.Size(344, 23);
			this.NewFolder.TabIndex = 2;
			this.NewFolder.TabStop = true;
			this.NewFolder.Text = "Click to select a new folder";
			this.NewFolder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.NewFolder.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.NewFolder_LinkClicked);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 8);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(344, 64);
			this.label4.TabIndex = 0;
			this.label4.Text = "The Ultima Online folder found in Pandroa\'s Box options doesn\'t appear to correspo" +
				"nd to a valid installation of Ultima Online. Please select a new Ultima Online f" +
				"older or proceed without loading game data.";
			// 
			// FolderWizard
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(376, 206);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.PanelWizard,
																		  this.PanelNone,
																		  this.PanelChoice,
																		  this.ButtonOK,
																		  this.PanelWrong});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FolderWizard";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "UO Folder Configuration";
			this.TopMost = true;
			this.PanelChoice.ResumeLayout(false);
			this.PanelNone.ResumeLayout(false);
			this.PanelWizard.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.PanelWrong.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

#region Properties
		/// <summary>
		/// Holds the chosen folder, the string "none" when game data should not be loaded, or an
		/// empty string if nothing was chosen.
		/// </summary>
		public string SelectedFolder 
		{
			get
			{
				return selectedPath;
			}
		}
#endregion
#region Events

		private void CustomPath_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Cancelling the browser leaves the caption, the radio and selectedPath unchanged.
			if ( BrowseFolder.ShowDialog() == DialogResult.OK )
			{
				// The text is set before checking the radio, so RadioCustom_CheckedChanged sees a
				// path and does not open the browser a second time. With the radio already
				// checked no event runs, so the path is taken here too.
				CustomPath.Text = BrowseFolder.SelectedPath;
				RadioCustom.Checked = true;
				selectedPath = CustomPath.Text;
			}
		}

		private void Radio2D_CheckedChanged(object sender, System.EventArgs e)
		{
			// Switching radios raises CheckedChanged on both the radio losing its check and the
			// one gaining it. This test lets only the newly checked radio write selectedPath.
			if ( Radio2D.Checked ) 
			{
				selectedPath = Radio2D.Text;	
				ButtonOK.Enabled = true;
			}
		}

		private void Radio3D_CheckedChanged(object sender, System.EventArgs e)
		{
			// Same as the 2D radio: only the newly checked radio takes its caption as the path.
			if ( Radio3D.Checked ) 
			{
				selectedPath = Radio3D.Text;	
				ButtonOK.Enabled = true;
			}
		}

		private void RadioCustom_CheckedChanged(object sender, System.EventArgs e)
		{
			if ( RadioCustom.Checked )
			{
				// The caption still has its default text only if no folder has been browsed yet,
				// so one is asked for here.
				if ( CustomPath.Text == "Choose a custom folder" )
				{
					if ( BrowseFolder.ShowDialog() == DialogResult.OK )
					{
						CustomPath.Text = BrowseFolder.SelectedPath;
					}
					else
					{
						// Unchecking raises this handler again, but Checked is false by then, so
						// nothing further runs.
						RadioCustom.Checked = false;
						return;
					}
				}
				// Reached after a successful browse, and also when the radio is checked again
				// after a path was already chosen. In that case the earlier path is reused without
				// asking again.
				selectedPath = CustomPath.Text;
				ButtonOK.Enabled = true;
			}
		}

		private void RadioNone_CheckedChanged(object sender, System.EventArgs e)
		{
			if ( RadioNone.Checked )
			{
				// This is the same marker that NoGameData_Click writes, so the caller sees one
				// value for both ways of skipping game data.
				selectedPath = "none";
				ButtonOK.Enabled = true;
			}
		}

		private void NoneCustomPath_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if ( BrowseFolder.ShowDialog() == DialogResult.OK )
			{
				// On the no-installation panel this link is the only way to pick a folder, so OK
				// stays disabled until a browse succeeds.
				selectedPath = BrowseFolder.SelectedPath;
				NoneCustomPath.Text = selectedPath;
				ButtonOK.Enabled = true;
			}
		}

		/// <summary>
		/// Wired to the "isn't installed" button of three panels: WizardNoGameData, NoneNoGameData
		/// and WrongNoGameData. It sets the "none" result and closes with OK in one step.
		/// </summary>
		private void NoGameData_Click(object sender, System.EventArgs e)
		{
			selectedPath= "none";
			// The result is set directly here, so this path works even while ButtonOK is still
			// disabled.
			DialogResult = DialogResult.OK;
			this.Close();
		}

		private void CurrentFolder_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// OK is not touched here, because the string constructor has already enabled it.
			if ( BrowseFolder.ShowDialog() == DialogResult.OK )
			{
				selectedPath = BrowseFolder.SelectedPath;
				CurrentFolder.Text = selectedPath;
			}
		}

		private void Suggest2D_Click(object sender, System.EventArgs e)
		{
			// The path is copied from the label, so it keeps the trailing backslash that
			// Get2DFolder added. A browsed folder is stored exactly as the dialog returns it.
			selectedPath = Suggest2DPath.Text ;
			CurrentFolder.Text = selectedPath;
		}

		private void Suggest3D_Click(object sender, System.EventArgs e)
		{
			// Mirrors Suggest2D_Click for the 3D suggestion, and also updates the current-folder
			// link to match.
			selectedPath = Suggest3DPath.Text ;
			CurrentFolder.Text = selectedPath;
		}		

		private void NewFolder_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// This works like the no-installation panel's link, but for the panel shown when the
			// configured folder is wrong. OK is enabled only after a folder has actually been
			// picked.
			if ( BrowseFolder.ShowDialog() == DialogResult.OK )
			{
				selectedPath = BrowseFolder.SelectedPath;
				NewFolder.Text = selectedPath;
				ButtonOK.Enabled = true;
			}
		}

#endregion

	}
}
