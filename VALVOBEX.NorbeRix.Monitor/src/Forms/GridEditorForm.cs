/*
 * Modal editor where the user draws a measurement grid over a frame grabbed from a ValvobexCamera,
 * then sends the drawing to that camera. On Shown it grabs a frame into panel1's background, and
 * the transparent GridEditorSurface on top of it takes the pen strokes. OK clones the surface
 * image, converts it to bytes and calls the camera's ApplyGrid. The flags bClear and bCancel, set
 * by mouse-up and by clearing, decide whether Clear only wipes the strokes or also hides the
 * camera's grid and re-grabs, and whether OK applies anything. Bitmaps can also be loaded from and
 * saved to .bmp files through DialogHelper.
 */
using System;
using System.Collections.Generic;
using System.Media;
using System.Windows.Forms;
using VALVOBEX.NorbeRix.Monitor.Forms.Helpers;
using VALVOBEX.NorbeRix.Monitor.Languages;
using VALVOBEX.NorbeRix.Monitor.Utils;
using VALVOBEX.NorbeRix.Common.Camera;
using System.Threading;
using VALVOBEX.NorbeRix.Monitor.Controls;
using System.Drawing;
using log4net;
using System.Reflection;
using System.Drawing.Imaging;
using VALVOBEX.LiveNET;

namespace VALVOBEX.NorbeRix.Monitor.Forms
{
    public class GridEditorForm : BaseForm
    {
        static ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Read again at each grab, clear and apply, so whatever camera it holds at that moment is
        /// the one used.
        /// </summary>
        private CameraControl _cameraControl;
        /// <summary>
        /// Null until a bitmap is opened or saved. The Save menu passes it on, so while it is null
        /// or empty Save behaves like Save As.
        /// </summary>
        private string _filename;
        /// <summary>
        /// Set by a mouse-up on the surface, that is, after drawing. When true, ClearBitmap only
        /// wipes the strokes; when false, it also hides the camera's grid overlay and grabs a fresh
        /// frame.
        /// </summary>
        private bool bClear = false;
        /// <summary>
        /// After ClearBitmap sets this, and until the next drawing, btnApply_Click returns without applying. Because btnOK
        /// carries DialogResult.OK, the dialog still closes.
        /// </summary>
        private bool bCancel = false;

        public GridEditorForm(CameraControl cameraControl)
        {
            _cameraControl = cameraControl;

            InitializeComponent();

            btnOK.Enabled = false;
        }

        private void GridEditorForm_Load(object sender, EventArgs e)
        {
            LoadResourceStrings();
        }

        private void LoadResourceStrings()
        {
            btnOK.Text = MonitorResources.BUTTON_OK;
            btnCancel.Text = MonitorResources.BUTTON_CANCEL;
            btnClear.Text = MonitorResources.BUTTON_CLEAR;

            grpMask.Text = MonitorResources.GROUP_MASK;
            labelMessage.Text = MonitorResources.TEXT_RETREIVING_IMG_FROM_CAMERA;
            lblPenSize.Text = MonitorResources.LABEL_PEN_SIZE;

            this.Text = WindowTitle;
        }

        public string WindowTitle
        {
            get { return MonitorResources.MEASUREMENT_GRID_EDITOR; }
        }

        /// <summary>
        /// Setting it also retitles the window; for example "C:\grids\a.bmp" gives the window title
        /// followed by " - a.bmp".
        /// </summary>
        public string Filename
        {
            get { return _filename; }
            set
            {
                _filename = value;
                this.Text = WindowTitle + " - " + RemovePath(_filename);
            }
        }

        /// <summary>
        /// Keeps the text after the last backslash only when that backslash is past index 0:
        /// "C:\g\a.bmp" gives "a.bmp", while "\a.bmp" and "a.bmp" come back unchanged. Null or
        /// empty input is returned as is.
        /// </summary>
        private string RemovePath(string filename)
        {
            string name = filename;
            if (!String.IsNullOrEmpty(filename))
            {
                int pos = filename.LastIndexOf("\\");
                if (pos > 0)
                {
                    name = filename.Substring(pos + 1);
                }
            }

            return name;
        }

