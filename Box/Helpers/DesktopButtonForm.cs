/*
 * Shows a small, always-on-top tool window that holds a drag handle and a button filling the rest
 * of it. Dragging the handle moves the window, and dragging near the right edge of the button or
 * form changes its width. The two gestures share the Start point and use separate flags that are
 * set on mouse down and cleared on mouse up. When a gesture ends, the new location or width is
 * written to the Info of the button's parent. WndProc puts the window back at the top after each
 * position change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Box.Helpers
{
    public partial class DesktopButtonForm : Form
    {
        #region Win32
        private const int WM_WINDOWPOSCHANGING = 0x0046;
        private const int WM_WINDOWPOSCHANGED = 0x0047;
        private const int SWP_NOOWNERZORDER = 0x0200;
        private const int HWND_TOPMOST = -0x0001;

        [DllImport("user32.dll")]
        private static extern bool SetWindowPos(
            IntPtr hWnd,
            int hWndInsertAfter,
            int X,
            int Y,
            int cx,
            int cy,
            uint uFlags);

        private const int WM_ACTIVATEAPP = 28;
        #endregion

        public CustomButton TheButton;
        private PictureBox handle;

        public DesktopButtonForm()
        {
            // This must run first because it creates TheButton, which the last line of the
            // constructor uses.
            InitializeComponent();

            // We make this window always have no parent.
            this.Parent = null;
            this.TopMost = true;

            this.BringToFront();
            this.TheButton.Info.Status = ButtonStatus.Child;
        }

        #region Designer code
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The 60x20 client area is split into the 8-pixel handle at x 0 and the 52-pixel button at
        /// x 8. The button is anchored on all four sides, so it stretches when Width changes, while
        /// the handle keeps its width.
        /// </summary>
        private void InitializeComponent()
        {
            ResourceManager resources = new ResourceManager(typeof(DesktopButtonForm));
            
            this.handle = new System.Windows.Forms.PictureBox();
            this.TheButton = new Box.Helpers.CustomButton();
            this.SuspendLayout();

            // 
            // handle
            // 
            this.handle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.handle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("handle.BackgroundImage")));
            this.handle.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.handle.Location = new System.Drawing.Point(0, 0);
            this.handle.Name = "handle";
            this.handle.Size = new System.Drawing.Size(8, 20);
            this.handle.TabIndex = 0;
            this.handle.TabStop = false;
            this.handle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.handle_MouseUp);
            this.handle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.handle_MouseMove);
            this.handle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.handle_MouseDown);
            // 
            // TheButton
            // 
            this.TheButton.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            |System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TheButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TheButton.Location = new System.Drawing.Point(8, 0);
            this.TheButton.Name = "TheButton";
            this.TheButton.Size = new System.Drawing.Size(52, 20);
            this.TheButton.TabIndex = 0;
            this.TheButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DesktopButtonForm_MouseUp);
            this.TheButton.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DesktopButtonForm_MouseMove);
            this.TheButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DesktopButtonForm_MouseDown);

            // 
            // DesktopButtonForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(60, 20);
            this.ControlBox = false;
            this.Controls.Add(this.TheButton);
            this.Controls.Add(this.handle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DesktopButtonForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;

            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DesktopButtonForm_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DesktopButtonForm_MouseUp);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DesktopButtonForm_MouseMove);

            this.ResumeLayout(false);
        }
        #endregion

        // Set to true when the user is resizing the window
        private bool Resizing = false;

        private bool CanResize = false; // Set to true when the user is able to resize the window

        /// <summary>
        /// Holds the last cursor position in screen coordinates and is shared by the move and
        /// resize gestures. Each mouse move uses only the change since this point and then replaces
        /// it.
        /// </summary>
        private Point Start = Point.Empty;

        // Moves the entire button
        private bool Moving = false;

        // Set while WndProc's own SetWindowPos call runs
        private bool KeepingTopmost = false;

        private System.ComponentModel.Container components = null;

        #region Event handlers

        private void handle_MouseDown(object sender, MouseEventArgs e)
        {
            this.Moving = true;
            // Screen coordinates are used because the form moves under the cursor, so client
            // coordinates would shift with every step.
            this.Start = this.PointToScreen(new Point(e.X, e.Y));
        }

        /// <summary>
        /// Ends the move; the new location is copied back so the owning button keeps it.
        /// </summary>
        private void handle_MouseUp(object sender, MouseEventArgs e)
        {
            this.Moving = false;
            this.TheButton.parent.Info.DesktopLocation = this.Location;
        }

        private void handle_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.Moving)
            {
                Point newPoint = this.PointToScreen(new Point(e.X, e.Y));

                // Example: with Start at (100, 50) and the cursor now at (104, 48), the window
                // moves 4 pixels right and 2 pixels up.
                this.Left += (newPoint.X - this.Start.X);
                this.Top += (newPoint.Y - this.Start.Y);

                this.Start = newPoint;
            }
        }

        private void DesktopButtonForm_MouseDown(object sender, MouseEventArgs e)
        {
            // A resize starts only if the last mouse move found the cursor in the edge zone.
            if (this.CanResize)
            {
                this.Resizing = true;
                this.Start = this.PointToScreen(new Point(e.X, e.Y));
            }
        }

        private void DesktopButtonForm_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.Resizing)
            {
                Point newPoint = PointToScreen(new Point(e.X, e.Y));

                int xDiff = newPoint.X - this.Start.X;

                this.Start = newPoint;

                // No minimum is applied during the drag; the 35-pixel floor is enforced only on
                // mouse up.
                this.Width += xDiff;
            }
            else
            {
                // The test uses whichever control raised the event, the form or TheButton. The
                // cursor counts as being on the right edge when it is within 2 pixels of the
                // width: with width 52, e.X 50 qualifies and 49 does not.
                if (0 <= e.Y && e.Y <= (sender as Control).Height && Math.Abs(e.X - (sender as Control).Width) < 3)
                {
                    this.CanResize = true;

                    this.Cursor = Cursors.SizeWE;

                    this.TheButton.Suspended = true;
                }
                else // Not in a region that can be resized, or left the region that can be resized
                {
                    this.TheButton.Suspended = false;

                    this.Cursor = Cursors.Arrow;

                    this.CanResize = false;
                }

            }
        }

        #endregion

        // Keeps the form topmost whenever its position changes
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            switch (m.Msg)
            {
                case WM_WINDOWPOSCHANGING:
                case WM_WINDOWPOSCHANGED:
                    {
                        // SetWindowPos sends these messages again, so the call made from here is
                        // not repeated while it runs.
                        if (this.KeepingTopmost)
                            break;
                        // The flag is cleared right after the call so that the next position
                        // change from elsewhere is handled again.
                        this.KeepingTopmost = true;
                        SetWindowPos(this.Handle, HWND_TOPMOST, 0, 0, 0, 0, SWP_NOOWNERZORDER | 0x0001 | 0x0002 | 0x0010);
                        this.KeepingTopmost = false;
                        break;
                    }
            }
        }


        private void DesktopButtonForm_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.Resizing)
            {
                Point newPoint = this.PointToScreen(new Point(e.X, e.Y));

                int xDiff = newPoint.X - this.Start.X;
                // Applies the last movement that MouseMove has not yet seen, before the width is
                // clamped.
                this.Width += xDiff;

                // Example: a drag that leaves Width at 20 ends with Width set to 35.
                if (35 > this.Width)
                    this.Width = 35;

                this.Resizing = false;
                this.CanResize = false;

                this.TheButton.Suspended = false;

                // Stores the clamped width in the parent's Info, as handle_MouseUp does for the
                // location.
                this.TheButton.parent.Info.DekstopWidth = this.Width;
            }
        }
    }
}
