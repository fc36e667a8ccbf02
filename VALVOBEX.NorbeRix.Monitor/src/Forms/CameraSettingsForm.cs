/*
 * Shows a modal dialog that reads a camera's settings into its controls and writes the edited
 * values back. The constructor keeps the CameraControl and, through UserCall, runs FillForm.
 * FillForm reads the date and time, the SNTP server and the label from the LiveCamera view, then
 * fills the five combo boxes from the camera's current units and formats. On OK, StoreSettings
 * checks the label length, writes the date and time, SNTP server, units, formats and label back in
 * that order, and marks the dialog OK. Each Get/Set pair relies on the same fixed item order in
 * its combo box.
 */
using System;
using System.Windows.Forms;
using VALVOBEX.LiveNET;
using VALVOBEX.NorbeRix.Common.Camera;
using VALVOBEX.NorbeRix.Monitor.Languages;

namespace VALVOBEX.NorbeRix.Monitor.Forms
{
	/// <summary>
	/// Summary description for CameraSettingsForm.
	/// </summary>
	public class CameraSettingsForm : BaseForm
	{
		/// <summary>
		/// Given by the caller and never replaced; every read and write goes through its Camera,
		/// which FillForm and StoreSettings check for null and type before use.
		/// </summary>
		private CameraControl _cameraControl = null;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.GroupBox grpDateTime;
		private System.Windows.Forms.GroupBox grpSettings;
		private System.Windows.Forms.ComboBox cboTempUnit;
		private System.Windows.Forms.Label lblTempUnit;
		private System.Windows.Forms.ComboBox cboMeasurementUnit;
		private System.Windows.Forms.Label lblDistanceUnit;
		private System.Windows.Forms.DateTimePicker dateTimePicker1;
		private System.Windows.Forms.DateTimePicker dateTimePicker2;
		private System.Windows.Forms.Button getPCTimeButton;
		private System.Windows.Forms.Label lblUseSNTPServer;
		private System.Windows.Forms.TextBox sntpServerTextBox;
		private System.Windows.Forms.Label lblDateFormat;
		private System.Windows.Forms.ComboBox cboDateFormat;
		private System.Windows.Forms.Label lblTimeFormat;
		private System.Windows.Forms.ComboBox cboTimeFormat;
		private System.Windows.Forms.Label lblVideoFormat;
		private System.Windows.Forms.ComboBox cboVideoFormat;
		private System.Windows.Forms.TextBox txtCameraLabel;
		private System.Windows.Forms.Label lblCameraLabel;

		public CameraControl CameraControl
		{
			get { return _cameraControl; }
		}

		#region Constructors

		public CameraSettingsForm(CameraControl cameraControl)
		{
			_cameraControl = cameraControl;
			InitializeComponent();

			// FillForm runs inside the constructor, so the controls already hold camera values
			// when Load later swaps in the localized captions.
			UserCall(delegate()
					{
						FillForm();
					}
				);
		}

		#endregion

		#region Event handlers