        private void GridEditorForm_Shown(object sender, EventArgs e)
        {
            btnOK.Visible = false;
            btnCancel.Visible = false;
            grpMask.Visible = false;

            labelMessage.Dock = DockStyle.Fill;
            labelMessage.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // Refresh paints the waiting label at once, because the grab below holds the UI thread
            // until it finishes.
            labelMessage.Refresh();

            // Init resets the drawing surface, and SetPenWidth then pushes the spinner's value (10
            // from the designer) to it.
            gridEditorSurface1.Init();

            SetPenWidth();

            // This throws, instead of returning false, when the camera is missing or not a
            // ValvobexCamera. The exception leaves this handler.
            if (GetBackgroundFromCamera())
            {
                labelMessage.Visible = false;
                btnOK.Visible = true;
                btnCancel.Visible = true;
                grpMask.Visible = true;
            }
            else
            {
                // OK and Cancel stay hidden, as set at the top of this handler, so on a failed
                // grab only the error message box is shown.
                labelMessage.Visible = false;
                grpMask.Visible = false;
                btnOK.Enabled = false;

                ShowUserMessage(MonitorResources.ERROR_RETRIEVING_MASK);
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            if (bCancel)
                return;
            UserCall(() => ApplyToPrimarySelected());
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// OK is enabled even when ClearBitmap has just set bCancel; pressing OK then closes the
        /// dialog without sending anything.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            UserCall(() => ClearBitmap());
            btnOK.Enabled = true;
        }

        private void GridEditorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
           
        }

        #region Settings

        /// <summary>
        /// Reads the spinner's text and passes it to the surface when it lies in 1..200, the bounds
        /// the designer also gives the spinner. Text that is out of range or not a number ends in
        /// the catch block. There the surface drops mouse capture and ignores mouse-down, the text
        /// is logged, a message box is shown and false is returned. Callers ignore the result.
        /// </summary>
        private bool SetPenWidth()
        {
            bool returnValue = false;

            ClearUserMessage();

            try
            {
                int penWidth = Convert.ToInt32(numericUpDown1.Text);

                if (penWidth <= 200 && penWidth > 0)
                {
                    gridEditorSurface1.PenWidth = penWidth;
                    returnValue = true;
                }
                else
                {
                    gridEditorSurface1.Capture = false;
                    gridEditorSurface1.IgnoreMouseDown = true;
                    throw new Exception(MonitorResources.ERROR_INCORRECT_PEN_WIDTH);
                }
            }
            catch (Exception ex)
            {
                gridEditorSurface1.Capture = false;
                gridEditorSurface1.IgnoreMouseDown = true;

                _log.Error("Incorrect pen width: " + numericUpDown1.Text, ex);
                ShowUserMessage(MonitorResources.INCORRECT_PEN_WIDTH);
            }

            return returnValue;
        }

        #endregion

        #region Menu

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void clearGridToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UserCall(() => ClearBitmap());
        }

