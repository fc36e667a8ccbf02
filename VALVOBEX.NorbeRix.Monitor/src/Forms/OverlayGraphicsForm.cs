/*
 * Lets the user choose which overlay items a camera draws, as a dialog of check boxes bound to
 * that camera's OverlayGraphics settings. On load the form reads the settings into the boxes
 * through the Show* properties, and OK writes the boxes back, applies them and then closes the
 * dialog. The master box enables or disables every other box in the group. If reading or writing
 * throws, the group box is hidden, an error text is shown in its place and OK is disabled, so the
 * user can only cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VALVOBEX.NorbeRix.Common.Camera;
using VALVOBEX.NorbeRix.Monitor.Languages;
using VALVOBEX.LiveNET;

namespace VALVOBEX.NorbeRix.Monitor.Forms
{
    public class OverlayGraphicsForm : BaseForm
    {
        /// <summary>
        /// Source of the camera whose overlay is edited; both InitForm and the parameterless
        /// SaveOverlaySettings read its Camera again on each call.
        /// </summary>
        private CameraControl _cameraControl;
        private IContainer components;
        private CheckBox checkBoxShowOverlayGraphics;
        private CheckBox checkBoxShowCameraLabel;
        private CheckBox checkBoxShowScale;
        private CheckBox checkBoxShowDateTime;
        private CheckBox checkBoxShowEmis;
        private CheckBox checkBoxShowDistance;
        private CheckBox checkBoxShowTRefl;
        private CheckBox checkBoxShowRelHum;
        private CheckBox checkBoxShowTAtm;
        private CheckBox checkBoxShowLens;
        private GroupBox groupBoxOverlayGraphics;
        private Button buttonCancel;
        private Button buttonOK;
        private CheckBox checkBoxShowGrid;
        /// <summary>
        /// Hidden by the designer; it becomes visible, over the group box area, only after a read
        /// or a write to the camera fails.
        /// </summary>
        private Label labelMsg;
        private CheckBox checkBoxShowResultTable;

        public OverlayGraphicsForm(CameraControl cameraControl)
        {
            _cameraControl = cameraControl;
            InitializeComponent();
        }

        /// <summary>
        /// The setter calls EnableDisableCheckboxes itself because CheckedChanged fires only when
        /// the value changes: loading true onto a box that is already checked raises no event, yet
        /// the other boxes must still follow it.
        /// </summary>
        public bool ShowOverlayGraphics
        {
            get { return checkBoxShowOverlayGraphics.Checked;}
            set
            {
                checkBoxShowOverlayGraphics.Checked = value;
                EnableDisableCheckboxes(value);
            }
        }

        public bool ShowCameraLabel
        {
            get { return checkBoxShowCameraLabel.Checked; }
            set { checkBoxShowCameraLabel.Checked = value; }
        }

        public bool ShowScale
        {
            get { return checkBoxShowScale.Checked; }
            set { checkBoxShowScale.Checked = value; }
        }

        public bool ShowDateTime
        {
            get { return checkBoxShowDateTime.Checked; }
            set { checkBoxShowDateTime.Checked = value; }
        }

        public bool ShowEmis
        {
            get { return checkBoxShowEmis.Checked; }
            set { checkBoxShowEmis.Checked = value; }
        }

        public bool ShowDistance
        {
            get { return checkBoxShowDistance.Checked; }
            set { checkBoxShowDistance.Checked = value; }
        }

        public bool ShowReflectedTemperature
        {
            get { return checkBoxShowTRefl.Checked; }
            set { checkBoxShowTRefl.Checked = value; }
        }

        public bool ShowAtmosphereTemperature
        {
            get { return checkBoxShowTAtm.Checked; }
            set { checkBoxShowTAtm.Checked = value; }
        }

        public bool ShowRelHum
        {
            get { return checkBoxShowRelHum.Checked; }
            set { checkBoxShowRelHum.Checked = value; }
        }

        public bool ShowLens
        {
            get { return checkBoxShowLens.Checked; }
            set { checkBoxShowLens.Checked = value; }
        }

        /// <summary>
        /// Unlike the other Show* properties, this one and ShowResultTable are private and are used
        /// only by the load and save methods.
        /// </summary>
        private bool ShowGrid
        {
            get { return checkBoxShowGrid.Checked; }
            set { checkBoxShowGrid.Checked = value; }
        }

        private bool ShowResultTable
        {
            get { return checkBoxShowResultTable.Checked; }
            set { checkBoxShowResultTable.Checked = value; }
        }

        /// <summary>
        /// Fires both on user clicks and when the ShowOverlayGraphics setter changes the value, so
        /// the dependent boxes follow either source.
        /// </summary>
        private void checkBoxShowOverlayGraphics_CheckedChanged(object sender, EventArgs e)
        {
            UserCall(() =>
                        {
                            EnableDisableCheckboxes(checkBoxShowOverlayGraphics.Checked);
                        });
        }

        /// <summary>
        /// InitForm runs only after base.OnLoad has returned, so camera values are written over
        /// whatever the base load handling left in the boxes.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            UserCall(() =>
                        {
                            InitForm();
                        }
                );
        }

        /// <summary>
        /// OK has no DialogResult set in the designer, so the dialog closes only through the
        /// assignment below, unlike Cancel, which closes on its own.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            UserCall(() =>
                {
                    SaveOverlaySettings();
                }
                );
            // A failed save disables OK and shows its message in the dialog, which then stays open.
            if (buttonOK.Enabled)
                DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Only a ValvobexCamera exposes OverlayGraphics; for any other camera type, or no camera,
        /// the boxes keep their designer defaults and OK saves nothing.
        /// </summary>
        private void InitForm()
        {
            
            if (_cameraControl.Camera != null)
            {
                ValvobexCamera camera = _cameraControl.Camera as ValvobexCamera;
                if (camera != null)
                {
                    OverlayGraphics overlayGraphics = camera.OverlayGraphics;
                    if (overlayGraphics != null)
                    {
                        LoadOverlaySettings(overlayGraphics);
                    }
                    else
                    {
                        // In this case the group box stays visible but greyed out and labelMsg
                        // stays hidden, unlike the failure path, where the group is hidden and the
                        // message is shown.
                        groupBoxOverlayGraphics.Enabled = false;
                        buttonOK.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Retrieve is called before any property is read, and the master flag is set first through
        /// its setter so that the dependent boxes' enabled state follows it. If a read throws
        /// partway, for example at ShowScale, the master and camera-label boxes already hold camera
        /// values but the whole group is hidden.
        /// </summary>
        private void LoadOverlaySettings(OverlayGraphics overlayGraphics)
        {
            try
            {
                overlayGraphics.Retrieve();
                ShowOverlayGraphics = overlayGraphics.ShowAllGraphics;
                ShowCameraLabel = overlayGraphics.ShowCameraLabel;
                ShowScale = overlayGraphics.ShowScale;
                ShowDateTime = overlayGraphics.ShowDateTime;
                ShowEmis = overlayGraphics.ShowEmissivity;
                ShowDistance = overlayGraphics.ShowDistance;
                ShowReflectedTemperature = overlayGraphics.ShowReflectedTemperature;
                ShowAtmosphereTemperature = overlayGraphics.ShowAtmosphereTemperature;
                ShowRelHum = overlayGraphics.ShowRelativeHumidity;
                ShowLens = overlayGraphics.ShowLens;
                ShowGrid = overlayGraphics.ShowGrid;
                ShowResultTable = overlayGraphics.ShowResultTable;
            }
                // in case of bugs in camera, we want to be defensive
            catch
            {
                // The catch takes every exception type, so a failed read never escapes to the
                // UserCall wrapper in OnLoad.
                groupBoxOverlayGraphics.Visible = false;
                labelMsg.Visible = true;
                labelMsg.Text = MonitorResources.ERROR_FAILED_TO_GET_SETTINGS;
                buttonOK.Enabled = false;
            }
        }

        /// <summary>
        /// The twelve flags are copied to the camera object before Apply is called last. If a
        /// setter throws, the flags before it are already set on the object, the rest are not, and
        /// Apply is skipped.
        /// </summary>
        private void SaveOverlaySettings(OverlayGraphics overlayGraphics)
        {
            try
            {
                overlayGraphics.ShowAllGraphics = ShowOverlayGraphics;
                overlayGraphics.ShowCameraLabel = ShowCameraLabel;
                overlayGraphics.ShowScale = ShowScale;
                overlayGraphics.ShowDateTime = ShowDateTime;
                overlayGraphics.ShowEmissivity = ShowEmis;
                overlayGraphics.ShowDistance = ShowDistance;
                overlayGraphics.ShowReflectedTemperature = ShowReflectedTemperature;
                overlayGraphics.ShowAtmosphereTemperature = ShowAtmosphereTemperature;
                overlayGraphics.ShowRelativeHumidity = ShowRelHum;
                overlayGraphics.ShowLens = ShowLens;
                overlayGraphics.ShowGrid = ShowGrid;
                overlayGraphics.ShowResultTable = ShowResultTable;
                overlayGraphics.Apply();
            }
                // in case of bugs in camera, we want to be defensive
            catch
            {
                groupBoxOverlayGraphics.Visible = false;
                labelMsg.Visible = true;
                labelMsg.Text = MonitorResources.ERROR_FAILED_TO_SAVE_SETTINGS;
                buttonOK.Enabled = false;
            }
        }

        /// <summary>
        /// Repeats InitForm's checks, so for a camera that is not a ValvobexCamera, or one without
        /// OverlayGraphics, nothing is written and OK still closes the dialog.
        /// </summary>
        private void SaveOverlaySettings()
        {
            if (_cameraControl.Camera != null)
            {
                ValvobexCamera camera = _cameraControl.Camera as ValvobexCamera;
                if (camera != null)
                {
                    OverlayGraphics overlayGraphics = camera.OverlayGraphics;
                    if (overlayGraphics != null)
                    { 
                        // The inner method catches every exception, so a camera failure does not
                        // skip the reset to the default cursor below.
                        Cursor = Cursors.WaitCursor;
                        SaveOverlaySettings(overlayGraphics);
                        Cursor = Cursors.Default;
                    }
                }
            }
        }

        /// <summary>
        /// The master box is skipped so it stays clickable and can enable the others again. The
        /// group holds twelve controls, so unchecking the master disables the other eleven.
        /// </summary>
        private void EnableDisableCheckboxes(bool enable)
        {
            foreach(Control c in groupBoxOverlayGraphics.Controls)
            {
                if (!c.Equals(checkBoxShowOverlayGraphics))
                {
                    c.Enabled = enable;
                }
            }
        }

        protected override void ClearUserMessage()
        {
        }

        /// <summary>
        /// Unlike the primary viewer form, which ignores such messages, this dialog shows them in a
        /// modal message box.
        /// </summary>
        protected override void ShowUserMessage(string message)
        {
            MessageBox.Show(message);
        }

        /// <summary>
        /// Wired to the Load event in InitializeComponent, it replaces the designer's English
        /// captions with localized resource strings.
        /// </summary>
        private void OverlayGraphicsForm_Load(object sender, EventArgs e)
        {
            LoadResourceStrings();
        }

        private void LoadResourceStrings()
        {
            checkBoxShowCameraLabel.Text = MonitorResources.CHKBOX_SHOW_CAMERA_LABEL;
            checkBoxShowDateTime.Text = MonitorResources.CHKBOX_SHOW_DATETIME;
            checkBoxShowDistance.Text = MonitorResources.CHKBOX_SHOW_DISTANCE;
            checkBoxShowEmis.Text = MonitorResources.CHKBOX_SHOW_EMISSIVITY;
            checkBoxShowGrid.Text = MonitorResources.CHKBOX_SHOW_GRID;
            checkBoxShowResultTable.Text = MonitorResources.CHKBOX_SHOW_RESULT_TABLE;
            checkBoxShowLens.Text = MonitorResources.CHKBOX_SHOW_LENS;
            checkBoxShowOverlayGraphics.Text = MonitorResources.CHKBOX_SHOW_OVERLAY;
            checkBoxShowRelHum.Text = MonitorResources.CHKBOX_SHOW_RELHUM;
            checkBoxShowScale.Text = MonitorResources.CHKBOX_SHOW_SCALE;
            checkBoxShowTAtm.Text = MonitorResources.CHKBOX_SHOW_TATM;
            checkBoxShowTRefl.Text = MonitorResources.CHKBOX_SHOW_TREFL;

            buttonOK.Text = MonitorResources.BUTTON_OK;
            buttonCancel.Text = MonitorResources.BUTTON_CANCEL;

            this.Text = MonitorResources.OVERLAY_GRAPHICS_DIALOG_CAPTION;
        }

        #region Windows Forms Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBoxShowOverlayGraphics = new System.Windows.Forms.CheckBox();
            this.checkBoxShowCameraLabel = new System.Windows.Forms.CheckBox();
            this.checkBoxShowScale = new System.Windows.Forms.CheckBox();
            this.checkBoxShowDateTime = new System.Windows.Forms.CheckBox();
            this.checkBoxShowEmis = new System.Windows.Forms.CheckBox();
            this.checkBoxShowDistance = new System.Windows.Forms.CheckBox();
            this.checkBoxShowTRefl = new System.Windows.Forms.CheckBox();
            this.checkBoxShowRelHum = new System.Windows.Forms.CheckBox();
            this.checkBoxShowTAtm = new System.Windows.Forms.CheckBox();
            this.checkBoxShowLens = new System.Windows.Forms.CheckBox();
            this.groupBoxOverlayGraphics = new System.Windows.Forms.GroupBox();
            this.checkBoxShowResultTable = new System.Windows.Forms.CheckBox();
            this.checkBoxShowGrid = new System.Windows.Forms.CheckBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.labelMsg = new System.Windows.Forms.Label();
            this.groupBoxOverlayGraphics.SuspendLayout();
            this.SuspendLayout();
            // checkBoxShowOverlayGraphics
            this.checkBoxShowOverlayGraphics.AutoSize = true;
            this.checkBoxShowOverlayGraphics.Checked = true;
            this.checkBoxShowOverlayGraphics.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxShowOverlayGraphics.Location = new System.Drawing.Point(14, 0);
            this.checkBoxShowOverlayGraphics.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxShowOverlayGraphics.Name = "checkBoxShowOverlayGraphics";
            this.checkBoxShowOverlayGraphics.Size = new System.Drawing.Size(137, 17);
            this.checkBoxShowOverlayGraphics.TabIndex = 0;
            this.checkBoxShowOverlayGraphics.Text = "Show Overlay Graphics";
            this.checkBoxShowOverlayGraphics.UseVisualStyleBackColor = true;
            this.checkBoxShowOverlayGraphics.CheckedChanged += new System.EventHandler(this.checkBoxShowOverlayGraphics_CheckedChanged);
            // checkBoxShowCameraLabel
            this.checkBoxShowCameraLabel.AutoSize = true;
            this.checkBoxShowCameraLabel.Location = new System.Drawing.Point(33, 24);
            this.checkBoxShowCameraLabel.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxShowCameraLabel.Name = "checkBoxShowCameraLabel";
            this.checkBoxShowCameraLabel.Size = new System.Drawing.Size(91, 17);
            this.checkBoxShowCameraLabel.TabIndex = 1;
            this.checkBoxShowCameraLabel.Text = "Camera Label";
            this.checkBoxShowCameraLabel.UseVisualStyleBackColor = true;
            // checkBoxShowScale
            this.checkBoxShowScale.AutoSize = true;
            this.checkBoxShowScale.Location = new System.Drawing.Point(33, 46);
            this.checkBoxShowScale.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxShowScale.Name = "checkBoxShowScale";
            this.checkBoxShowScale.Size = new System.Drawing.Size(53, 17);
            this.checkBoxShowScale.TabIndex = 2;
            this.checkBoxShowScale.Text = "Scale";
            this.checkBoxShowScale.UseVisualStyleBackColor = true;
            // checkBoxShowDateTime
            this.checkBoxShowDateTime.AutoSize = true;
            this.checkBoxShowDateTime.Location = new System.Drawing.Point(33, 67);
            this.checkBoxShowDateTime.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxShowDateTime.Name = "checkBoxShowDateTime";
            this.checkBoxShowDateTime.Size = new System.Drawing.Size(77, 17);
            this.checkBoxShowDateTime.TabIndex = 3;
            this.checkBoxShowDateTime.Text = "Date/Time";
            this.checkBoxShowDateTime.UseVisualStyleBackColor = true;
            // checkBoxShowEmis
            this.checkBoxShowEmis.AutoSize = true;
            this.checkBoxShowEmis.Location = new System.Drawing.Point(33, 89);
            this.checkBoxShowEmis.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxShowEmis.Name = "checkBoxShowEmis";
            this.checkBoxShowEmis.Size = new System.Drawing.Size(71, 17);
            this.checkBoxShowEmis.TabIndex = 4;
            this.checkBoxShowEmis.Text = "Emissivity";
            this.checkBoxShowEmis.UseVisualStyleBackColor = true;
            // checkBoxShowDistance
            this.checkBoxShowDistance.AutoSize = true;
            this.checkBoxShowDistance.Location = new System.Drawing.Point(33, 111);
            this.checkBoxShowDistance.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxShowDistance.Name = "checkBoxShowDistance";
            this.checkBoxShowDistance.Size = new System.Drawing.Size(68, 17);
            this.checkBoxShowDistance.TabIndex = 5;
            this.checkBoxShowDistance.Text = "Distance";
            this.checkBoxShowDistance.UseVisualStyleBackColor = true;
            // checkBoxShowTRefl
            this.checkBoxShowTRefl.AutoSize = true;
            this.checkBoxShowTRefl.Location = new System.Drawing.Point(33, 133);
            this.checkBoxShowTRefl.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxShowTRefl.Name = "checkBoxShowTRefl";
            this.checkBoxShowTRefl.Size = new System.Drawing.Size(135, 17);
            this.checkBoxShowTRefl.TabIndex = 6;
            this.checkBoxShowTRefl.Text = "Reflected Temperature";
            this.checkBoxShowTRefl.UseVisualStyleBackColor = true;
            // checkBoxShowRelHum
            this.checkBoxShowRelHum.AutoSize = true;
            this.checkBoxShowRelHum.Location = new System.Drawing.Point(33, 177);
            this.checkBoxShowRelHum.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxShowRelHum.Name = "checkBoxShowRelHum";
            this.checkBoxShowRelHum.Size = new System.Drawing.Size(108, 17);
            this.checkBoxShowRelHum.TabIndex = 8;
            this.checkBoxShowRelHum.Text = "Relative Humidity";
            this.checkBoxShowRelHum.UseVisualStyleBackColor = true;
            // checkBoxShowTAtm
            this.checkBoxShowTAtm.AutoSize = true;
            this.checkBoxShowTAtm.Location = new System.Drawing.Point(33, 155);
            this.checkBoxShowTAtm.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxShowTAtm.Name = "checkBoxShowTAtm";
            this.checkBoxShowTAtm.Size = new System.Drawing.Size(147, 17);
            this.checkBoxShowTAtm.TabIndex = 7;
            this.checkBoxShowTAtm.Text = "Atmospheric Temperature";
            this.checkBoxShowTAtm.UseVisualStyleBackColor = true;
            // checkBoxShowLens
            this.checkBoxShowLens.AutoSize = true;
            this.checkBoxShowLens.Location = new System.Drawing.Point(33, 199);
            this.checkBoxShowLens.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxShowLens.Name = "checkBoxShowLens";
            this.checkBoxShowLens.Size = new System.Drawing.Size(49, 17);
            this.checkBoxShowLens.TabIndex = 9;
            this.checkBoxShowLens.Text = "Lens";
            this.checkBoxShowLens.UseVisualStyleBackColor = true;
            // groupBoxOverlayGraphics
            this.groupBoxOverlayGraphics.Controls.Add(this.checkBoxShowResultTable);
            this.groupBoxOverlayGraphics.Controls.Add(this.checkBoxShowGrid);
            this.groupBoxOverlayGraphics.Controls.Add(this.checkBoxShowOverlayGraphics);
            this.groupBoxOverlayGraphics.Controls.Add(this.checkBoxShowLens);
            this.groupBoxOverlayGraphics.Controls.Add(this.checkBoxShowEmis);
            this.groupBoxOverlayGraphics.Controls.Add(this.checkBoxShowCameraLabel);
            this.groupBoxOverlayGraphics.Controls.Add(this.checkBoxShowDistance);
            this.groupBoxOverlayGraphics.Controls.Add(this.checkBoxShowDateTime);
            this.groupBoxOverlayGraphics.Controls.Add(this.checkBoxShowTAtm);
            this.groupBoxOverlayGraphics.Controls.Add(this.checkBoxShowTRefl);
            this.groupBoxOverlayGraphics.Controls.Add(this.checkBoxShowScale);
            this.groupBoxOverlayGraphics.Controls.Add(this.checkBoxShowRelHum);
            this.groupBoxOverlayGraphics.Location = new System.Drawing.Point(9, 10);
            this.groupBoxOverlayGraphics.Margin = new System.Windows.Forms.Padding(2);
            this.groupBoxOverlayGraphics.Name = "groupBoxOverlayGraphics";
            this.groupBoxOverlayGraphics.Padding = new System.Windows.Forms.Padding(2);
            this.groupBoxOverlayGraphics.Size = new System.Drawing.Size(256, 310);
            this.groupBoxOverlayGraphics.TabIndex = 0;
            this.groupBoxOverlayGraphics.TabStop = false;
            // checkBoxShowResultTable
            this.checkBoxShowResultTable.AutoSize = true;
            this.checkBoxShowResultTable.Location = new System.Drawing.Point(33, 241);
            this.checkBoxShowResultTable.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxShowResultTable.Name = "checkBoxShowResultTable";
            this.checkBoxShowResultTable.Size = new System.Drawing.Size(86, 17);
            this.checkBoxShowResultTable.TabIndex = 10;
            this.checkBoxShowResultTable.Text = "Result Table";
            this.checkBoxShowResultTable.UseVisualStyleBackColor = true;
            // checkBoxShowGrid
            this.checkBoxShowGrid.AutoSize = true;
            this.checkBoxShowGrid.Location = new System.Drawing.Point(33, 220);
            this.checkBoxShowGrid.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxShowGrid.Name = "checkBoxShowGrid";
            this.checkBoxShowGrid.Size = new System.Drawing.Size(119, 17);
            this.checkBoxShowGrid.TabIndex = 10;
            this.checkBoxShowGrid.Text = "Measurement Mask";
            this.checkBoxShowGrid.UseVisualStyleBackColor = true;
            // buttonCancel
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(201, 324);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(2);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(63, 22);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // buttonOK
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Location = new System.Drawing.Point(133, 324);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(2);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(63, 22);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // labelMsg
            this.labelMsg.Location = new System.Drawing.Point(11, 93);
            this.labelMsg.Name = "labelMsg";
            this.labelMsg.Size = new System.Drawing.Size(252, 48);
            this.labelMsg.TabIndex = 3;
            this.labelMsg.Text = "label1";
            this.labelMsg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelMsg.Visible = false;
            // OverlayGraphicsForm
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(275, 357);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.groupBoxOverlayGraphics);
            this.Controls.Add(this.labelMsg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OverlayGraphicsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Overlay Graphics";
            this.Load += new System.EventHandler(this.OverlayGraphicsForm_Load);
            this.groupBoxOverlayGraphics.ResumeLayout(false);
            this.groupBoxOverlayGraphics.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