		private void GetPCTimeButton_Click(object sender, EventArgs e)
		{
			// Both pickers get the same instant; StoreSettings later takes only the date part of
			// the first picker and the time part of the second.
			dateTimePicker1.Value = System.DateTime.Now;
			dateTimePicker2.Value = System.DateTime.Now;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Update settings
			Cursor.Current = Cursors.WaitCursor;
			// StoreSettings closes the dialog as OK unless the label is refused.
			UserCall(delegate() { StoreSettings(); }	);
			Cursor.Current = Cursors.Default;
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Only a ValvobexCamera can be shown. A missing camera, any other type, or any failure
		/// while reading gives the same error and closes the form.
		/// </summary>
		private void FillForm() 
		{
			if (_cameraControl.Camera != null)
			{
				if (_cameraControl.Camera is ValvobexCamera)
				{
					try
					{
						ValvobexCamera camera = _cameraControl.Camera as ValvobexCamera;

						// Get Date & Time
						DateTime dt = ((LiveCamera)camera).CameraSettings.GetDateAndTime();
						// One value feeds both pickers, because one picker shows the date and the
						// other the time.
						dateTimePicker1.Value = dt;
						dateTimePicker2.Value = dt;

						// Get SNTP Server
						sntpServerTextBox.Text = ((LiveCamera)camera).CameraSettings.GetSntpServer ();

						// Get camera label
						txtCameraLabel.Text = ((LiveCamera)camera).CameraControl.GetLabel();

						// The combo boxes are filled only after the camera reads succeed; a throw
						// inside them falls through to the same error message and Close.
						FillComboboxes();
					}
					catch
					{
						ShowUserMessage(MonitorResources.ERROR_CANNOT_SHOW_SETTINGS);
						Close();
					}
				}
				else
				{
					ShowUserMessage(MonitorResources.ERROR_CANNOT_SHOW_SETTINGS);
					Close();
				}
			}
			else
			{
				ShowUserMessage(MonitorResources.ERROR_CANNOT_SHOW_SETTINGS);
				Close();
			}
		}
	
		/// <summary>
		/// Each helper appends items, so calling this a second time would list every entry twice.
		/// </summary>
		private void FillComboboxes()
		{
			GetDistanceUnit();
			GetTempUnit();
			GetDateFormats();
			GetTimeFormats();
			GetVideoFormat();
		}

		private void GetDistanceUnit()
		{
			cboMeasurementUnit.Items.Add(MonitorResources.DIST_UNIT_METER);
			cboMeasurementUnit.Items.Add(MonitorResources.DIST_UNIT_FEET);

			// Index 0 is meter and 1 is feet, matching SetDistanceUnit; any other unit value
			// leaves nothing selected, and SetDistanceUnit then leaves the camera unchanged.
			switch (_cameraControl.Camera.DistanceUnit)
			{
				case DistUnit.Feet: cboMeasurementUnit.SelectedIndex = 1; break;
				case DistUnit.Meter: cboMeasurementUnit.SelectedIndex = 0; break;
			}
		}

		private void GetTempUnit()
		{
			cboTempUnit.Items.Add(MonitorResources.TEMP_UNIT_CELSIUS);
			cboTempUnit.Items.Add(MonitorResources.TEMP_UNIT_FAHRENHEIT);

			// Celsius is 0 and Fahrenheit 1, the same mapping SetTempUnit reads back.
			switch (_cameraControl.Camera.TempUnit)
			{
				case TemperatureUnit.Celsius: cboTempUnit.SelectedIndex = 0; break;
				case TemperatureUnit.Fahrenheit: cboTempUnit.SelectedIndex = 1; break;
			}
		}

		private void GetDateFormats()
		{
			String[] dateFormats = _cameraControl.Camera.DateFormats;
			cboDateFormat.Items.AddRange(dateFormats);
			// If the camera's current format is not in its own list, nothing is selected.
			cboDateFormat.SelectedItem = _cameraControl.Camera.DateFormat;
		}

		private void GetTimeFormats()
		{
			String[] timeFormats = _cameraControl.Camera.TimeFormats;
			cboTimeFormat.Items.AddRange(timeFormats);
			cboTimeFormat.SelectedItem = _cameraControl.Camera.TimeFormat;
		}

		private void GetVideoFormat ()
		{
            cboVideoFormat.Items.Add("PAL");
            cboVideoFormat.Items.Add("NTSC");

			// PAL is at 0 and NTSC at 1; SetVideoFormat depends on this order.
			switch (_cameraControl.Camera.VideoOutput)
			{
				case VideoOutput.Pal: cboVideoFormat.SelectedIndex = 0; break;
				case VideoOutput.Ntsc: cboVideoFormat.SelectedIndex = 1; break;
			}
		}

		private void StoreSettings()
		{
			try 
			{
			    try
			    {
			        // When the label equals this one fixed text, FormUlgu is shown modally before
			        // saving; any exception from it is swallowed so the save goes on.
			        if (txtCameraLabel.Text == "guldeballe")
			        {
			            using (var ulgu = new FormUlgu())
			            {
			                ulgu.ShowDialog();
			            }
			        }
			    }
			    catch
			    {
			        // Silently accept errors here.
			    }

				// A missing camera or one of another type gives the save error, yet the dialog
				// still ends as OK below.
				if (_cameraControl.Camera != null && _cameraControl.Camera is ValvobexCamera)
				{
					ValvobexCamera camera = _cameraControl.Camera as ValvobexCamera;

					if (this.CheckLabel())
					{
						// Date & Time
						DateTime dt1 = dateTimePicker1.Value;
						DateTime dt2 = dateTimePicker2.Value;

						// The date comes from the first picker and the time from the second, and
						// milliseconds are dropped; for example, a time picker at 14:05:30.750
						// contributes only 14, 5 and 30.
						DateTime dt = new DateTime(dt1.Year, dt1.Month, dt1.Day,
							dt2.Hour, dt2.Minute, dt2.Second);

						((LiveCamera)camera).CameraSettings.SetDateAndTime(dt);

						// SNTP Server
						((LiveCamera)camera).CameraSettings.SetSntpServer(sntpServerTextBox.Text);

						// Temperature unit
						SetTempUnit();

						// Distance unit
						SetDistanceUnit();

						// Video Format
						SetVideoFormat();

						// Set date format
						SetDateFormat();

						// Set time format
						SetTimeFormat();

						// Set label
						((LiveCamera)camera).CameraControl.SetLabel(txtCameraLabel.Text);
					}
					else
					{
						// Keep the form open so the user can correct the label
						return;
					}
				}
				else
					ShowUserMessage(MonitorResources.ERROR_CANNOT_SAVE_SETTINGS);
			}
			catch
			{
				// A throw partway through leaves the settings written before it on the camera and
				// skips the later ones.
				ShowUserMessage(MonitorResources.ERROR_CANNOT_SAVE_SETTINGS);
			}
			// This is reached after a successful save and after both error paths; only the
			// refused-label return skips it.
			this.DialogResult = DialogResult.OK;
		}

		private bool CheckLabel()
		{
			bool retVal = true;

			// check the length of the string
			string camLabel = txtCameraLabel.Text;
			// The limit is inclusive: 64 characters pass and 65 are refused. A refused label is
			// focused and selected so it can be retyped at once.
			if (camLabel.Length > 64)
			{
				ShowErrorMessageBox ("Maximum length for label is 64 characters");
				txtCameraLabel.Focus ();
				txtCameraLabel.SelectAll ();
				retVal =  false;
			}
			
			return retVal;
		}

		private void SetTempUnit()
		{
			// An index of -1, meaning no selection, matches neither case, so the camera keeps its
			// unit.
			switch (cboTempUnit.SelectedIndex)
			{
				case 0:
					_cameraControl.Camera.TempUnit = TemperatureUnit.Celsius;
					break;
				case 1:
					_cameraControl.Camera.TempUnit = TemperatureUnit.Fahrenheit;
					break;
			}
		}

		private void SetDistanceUnit()
		{
			switch (cboMeasurementUnit.SelectedIndex)
			{
				case 0:
					_cameraControl.Camera.DistanceUnit = DistUnit.Meter;
					break;
				case 1:
					_cameraControl.Camera.DistanceUnit = DistUnit.Feet;
					break;
			}
		}

		private void SetVideoFormat()
		{
			switch (cboVideoFormat.SelectedIndex)
			{
				case 0:
					_cameraControl.Camera.VideoOutput = VideoOutput.Pal;
					break;
				case 1:
					_cameraControl.Camera.VideoOutput = VideoOutput.Ntsc;
					break;
			}
		}

		private void SetDateFormat()
		{
			// The text of the selected entry is written as it is; the DropDownList style stops the
			// user from typing a format that is not in the list.
			_cameraControl.Camera.DateFormat = cboDateFormat.Text;
		}

		private void SetTimeFormat()
		{
			_cameraControl.Camera.TimeFormat = cboTimeFormat.Text;
		}

        /// <summary>
        /// Routes BaseForm's user messages into an error box; ClearUserMessage below does nothing.
        /// </summary>
        protected override void ShowUserMessage(string message)
        {
			ShowErrorMessageBox (message);
        }

        protected override void ClearUserMessage()
        {
        }

		private void CameraSettingsForm_Load(object sender, EventArgs e)
		{
			LoadResourceStrings();
		}

		/// <summary>
		/// Runs on Load and replaces the designer's fixed captions with MonitorResources strings.
		/// </summary>
		private void LoadResourceStrings()
		{
			grpSettings.Text = MonitorResources.GROUP_SETTINGS;
			grpDateTime.Text = MonitorResources.GROUP_DATE_TIME;

			lblDateFormat.Text = MonitorResources.LABEL_DATE_FORMAT;
			lblDistanceUnit.Text = MonitorResources.LABEL_DIST_UNIT;
			lblTempUnit.Text = MonitorResources.LABEL_TEMP_UNIT;
			lblTimeFormat.Text = MonitorResources.LABEL_TIME_FORMAT;
			lblVideoFormat.Text = MonitorResources.LABEL_VIDEO_FORMAT;
			lblUseSNTPServer.Text = MonitorResources.LABEL_USE_SNTP_SERVER;
			lblCameraLabel.Text = MonitorResources.LABEL_CAMERA_LABEL;
			
			btnOK.Text = MonitorResources.BUTTON_OK;
			btnCancel.Text = MonitorResources.BUTTON_CANCEL;
			getPCTimeButton.Text = MonitorResources.BUTTON_GET_PC_TIME;

			Text = MonitorResources.CAMERA_SETTINGS_DIALOG_CAPTION;
		}

		#endregion

		#region Dispose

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

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// btnOK has no DialogResult, so OK closes the dialog only when StoreSettings sets one.
		/// btnCancel carries Cancel and is the CancelButton, so Escape also closes the dialog
		/// without saving.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.grpDateTime = new System.Windows.Forms.GroupBox();
			this.sntpServerTextBox = new System.Windows.Forms.TextBox();
			this.lblUseSNTPServer = new System.Windows.Forms.Label();
			this.getPCTimeButton = new System.Windows.Forms.Button();
			this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
			this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
			this.grpSettings = new System.Windows.Forms.GroupBox();
			this.txtCameraLabel = new System.Windows.Forms.TextBox();
			this.lblCameraLabel = new System.Windows.Forms.Label();
			this.lblVideoFormat = new System.Windows.Forms.Label();
			this.lblTimeFormat = new System.Windows.Forms.Label();
			this.cboVideoFormat = new System.Windows.Forms.ComboBox();
            this.cboTimeFormat = new System.Windows.Forms.ComboBox();
            this.cboTempUnit = new System.Windows.Forms.ComboBox();
            this.lblTempUnit = new System.Windows.Forms.Label();
            this.cboMeasurementUnit = new System.Windows.Forms.ComboBox();
            this.cboDateFormat = new System.Windows.Forms.ComboBox();
            this.lblDistanceUnit = new System.Windows.Forms.Label();
            this.lblDateFormat = new System.Windows.Forms.Label();
            this.grpDateTime.SuspendLayout();
            this.grpSettings.SuspendLayout();
            this.SuspendLayout();
			// 
			// btnOK
			// 
            this.btnOK.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
			this.btnOK.Location = new System.Drawing.Point(102, 365);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(183, 365);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// grpDateTime
			// 
			this.grpDateTime.Controls.Add(this.sntpServerTextBox);
			this.grpDateTime.Controls.Add(this.lblUseSNTPServer);
			this.grpDateTime.Controls.Add(this.getPCTimeButton);
			this.grpDateTime.Controls.Add(this.dateTimePicker2);
			this.grpDateTime.Controls.Add(this.dateTimePicker1);
			this.grpDateTime.Location = new System.Drawing.Point(10, 207);
			this.grpDateTime.Name = "grpDateTime";
			this.grpDateTime.Size = new System.Drawing.Size(248, 143);
			this.grpDateTime.TabIndex = 1;
			this.grpDateTime.TabStop = false;
			this.grpDateTime.Text = "Date and time";
			// 
			// sntpServerTextBox
			// 
			this.sntpServerTextBox.Location = new System.Drawing.Point(11, 116);
			this.sntpServerTextBox.Name = "sntpServerTextBox";
			this.sntpServerTextBox.Size = new System.Drawing.Size(224, 20);
			this.sntpServerTextBox.TabIndex = 4;
			// 
			// lblUseSNTPServer
			// 
			this.lblUseSNTPServer.AutoSize = true;
			this.lblUseSNTPServer.Location = new System.Drawing.Point(8, 100);
			this.lblUseSNTPServer.Name = "lblUseSNTPServer";
			this.lblUseSNTPServer.Size = new System.Drawing.Size(92, 13);
			this.lblUseSNTPServer.TabIndex = 3;
			this.lblUseSNTPServer.Text = "Use SNTP Server";
			// 
			// getPCTimeButton
			// 
            this.getPCTimeButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.getPCTimeButton.Location = new System.Drawing.Point(15, 69);
			this.getPCTimeButton.Name = "getPCTimeButton";
			this.getPCTimeButton.Size = new System.Drawing.Size(224, 23);
			this.getPCTimeButton.TabIndex = 2;
			this.getPCTimeButton.Text = "Get date and time from PC";
			this.getPCTimeButton.UseVisualStyleBackColor = true;
			this.getPCTimeButton.Click += new System.EventHandler(this.GetPCTimeButton_Click);
			// 
			// dateTimePicker2
			// 
			this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.dateTimePicker2.Location = new System.Drawing.Point(11, 43);
			this.dateTimePicker2.Name = "dateTimePicker2";
			this.dateTimePicker2.ShowUpDown = true;
			this.dateTimePicker2.Size = new System.Drawing.Size(224, 20);
			this.dateTimePicker2.TabIndex = 1;
			// 
			// dateTimePicker1
			// 
			this.dateTimePicker1.Location = new System.Drawing.Point(11, 17);
			this.dateTimePicker1.Name = "dateTimePicker1";
			this.dateTimePicker1.Size = new System.Drawing.Size(224, 20);
			this.dateTimePicker1.TabIndex = 0;
			// 
			// grpSettings
			// 
			this.grpSettings.Controls.Add(this.txtCameraLabel);
			this.grpSettings.Controls.Add(this.lblCameraLabel);
			this.grpSettings.Controls.Add(this.lblVideoFormat);
			this.grpSettings.Controls.Add(this.lblTimeFormat);
			this.grpSettings.Controls.Add(this.cboVideoFormat);
			this.grpSettings.Controls.Add(this.cboTimeFormat);
			this.grpSettings.Controls.Add(this.cboTempUnit);
			this.grpSettings.Controls.Add(this.lblTempUnit);
			this.grpSettings.Controls.Add(this.cboMeasurementUnit);
			this.grpSettings.Controls.Add(this.cboDateFormat);
			this.grpSettings.Controls.Add(this.lblDistanceUnit);
			this.grpSettings.Controls.Add(this.lblDateFormat);
			this.grpSettings.Location = new System.Drawing.Point(10, 11);
			this.grpSettings.Name = "grpSettings";
            this.grpSettings.Size = new System.Drawing.Size(248, 179);
			this.grpSettings.TabIndex = 0;
			this.grpSettings.TabStop = false;
			this.grpSettings.Text = "Settings";
			// 
			// txtCameraLabel
			// 
			this.txtCameraLabel.Location = new System.Drawing.Point(128, 150);
			this.txtCameraLabel.Name = "txtCameraLabel";
			this.txtCameraLabel.Size = new System.Drawing.Size(116, 20);
			this.txtCameraLabel.TabIndex = 11;
			// 
			// lblCameraLabel
			// 
			this.lblCameraLabel.AutoSize = true;
			this.lblCameraLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblCameraLabel.Location = new System.Drawing.Point(6, 152);
			this.lblCameraLabel.Name = "lblCameraLabel";
			this.lblCameraLabel.Size = new System.Drawing.Size(33, 13);
			this.lblCameraLabel.TabIndex = 10;
			this.lblCameraLabel.Text = "Label";
			// 
			// lblVideoFormat
			// 
			this.lblVideoFormat.AutoSize = true;
			this.lblVideoFormat.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblVideoFormat.Location = new System.Drawing.Point(6, 125);
			this.lblVideoFormat.Name = "lblVideoFormat";
			this.lblVideoFormat.Size = new System.Drawing.Size(66, 13);
			this.lblVideoFormat.TabIndex = 8;
			this.lblVideoFormat.Text = "Video format";
			// 
			// lblTimeFormat
			// 
			this.lblTimeFormat.AutoSize = true;
			this.lblTimeFormat.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblTimeFormat.Location = new System.Drawing.Point(6, 99);
			this.lblTimeFormat.Name = "lblTimeFormat";
			this.lblTimeFormat.Size = new System.Drawing.Size(62, 13);
			this.lblTimeFormat.TabIndex = 6;
			this.lblTimeFormat.Text = "Time format";
			// 
			// cboVideoFormat
			// 
			this.cboVideoFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboVideoFormat.FormattingEnabled = true;
			this.cboVideoFormat.Location = new System.Drawing.Point(128, 123);
			this.cboVideoFormat.Name = "cboVideoFormat";
			this.cboVideoFormat.Size = new System.Drawing.Size(116, 21);
			this.cboVideoFormat.TabIndex = 9;
			// 
			// cboTimeFormat
			// 
			this.cboTimeFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTimeFormat.FormattingEnabled = true;
			this.cboTimeFormat.Location = new System.Drawing.Point(128, 97);
			this.cboTimeFormat.Name = "cboTimeFormat";
			this.cboTimeFormat.Size = new System.Drawing.Size(116, 21);
			this.cboTimeFormat.TabIndex = 7;
			// 
			// cboTempUnit
			// 
			this.cboTempUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTempUnit.FormattingEnabled = true;
			this.cboTempUnit.Location = new System.Drawing.Point(128, 45);
			this.cboTempUnit.Name = "cboTempUnit";
			this.cboTempUnit.Size = new System.Drawing.Size(116, 21);
			this.cboTempUnit.TabIndex = 3;
			// 
			// lblTempUnit
			// 
			this.lblTempUnit.AutoSize = true;
			this.lblTempUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblTempUnit.Location = new System.Drawing.Point(6, 47);
			this.lblTempUnit.Name = "lblTempUnit";
			this.lblTempUnit.Size = new System.Drawing.Size(87, 13);
			this.lblTempUnit.TabIndex = 2;
			this.lblTempUnit.Text = "Temperature unit";
			// 
			// cboMeasurementUnit
			// 
			this.cboMeasurementUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboMeasurementUnit.FormattingEnabled = true;
			this.cboMeasurementUnit.Location = new System.Drawing.Point(128, 19);
			this.cboMeasurementUnit.Name = "cboMeasurementUnit";
			this.cboMeasurementUnit.Size = new System.Drawing.Size(116, 21);
			this.cboMeasurementUnit.TabIndex = 1;
			// 
			// cboDateFormat
			// 
			this.cboDateFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDateFormat.FormattingEnabled = true;
			this.cboDateFormat.Location = new System.Drawing.Point(128, 71);
			this.cboDateFormat.Name = "cboDateFormat";
			this.cboDateFormat.Size = new System.Drawing.Size(116, 21);
			this.cboDateFormat.TabIndex = 5;
			// 
			// lblDistanceUnit
			// 
			this.lblDistanceUnit.AutoSize = true;
			this.lblDistanceUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblDistanceUnit.Location = new System.Drawing.Point(6, 21);
			this.lblDistanceUnit.Name = "lblDistanceUnit";
			this.lblDistanceUnit.Size = new System.Drawing.Size(69, 13);
			this.lblDistanceUnit.TabIndex = 0;
			this.lblDistanceUnit.Text = "Distance unit";
			// 
			// lblDateFormat
			// 
			this.lblDateFormat.AutoSize = true;
			this.lblDateFormat.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblDateFormat.Location = new System.Drawing.Point(6, 73);
			this.lblDateFormat.Name = "lblDateFormat";
			this.lblDateFormat.Size = new System.Drawing.Size(62, 13);
			this.lblDateFormat.TabIndex = 4;
			this.lblDateFormat.Text = "Date format";
			// 
			// CameraSettingsForm
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(266, 399);
			this.Controls.Add(this.grpSettings);
			this.Controls.Add(this.grpDateTime);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CameraSettingsForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Camera Settings";
			this.Load += new System.EventHandler(this.CameraSettingsForm_Load);
			this.grpDateTime.ResumeLayout(false);
			this.grpDateTime.PerformLayout();
			this.grpSettings.ResumeLayout(false);
			this.grpSettings.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