        private void openBitmapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UserCall(() => OpenBitmap());
        }

        private void saveBitmapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes the current name, so a bitmap that already has a file is overwritten without
            // a dialog.
            UserCall(() => SaveBitmap(_filename));
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UserCall(() => SaveBitmapAs());
        }

        private void getBackgroundToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void applyToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Does the same as OK, but without the bCancel check.
        /// </summary>
        private void applyToSelectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UserCall(() => ApplyToPrimarySelected());
        }

        // Apply grid to primary
        private void ApplyToPrimarySelected()
        {
            // Only a ValvobexCamera is accepted; any other camera, or none, gets the error message
            // and the form stays open.
            if ((_cameraControl.Camera != null) && (_cameraControl.Camera as ValvobexCamera != null))
            {
                try
                {
                    ApplyGrid(_cameraControl.Camera);
                    gridEditorSurface1.HasChanged = false;
                    Close();
                }
                catch
                {
                    ShowUserMessage(MonitorResources.ERROR_APPLYING_MASK);
                    // Resetting DialogResult to None cancels the close that btnOK's
                    // DialogResult.OK requested, so the user can retry.
                    this.DialogResult = DialogResult.None;
                }
            }
            else
            {
                ShowUserMessage(MonitorResources.ERROR_APPLYING_MASK);
                this.DialogResult = DialogResult.None;
            }
        }

        #endregion

        #region Help methods

        /// <summary>
        /// Takes one of two paths, chosen by bClear. After a drawing it only reinitializes the
        /// surface, clears bClear and sets bCancel, so the next Clear takes the other path. That
        /// other path turns off the camera's grid overlay, wipes the surface and grabs a new
        /// background frame.
        /// </summary>
        private void ClearBitmap()
        {
            if (bClear)
            {
                Cursor = Cursors.WaitCursor;
                gridEditorSurface1.Init();

                bClear = false;
                bCancel = true;
                Cursor = Cursors.Default;

                return;
            }

            Cursor = Cursors.WaitCursor;
            // No null check here. The cast to LiveCamera below assumes the control holds a camera
            // that is both a ValvobexCamera and a LiveCamera.
            ValvobexCamera flircamera = _cameraControl.Camera as ValvobexCamera;

            // The overlay is switched off and applied before the grab below, so the new frame is
            // taken with the grid hidden.
            Cursor = Cursors.WaitCursor;
            ((LiveCamera)flircamera).OverlayGraphics.ShowGrid = false;
            ((LiveCamera)flircamera).OverlayGraphics.Apply();

            gridEditorSurface1.Init();
            gridEditorSurface1.ClearBitmap();

            // The result is not checked. On failure the previous background stays and no message
            // is shown.
            GetBackgroundFromCamera();

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Returns false when grabbing or reading the image fails. Throws with a localized message
        /// when no ValvobexCamera is connected, so callers must be ready for both outcomes.
        /// </summary>
        private bool GetBackgroundFromCamera()
        {
            bool returnvalue = false;

            if ((_cameraControl.Camera != null) && (_cameraControl.Camera as ValvobexCamera != null))
            {
                try
                {
                    ValvobexCamera camera = _cameraControl.Camera as ValvobexCamera;
                    camera.Grab();

                    Bitmap image = camera.Image;
                    SetBackground(image);
                    returnvalue = true;
                }
                catch
                {
                    // Any failure in grabbing or displaying ends here as false, and the caller
                    // decides what to report.
                    returnvalue = false;
                }
            }
            else
            {
                throw new Exception(MonitorResources.ERROR_MASK_NOT_SUPPORTED);
            }

            return returnvalue;
        }

        /// <summary>
        /// panel1 holds the transparent drawing surface, so this image shows through beneath the
        /// strokes.
        /// </summary>
        private void SetBackground(Bitmap image)
        {
            panel1.BackgroundImage = image;
            panel1.Invalidate();
        }

        /// <summary>
        /// Clones the surface image so that the using block disposes only the copy, not the bitmap
        /// the surface still shows. The bytes from BitmapConverter go to the camera together with
        /// the image's width and height. A camera failure is logged and rethrown as a localized
        /// message, which ApplyToPrimarySelected turns into a message box.
        /// </summary>
        private void ApplyGrid(ICamera camera)
        {
            using (Bitmap image = (Bitmap)GetImage().Clone())             
            {
                Cursor = Cursors.WaitCursor;
                byte[] byteArray = BitmapConverter.ConvertToByteArray(image);

                try
                {
                    camera.ApplyGrid(image.Width, image.Height, byteArray);
                }
                catch (Exception ex)
                {
                    // The cursor is reset here as well, because the rethrow skips the reset after
                    // the using block.
                    Cursor = Cursors.Default;
                    _log.Error(ex.Message, ex);

                    throw new Exception(MonitorResources.ERROR_APPLYING_MASK);
                }
            }
            Cursor = Cursors.Default;
        }

        private Bitmap GetImage()
        {
            return gridEditorSurface1.Image;
        }

        /// <summary>
        /// A cancelled dialog returns null and nothing changes. A loaded image replaces the
        /// drawing, renames the window and counts as unchanged.
        /// </summary>
        private void OpenBitmap()
        {
            string filename;
            Bitmap bitmap = DialogHelper.LoadBitmap(out filename);

            if (ValidateBitMap(bitmap))
            {
                Cursor = Cursors.WaitCursor;
                gridEditorSurface1.Image = bitmap;
                Filename = filename;
                gridEditorSurface1.HasChanged = false;
                Cursor = Cursors.Default;
            }
        }

        private bool ValidateBitMap(Bitmap bitmap)
        {
            if (bitmap == null)
            {
                return false;
            }
            return true;
        }

        #endregion

        #region Files

        /// <summary>
        /// HasChanged is cleared before saving, so it stays cleared even if the dialog is cancelled
        /// or the save throws. A cancelled prompt returns the same null or empty name, which leaves
        /// Filename untouched.
        /// </summary>
        private void SaveBitmap(string filename)
        {
            gridEditorSurface1.HasChanged = false;
            string newfilename = DialogHelper.SaveBitmap(gridEditorSurface1.Image, filename);

            if (!String.IsNullOrEmpty(newfilename))
            {
                Filename = newfilename;
            }
        }

        private void SaveBitmapAs()
        {
            SaveBitmap(null);
        }

        #endregion

        #region Messages

        protected override void ShowUserMessage(string message)
        {
            MessageBox.Show(message);
        }

        /// <summary>
        /// Left empty, so the ClearUserMessage call in SetPenWidth has no effect.
        /// </summary>
        protected override void ClearUserMessage()
        {
        }

        #endregion

        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A new pen width reaches the surface only when validation runs, that is, when focus
        /// leaves the spinner. The spinner is read-only, so its text changes only through its arrow
        /// buttons.
        /// </summary>
        private void numericUpDown1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            UserCall(() => SetPenWidth());
        }

        private void numericUpDown1_Validated(object sender, EventArgs e)
        {

        }

        private void gridEditorSurface1_MouseDown(object sender, MouseEventArgs e)
        {
            btnOK.Enabled = true;
        }

        /// <summary>
        /// Marks that a drawing exists: OK may now apply it, the next Clear only wipes the strokes,
        /// and any bCancel left by an earlier Clear is lifted.
        /// </summary>
        private void gridEditorSurface1_MouseUp(object sender, MouseEventArgs e)
        {
            btnOK.Enabled = true;
            bClear = true;
            bCancel = false;
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
        private VALVOBEX.NorbeRix.Monitor.Controls.GridEditorSurface gridEditorSurface1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label lblPenSize;
        private System.Windows.Forms.GroupBox grpMask;
        private System.Windows.Forms.Label labelMessage;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The surface's pens and image go with the form, not at FormClosed: under Mono a modal
            // form is closed as soon as OK sets its DialogResult, before OK's Click applies the mask.
            if (disposing)
                UserCall(() => gridEditorSurface1.DisposeObjects());
            base.Dispose(disposing);
        }

        /// <summary>
        /// The surface sits inside panel1, which sits with the Clear button and the spinner inside
        /// grpMask, so hiding grpMask hides the whole drawing area. btnOK is also the AcceptButton,
        /// so Enter reaches btnApply_Click too.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GridEditorForm));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gridEditorSurface1 = new VALVOBEX.NorbeRix.Monitor.Controls.GridEditorSurface();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.lblPenSize = new System.Windows.Forms.Label();
            this.grpMask = new System.Windows.Forms.GroupBox();
            this.labelMessage = new System.Windows.Forms.Label();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.grpMask.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatus});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.SizingGrip = false;
            // 
            // lblStatus
            // 
            this.lblStatus.Name = "lblStatus";
            resources.ApplyResources(this.lblStatus, "lblStatus");
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.gridEditorSurface1);
            this.panel1.ForeColor = System.Drawing.Color.Lime;
            this.panel1.Name = "panel1";
            // 
            // gridEditorSurface1
            // 
            this.gridEditorSurface1.BackColor = System.Drawing.Color.Transparent;
            this.gridEditorSurface1.HasChanged = false;
            this.gridEditorSurface1.Image = ((System.Drawing.Bitmap)(resources.GetObject("gridEditorSurface1.Image")));
            resources.ApplyResources(this.gridEditorSurface1, "gridEditorSurface1");
            this.gridEditorSurface1.Name = "gridEditorSurface1";
            this.gridEditorSurface1.PenWidth = 0;
            this.gridEditorSurface1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridEditorSurface1_MouseDown);
            this.gridEditorSurface1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridEditorSurface1_MouseUp);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // numericUpDown1
            // 
            resources.ApplyResources(this.numericUpDown1, "numericUpDown1");
            this.numericUpDown1.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numericUpDown1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.ReadOnly = true;
            this.numericUpDown1.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            this.numericUpDown1.Validated += new System.EventHandler(this.numericUpDown1_Validated);
            this.numericUpDown1.Validating += new System.ComponentModel.CancelEventHandler(this.numericUpDown1_Validating);
            // 
            // lblPenSize
            // 
            resources.ApplyResources(this.lblPenSize, "lblPenSize");
            this.lblPenSize.Name = "lblPenSize";
            // 
            // grpMask
            // 
            this.grpMask.Controls.Add(this.panel1);
            this.grpMask.Controls.Add(this.btnClear);
            this.grpMask.Controls.Add(this.lblPenSize);
            this.grpMask.Controls.Add(this.numericUpDown1);
            resources.ApplyResources(this.grpMask, "grpMask");
            this.grpMask.Name = "grpMask";
            this.grpMask.TabStop = false;
            // 
            // labelMessage
            // 
            this.labelMessage.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            resources.ApplyResources(this.labelMessage, "labelMessage");
            this.labelMessage.Name = "labelMessage";
            // 
            // GridEditorForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.grpMask);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GridEditorForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.GridEditorForm_Load);
            this.Shown += new System.EventHandler(this.GridEditorForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GridEditorForm_FormClosing);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.grpMask.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
