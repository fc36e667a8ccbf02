/*
 * Hosts a single CameraControl in a top-most window and reports when that window closes. The
 * CamControl setter swaps the hosted control and sets a localized caption, adding the camera's
 * name when a camera is present; SetCameraControl only adds the control. On close, the control is
 * removed from the form and the window is hidden before subscribers are notified.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VALVOBEX.NorbeRix.Monitor.Languages;

namespace VALVOBEX.NorbeRix.Monitor.Forms
{
    public class PrimaryCamViewerForm : BaseForm
    {
        private CameraControl _cameraControl;
        private EventHandler _primaryViewerClosed;
        private IContainer components;
        private System.Windows.Forms.Timer tmrDisplayStarter;

        public PrimaryCamViewerForm()
        {
            InitializeComponent();
        }

        public CameraControl CamControl
        {
            get { return _cameraControl; }
            set
            {
                // The previous control is removed first so that only one camera control is hosted
                // at a time.
                if (_cameraControl != null)
                {
                    Controls.Remove(_cameraControl);
                }
                _cameraControl = value;
                Controls.Add(_cameraControl);
                Text = MonitorResources.PRIMARY_CAMERA_DIALOG_CAPTION;
                if (_cameraControl.Camera != null)
                {
                    Text += " - " + _cameraControl.Camera.Name;
                }
            }
        }

        /// <summary>
        /// Unlike the CamControl setter, this neither removes an earlier control nor updates the
        /// caption.
        /// </summary>
        public void SetCameraControl(CameraControl cameraControl)
        {
            _cameraControl = cameraControl;
            Controls.Add(_cameraControl);
        }

        /// <summary>
        /// Subscribers are kept in _primaryViewerClosed, which is raised only from OnClosed.
        /// </summary>
        public event EventHandler OnPrimaryViewerClosed
        {
            add { _primaryViewerClosed += value; }
            remove { _primaryViewerClosed -= value; }
        }

        public CameraControl CameraControl
        {
            get { return _cameraControl; }
        }

        protected override void OnClosed(EventArgs e)
        {
            // The camera control is detached before the handlers run, so it is no longer a child
            // of this form when they receive it.
            Controls.Remove(_cameraControl);
            Hide();
            if (_primaryViewerClosed != null)
            {
                _primaryViewerClosed(this, e);
            }
        }
        protected override void ShowUserMessage(string message)
        {
        }

        protected override void ClearUserMessage()
        {
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrimaryCamViewerForm));
            this.tmrDisplayStarter = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // PrimaryCamViewerForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(312, 236);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "PrimaryCamViewerForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Primary Selected Camera";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
