/*
 * Lets the user view and change the image adjustment of whichever camera CameraController reports
 * as primary selected, acting only when that camera is a ValvobexCamera. SetOnControl loads the
 * mode, scale limits, lock-to, color distribution and keep-at-reboot values into the controls
 * while the _initializing flag keeps the change handlers from writing. It then clears the flag so
 * later user edits go straight back to the camera. Scale limits are shown in the camera's
 * temperature unit but checked and stored in Kelvin. Each text box pairs a changed flag with its
 * last accepted text so bad input can be reverted, and range errors go to OnIllegalValue
 * subscribers.
 */
using System;
using System.Windows.Forms;

using VALVOBEX.NorbeRix.Common.Camera;

using VALVOBEX.NorbeRix.Monitor.Utils;
using VALVOBEX.NorbeRix.Common.Utils;
using VALVOBEX.NorbeRix.Monitor.Languages;

namespace VALVOBEX.NorbeRix.Monitor.Controls
{
	/// <summary>
	/// Contains the gui part for the image adjust functionality.
	/// </summary>
	public class ImageAdjustControl : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// One logger for the class, named after the declaring type found by reflection; the event
        /// handlers' catch blocks log through it and then swallow the exception.
        /// </summary>
        private static log4net.ILog _log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Bounds in Kelvin for both scale limits, inclusive at both ends, so 0 and 5000 pass while
		/// 5000.01 is rejected.
		/// </summary>
		private const double MinTemp = 0;
		private const double MaxTemp = 5000;

		/// <summary>
		/// The message is a localized range error, or an empty string after a limit is accepted so
		/// subscribers can clear what they show.
		/// </summary>
		public delegate void IllegalValueHandler(object sender, EventArgs e, string message);
		private IllegalValueHandler _illegalValueHandler;
        /// <summary>
        /// The custom accessors combine into and remove from the private delegate; Synchronized
        /// makes each accessor lock on this instance, so subscriptions made from different threads
        /// cannot overwrite each other.
        /// </summary>
        public event IllegalValueHandler OnIllegalValue
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this._illegalValueHandler = (IllegalValueHandler)System.Delegate.Combine(this._illegalValueHandler, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this._illegalValueHandler = (IllegalValueHandler)System.Delegate.Remove(this._illegalValueHandler, value);
            }
        }

		/// <summary>
		/// Starts true so that the events raised while the controls are filled, from the designer,
		/// the data source or SetOnControl, never write back to the camera. Only SetOnControl
		/// clears it, and only for a ValvobexCamera.
		/// </summary>
		private bool _initializing = true;
		/// <summary>
		/// Both flags are set by every TextChanged, including changes made by code, so any code
		/// that fills a box must clear its flag afterwards. The limit setters write only while the
		/// flag is true, so leaving an untouched box sends nothing.
		/// </summary>
		private bool _txtLowChanged = false;
		private bool _txtHighChanged = false;
		/// <summary>
		/// Holds the text last loaded from the camera or accepted by it, and is put back into the
		/// box when an entry is out of range, out of order or fails to convert; null until a camera
		/// has been loaded.
		/// </summary>
		private string _lastGoodLow;
		private string _lastGoodHigh;

		#region Controls
		private System.Windows.Forms.GroupBox grpImageAdjust;
		private System.Windows.Forms.TextBox txtHigh;
		private System.Windows.Forms.TextBox txtLow;
		private System.Windows.Forms.Label lblScale;
		private System.Windows.Forms.Button btnAdjust;
		private System.Windows.Forms.CheckBox chkAutoAdjust;
		private System.Windows.Forms.ComboBox cboColorDistrMode;
		private System.Windows.Forms.Label lblMethod;
		private System.Windows.Forms.CheckBox chkKeepAtReboot;
		private System.Windows.Forms.ComboBox cboLockTo;
		private System.Windows.Forms.Label lblLockTo;
		private System.Windows.Forms.Label lblUnit;
		#endregion
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ImageAdjustControl()
		{
			    InitializeComponent();
				
				// Assigning the DataSource can select the first item and raise
				// SelectedIndexChanged; _initializing is still true at this point, so nothing is
				// written to a camera.
				FillCombobox();
		}
		
		/// <summary>
		/// Replaces the designer captions with localized text; lblUnit and the two lock-to entries
		/// are left as they are, and the unit is set later by SetScale.
		/// </summary>
		public void LoadResourceStrings()
		{
			grpImageAdjust.Text = MonitorResources.GROUPBOX_IMAGE_ADJUSTMENT; 
			chkAutoAdjust.Text = MonitorResources.CHKBOX_AUTO_ADJUST; 
			btnAdjust.Text = MonitorResources.BUTTON_ADJUST; 
			lblScale.Text = MonitorResources.LABEL_SCALE; 
			lblLockTo.Text = MonitorResources.LABEL_LOCK_TO; 
			lblMethod.Text =  MonitorResources.LABEL_METHOD;
			chkKeepAtReboot.Text = MonitorResources.CHKBOX_KEEP_SETTINGS;
		}

		private void FillCombobox()
		{
            cboColorDistrMode.DataSource = GUIColorDistrMode.Items;
		}

		/// <summary>
		/// Also fires when SetOnControl sets Checked; the manual controls are then enabled or
		/// disabled, but SetAutoAdjust returns early. Turning auto off reloads the stored limits
		/// into the boxes through SetScale.
		/// </summary>
		private void chkAutoAdjust_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
                if (CameraController.Instance.PrimarySelected != null)
				{
					DisableManualAdjustControls(chkAutoAdjust.Checked);
					SetAutoAdjust(chkAutoAdjust.Checked);
						
					if (!chkAutoAdjust.Checked)
					{
                        SetScale(CameraController.Instance.PrimarySelected);
					}
				}
			}
			catch (System.Exception ex)
			{
				_log.Error("Failed to change auto adjust", ex);
			}
		}

		/// <summary>
		/// For auto, switches the camera, blocks the UI thread for 200 ms, then shows the limits
		/// the camera reports and takes them as the new last good texts. For manual it only
		/// switches the camera, and the caller reloads the boxes.
		/// </summary>
		private void SetAutoAdjust(bool autoAdjust)
		{
			if (_initializing)
				return;

			VALVOBEX.NorbeRix.Common.Camera.ValvobexCamera camera = CameraController.Instance.PrimarySelected as ValvobexCamera;
			if (camera != null)
			{
				if (autoAdjust)
				{
					camera.ImageAdjustMode = VALVOBEX.LiveNET.AdjustMode.Auto;
					System.Threading.Thread.Sleep(200);

					txtLow.Text = VALVOBEX.NorbeRix.Common.Utils.Conversion.GetTempInSelectedUnit(((VALVOBEX.LiveNET.LiveCamera)camera).CameraControl.GetScaleLimitLow(), camera.TempUnit);
					txtHigh.Text = VALVOBEX.NorbeRix.Common.Utils.Conversion.GetTempInSelectedUnit(((VALVOBEX.LiveNET.LiveCamera)camera).CameraControl.GetScaleLimitUpper(), camera.TempUnit);

					_lastGoodLow = txtLow.Text;
					_lastGoodHigh = txtHigh.Text;

					// Cleared after the Text assignments because those assignments raised
					// TextChanged and set the flags; if they were cleared first, a later Leave
					// would send these read-back values to the camera as user edits.
					_txtLowChanged = false;
					_txtHighChanged = false;
				}
				else
				{
					camera.ImageAdjustMode = VALVOBEX.LiveNET.AdjustMode.Manual;
				}
			}
		}

		/// <summary>
		/// Leaves chkAutoAdjust alone; SetOnControl disables it separately for cameras that are not
		/// ValvobexCamera.
		/// </summary>
		private void DisableManualAdjustControls(bool disable)
		{
			btnAdjust.Enabled = !disable;
			txtLow.Enabled = !disable;
			txtHigh.Enabled = !disable;
			chkKeepAtReboot.Enabled = !disable;
			cboLockTo.Enabled = !disable;
		}

		/// <summary>
		/// The argument decides which branch runs and supplies SetScale's unit, while the mode,
		/// lock-to, color distribution and keep-at-reboot values are read from CameraController's
		/// primary selected camera. It must be called before any user edit can reach a camera,
		/// because it is the only place that clears _initializing.
		/// </summary>
		public void SetOnControl(VALVOBEX.NorbeRix.Common.Camera.ICamera camera)
		{
			// Any camera that is not a ValvobexCamera gets every adjust control disabled, including
			// the auto checkbox.
			if (! (camera is ValvobexCamera))
			{   
				DisableManualAdjustControls(true);
				
				// not supported on other cameras that valvobex
				chkAutoAdjust.Enabled = false;
			}
			else
			{
				// Set again because this can run more than once, and every control assignment
				// below raises a change handler that must not write back.
				_initializing = true;

				ValvobexCamera valvobexCam = CameraController.Instance.PrimarySelected as ValvobexCamera;
				VALVOBEX.LiveNET.AdjustMode mode = valvobexCam.ImageAdjustMode;
				bool isAutoAdjust = (mode == VALVOBEX.LiveNET.AdjustMode.Auto);
				// Raises chkAutoAdjust_CheckedChanged only when the value actually changes; the
				// next lines set the control states either way.
				chkAutoAdjust.Checked = isAutoAdjust;
				chkAutoAdjust.Enabled = true;
				DisableManualAdjustControls(isAutoAdjust);
				
				SetScale(camera);

				SetColorDistr();

				SetLatchMode();

				chkKeepAtReboot.Checked = valvobexCam.ImageAdjustReadLevelAndSpanAtReboot;
				
				_initializing = false;
			}
		}

		/// <summary>
		/// Maps the camera latch mode onto the lock-to index in the order of the designer items,
		/// Temperature at 0 and Image at 1. Any other mode leaves the current selection unchanged.
		/// </summary>
		private void SetLatchMode()
		{
			ValvobexCamera valvobexCam = CameraController.Instance.PrimarySelected as ValvobexCamera;
			if (valvobexCam != null)
			{
				VALVOBEX.LiveNET.LatchMode latchMode = valvobexCam.ImageAdjustLatchMode;

				if (latchMode == VALVOBEX.LiveNET.LatchMode.Temperature)
				{
					cboLockTo.SelectedIndex = 0;
				}
				else if (latchMode == VALVOBEX.LiveNET.LatchMode.Image)
				{
					cboLockTo.SelectedIndex = 1;
				}
			}
		}

		private void SetColorDistr()
		{
			ValvobexCamera valvobexCam = CameraController.Instance.PrimarySelected as ValvobexCamera;
			if (valvobexCam != null)
			{
				VALVOBEX.LiveNET.ColorDistrMode mode = valvobexCam.ImageAdjustColorDistrMode;
			
				// A null result, for a mode with no GUI entry, leaves the previous selection
				// showing.
				GUIColorDistrMode guiColorDistrMode = GUIColorDistrMode.GetForType(mode);

				if (guiColorDistrMode != null)
				{
					cboColorDistrMode.SelectedItem = guiColorDistrMode;
				}
			}
		}

		/// <summary>
		/// Reads the stored limits in Kelvin, converts them into the argument's unit for display
		/// and sets the unit symbol. It then resets the last good texts and the changed flags so
		/// the reload itself never counts as an edit.
		/// </summary>
		private void SetScale(VALVOBEX.NorbeRix.Common.Camera.ICamera camera)
		{
			ValvobexCamera valvobexCam = CameraController.Instance.PrimarySelected as ValvobexCamera;

			if (valvobexCam == null)
				return;
			
			txtLow.Text = VALVOBEX.NorbeRix.Common.Utils.Conversion.GetTempInSelectedUnit(valvobexCam.ImageAdjustLimitLow, camera.TempUnit);
			txtHigh.Text = VALVOBEX.NorbeRix.Common.Utils.Conversion.GetTempInSelectedUnit(valvobexCam.ImageAdjustLimitHigh, camera.TempUnit);
			lblUnit.Text = VALVOBEX.NorbeRix.Common.Utils.Conversion.GetTempSymbol(camera.TempUnit);

			_lastGoodLow = txtLow.Text;
			_lastGoodHigh = txtHigh.Text;	
			_txtLowChanged = false;
			_txtHighChanged = false;
		}

		/// <summary>
		/// Asks the camera for a one-time adjustment, waits 100 ms on the UI thread and shows the
		/// new limits. ImageAdjustMode stays as it is, and the button is enabled only in manual
		/// mode.
		/// </summary>
		private void btnAdjust_Click(object sender, System.EventArgs e)
		{
			try
			{
				ValvobexCamera cam = CameraController.Instance.PrimarySelected as ValvobexCamera;
				if (cam != null && !_initializing)
				{
					((VALVOBEX.LiveNET.LiveCamera)cam).CameraControl.AutoAdjust();
					System.Threading.Thread.Sleep(100);

					txtLow.Text = VALVOBEX.NorbeRix.Common.Utils.Conversion.GetTempInSelectedUnit(((VALVOBEX.LiveNET.LiveCamera)cam).CameraControl.GetScaleLimitLow(), cam.TempUnit);
					txtHigh.Text = VALVOBEX.NorbeRix.Common.Utils.Conversion.GetTempInSelectedUnit(((VALVOBEX.LiveNET.LiveCamera)cam).CameraControl.GetScaleLimitUpper(), cam.TempUnit);
					_txtLowChanged = false;
					_txtHighChanged = false;

					_lastGoodLow = txtLow.Text;
					_lastGoodHigh = txtHigh.Text;
				}
			}
			catch (System.Exception ex)
			{
				_log.Error("Failed to call adjust", ex);
			}

		}

		/// <summary>
		/// SelectedIndex is -1 while nothing is selected, and that case is skipped; the selected
		/// item is the GUIColorDistrMode object bound by FillCombobox.
		/// </summary>
		private void cboAdjustMethod_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				ValvobexCamera cam = CameraController.Instance.PrimarySelected as ValvobexCamera;
				if (cboColorDistrMode.SelectedIndex >= 0 && !_initializing && cam != null)
				{
                    cam.ImageAdjustColorDistrMode = ((GUIColorDistrMode)cboColorDistrMode.SelectedItem).ColorDistrMode;
				}
			}
			catch (System.Exception ex)
			{
				_log.Error("Failed to change adjust method", ex);
			}

		}

		/// <summary>
		/// Index 0 gives Temperature and index 1 gives Image, matching SetLatchMode; any other
		/// index falls back to Temperature.
		/// </summary>
		private void cboLockTo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				ValvobexCamera cam = CameraController.Instance.PrimarySelected as ValvobexCamera;
				int selectedIndex = cboLockTo.SelectedIndex;

				if (selectedIndex >= 0 && !_initializing && cam != null)
				{
					VALVOBEX.LiveNET.LatchMode mode = VALVOBEX.LiveNET.LatchMode.Temperature;
					if (selectedIndex == 0)
					{
						mode = VALVOBEX.LiveNET.LatchMode.Temperature;
					}
					else if (selectedIndex == 1)
					{
						mode = VALVOBEX.LiveNET.LatchMode.Image;
					}
					cam.ImageAdjustLatchMode = mode;
				}
			}
			catch (System.Exception ex)
			{
				_log.Error("Failed to change latch mode", ex);
			}
		}

		/// <summary>
		/// Runs SetScaleLimitLow on focus loss, which writes only when the text changed since the
		/// last load or accept.
		/// </summary>
		private void txtLow_Leave(object sender, System.EventArgs e)
		{
			try
			{
				SetScaleLimitLow();
			}
			catch (System.Exception ex)
			{
				_log.Error("Failed to set ajust low limit", ex);
			}

		}

		private void txtLow_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Enter sets the flag first, so pressing it re-sends the box text even when
				// nothing was typed.
				if (e.KeyCode == Keys.Return)
				{
					_txtLowChanged = true;
					SetScaleLimitLow();
				}
			}
			catch (System.Exception ex)
			{
				_log.Error("Failed to set low ajust limit", ex);
			}

		}

		/// <summary>
		/// Simple change detect
		/// </summary>
		private void txtLow_TextChanged(object sender, System.EventArgs e)
		{
			_txtLowChanged = true;
		}

		/// <summary>
		/// Simple change detect
		/// </summary>
		private void txtHigh_TextChanged(object sender, System.EventArgs e)
		{
			_txtHighChanged = true;
		}

		private void txtHigh_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					_txtHighChanged = true;
					SetScaleLimitHigh();
				}
			}
			catch (System.Exception ex)
			{
				_log.Error("Failed to set adjust high limit", ex);
			}

		}

		private void txtHigh_Leave(object sender, System.EventArgs e)
		{
			try
			{
				SetScaleLimitHigh();
			}
			catch (System.Exception ex)
			{
				_log.Error("Failed to set high limit", ex);
			}
		}

		/// <summary>
		/// Writes the low limit only when the text converts to a Kelvin value within
		/// MinTemp..MaxTemp that is strictly below the high box. Out-of-range input raises
		/// OnIllegalValue with the bounds in the camera's unit and restores the last good text. An
		/// order failure restores the text without a message. Example: with high at 30, typing 30
		/// fails the low-below-high test and reverts.
		/// </summary>
		private void SetScaleLimitLow()
		{
			try
			{
				ValvobexCamera cam = CameraController.Instance.PrimarySelected as ValvobexCamera;
				if (cam != null && _txtLowChanged && !_initializing)
				{
					double temp = VALVOBEX.NorbeRix.Common.Utils.Conversion.GetTempInKelvinFromSelectedUnit(txtLow.Text, cam.TempUnit);
					if (temp >= MinTemp && temp <= MaxTemp)
					{
						if (IsLowLessThanHigh())
						{
							cam.ImageAdjustLimitLow = temp;
							ShowErrorMessage("");
							_lastGoodLow = txtLow.Text;
							_txtLowChanged = false;
						}
						else
						{
							// The text is restored before the flag is cleared, because the
							// assignment raises TextChanged and sets the flag again; focus returns
							// to the box so the user can retry.
							txtLow.Text = _lastGoodLow;
							_txtLowChanged = false;
							txtLow.Focus();
						}
					}
					else
					{
						// The bounds shown to the user are MinTemp and MaxTemp converted from
						// Kelvin into the camera's unit with two decimals.
						string min = VALVOBEX.NorbeRix.Common.Utils.Conversion.GetTempInSelectedUnitTwoDecimals(MinTemp, cam.TempUnit);
						string max = VALVOBEX.NorbeRix.Common.Utils.Conversion.GetTempInSelectedUnitTwoDecimals(MaxTemp, cam.TempUnit);
						ShowErrorMessage(string.Format(MonitorResources.SCALE_OUT_OF_RANGE, min, max));
						txtLow.Text = _lastGoodLow;
						txtLow.Focus();
						_txtLowChanged = false;
					}
				}
			}
			catch
			{
				// Any exception, from converting the text or from writing to the camera, reverts
				// the box without raising OnIllegalValue.
				txtLow.Text = _lastGoodLow;
				txtLow.Focus();
				_txtLowChanged = false;
			}
		}

		/// <summary>
		/// Mirrors SetScaleLimitLow for the high limit: the value must be in range and strictly
		/// above the low box, or the last good high text is restored.
		/// </summary>
		private void SetScaleLimitHigh()
		{
			try
			{
				ValvobexCamera cam = CameraController.Instance.PrimarySelected as ValvobexCamera;
				if (cam != null && _txtHighChanged && !_initializing)
				{
					double temp = VALVOBEX.NorbeRix.Common.Utils.Conversion.GetTempInKelvinFromSelectedUnit(txtHigh.Text, cam.TempUnit);
					if (temp >= MinTemp && temp <= MaxTemp)
					{
						// The order check converts both boxes from their current text, so a low
						// box holding an unsent edit still counts. If the low text fails to
						// convert or is out of range, every high value is rejected.
						if (IsHighGreaterThanLowLow())
						{
							cam.ImageAdjustLimitHigh = temp;
							ShowErrorMessage("");
							_lastGoodHigh = txtHigh.Text;
							_txtHighChanged = false;
						}
						else
						{
							txtHigh.Text = _lastGoodHigh;
							_txtHighChanged = false;
							txtHigh.Focus();
						}
					}
					else
					{
						string min = VALVOBEX.NorbeRix.Common.Utils.Conversion.GetTempInSelectedUnitTwoDecimals(MinTemp, cam.TempUnit);
						string max = VALVOBEX.NorbeRix.Common.Utils.Conversion.GetTempInSelectedUnitTwoDecimals(MaxTemp, cam.TempUnit);
						ShowErrorMessage(string.Format(MonitorResources.SCALE_OUT_OF_RANGE, min, max));
						txtHigh.Text = _lastGoodHigh;
						_txtHighChanged = false;
						txtHigh.Focus();
					}
				}
			}
			catch
			{
				txtHigh.Text = _lastGoodHigh;
				_txtHighChanged = false;
				txtHigh.Focus();
			}
		}

		private void chkKeepSettingsAtRestart_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				ValvobexCamera cam = CameraController.Instance.PrimarySelected as ValvobexCamera;
				// Like the other handlers, this writes only after SetOnControl has finished
				// loading, so setting Checked during the load is not echoed back.
				if (cam != null && !_initializing)
				{
					cam.ImageAdjustReadLevelAndSpanAtReboot = chkKeepAtReboot.Checked;
				}
			}
			catch (System.Exception ex)
			{
				_log.Error("Failed to set change restart settings for adjust", ex);
			}
		}
		
		#region Private helper functions
		private void ShowErrorMessage(string message)
		{
			// Does nothing when there are no subscribers; otherwise passes this control, a new
			// EventArgs and the message.
			if (_illegalValueHandler != null)
				_illegalValueHandler(this, new System.EventArgs(), message);
		}

		/// <summary>
		/// Returns the converted value even when valueOK is false. The result is 0.0 when there is
		/// no ValvobexCamera or parsing throws. Callers must check valueOK before using the value.
		/// </summary>
		private double GetHighValue(out bool valueOK)
		{
			double ret = 0.0;
			valueOK = false;
			try
			{
				ValvobexCamera cam = CameraController.Instance.PrimarySelected as ValvobexCamera;
				if (cam != null)
				{
					ret = VALVOBEX.NorbeRix.Common.Utils.Conversion.GetTempInKelvinFromSelectedUnit(txtHigh.Text, cam.TempUnit);
					if (ret >= MinTemp && ret <= MaxTemp)
					{
						valueOK = true;
					}
				}
			}
			catch
			{
			}
			
			return ret;
		}

		/// <summary>
		/// Works the same way as GetHighValue but reads txtLow, so ret keeps the converted number
		/// even when it is out of range.
		/// </summary>
		private double GetLowValue(out bool valueOK)
		{
			double ret = 0.0;
			valueOK = false;
			try
			{
				ValvobexCamera cam = CameraController.Instance.PrimarySelected as ValvobexCamera;
				if (cam != null)
				{
					ret = VALVOBEX.NorbeRix.Common.Utils.Conversion.GetTempInKelvinFromSelectedUnit(txtLow.Text, cam.TempUnit);
					if (ret >= MinTemp && ret <= MaxTemp)
					{
						valueOK = true;
					}
				}
			}
			catch
			{
			}
			
			return ret;
		}

		/// <summary>
		/// Both boxes must convert and lie in range, and the comparison is strict, so low 20 with
		/// high 20 returns false.
		/// </summary>
		private bool IsLowLessThanHigh()
		{
			bool lowOK, highOK;
			double low = GetLowValue(out lowOK);
			double high = GetHighValue(out highOK);

			if (lowOK)
				if (highOK)
					if (low < high)
						return true;
			
			return false;
		}

		/// <summary>
		/// Applies the same test as IsLowLessThanHigh, written as high &gt; low, so the two always
		/// return the same result.
		/// </summary>
		private bool IsHighGreaterThanLowLow()
		{
			bool lowOK, highOK;
			double low = GetLowValue(out lowOK);
			double high = GetHighValue(out highOK);

			if (lowOK)
				if (highOK)
					if (high > low)
						return true;
			
			return false;
		}
		#endregion
		
		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// base.Dispose disposes the child controls added in InitializeComponent.
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpImageAdjust = new System.Windows.Forms.GroupBox();
			this.lblUnit = new System.Windows.Forms.Label();
			this.chkKeepAtReboot = new System.Windows.Forms.CheckBox();
			this.cboLockTo = new System.Windows.Forms.ComboBox();
			this.cboColorDistrMode = new System.Windows.Forms.ComboBox();
			this.lblLockTo = new System.Windows.Forms.Label();
			this.lblMethod = new System.Windows.Forms.Label();
			this.txtHigh = new System.Windows.Forms.TextBox();
			this.txtLow = new System.Windows.Forms.TextBox();
			this.lblScale = new System.Windows.Forms.Label();
			this.btnAdjust = new System.Windows.Forms.Button();
			this.chkAutoAdjust = new System.Windows.Forms.CheckBox();
			System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
			this.grpImageAdjust.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(114, 72);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(10, 13);
			label1.TabIndex = 4;
			label1.Text = "-";
			// 
			// grpImageAdjust
			// 
			this.grpImageAdjust.Controls.Add(this.lblUnit);
			this.grpImageAdjust.Controls.Add(label1);
			this.grpImageAdjust.Controls.Add(this.chkKeepAtReboot);
			this.grpImageAdjust.Controls.Add(this.cboLockTo);
			this.grpImageAdjust.Controls.Add(this.cboColorDistrMode);
			this.grpImageAdjust.Controls.Add(this.lblLockTo);
			this.grpImageAdjust.Controls.Add(this.lblMethod);
			this.grpImageAdjust.Controls.Add(this.txtHigh);
			this.grpImageAdjust.Controls.Add(this.txtLow);
			this.grpImageAdjust.Controls.Add(this.lblScale);
			this.grpImageAdjust.Controls.Add(this.btnAdjust);
			this.grpImageAdjust.Controls.Add(this.chkAutoAdjust);
			this.grpImageAdjust.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpImageAdjust.Location = new System.Drawing.Point(0, 0);
			this.grpImageAdjust.Name = "grpImageAdjust";
			this.grpImageAdjust.Size = new System.Drawing.Size(188, 196);
			this.grpImageAdjust.TabIndex = 0;
			this.grpImageAdjust.TabStop = false;
			this.grpImageAdjust.Text = "Image Adjustment";
			// 
			// lblUnit
			// 
			this.lblUnit.AutoSize = true;
			this.lblUnit.Location = new System.Drawing.Point(167, 72);
			this.lblUnit.Name = "lblUnit";
			this.lblUnit.Size = new System.Drawing.Size(14, 13);
			this.lblUnit.TabIndex = 11;
			this.lblUnit.Text = "C";
			// 
			// chkKeepAtReboot
			// 
			this.chkKeepAtReboot.Location = new System.Drawing.Point(10, 146);
			this.chkKeepAtReboot.Name = "chkKeepAtReboot";
			this.chkKeepAtReboot.Size = new System.Drawing.Size(172, 31);
			this.chkKeepAtReboot.TabIndex = 10;
			this.chkKeepAtReboot.Text = "Keep settings at restart";
			this.chkKeepAtReboot.UseVisualStyleBackColor = true;
			this.chkKeepAtReboot.CheckedChanged += new System.EventHandler(this.chkKeepSettingsAtRestart_CheckedChanged);
			// 
			// cboLockTo
			// 
			this.cboLockTo.DisplayMember = "FriendlyName";
			this.cboLockTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboLockTo.FormattingEnabled = true;
			this.cboLockTo.Items.AddRange(new object[] {
            "Temperature",
            "Image"});
			this.cboLockTo.Location = new System.Drawing.Point(75, 95);
			this.cboLockTo.Name = "cboLockTo";
			this.cboLockTo.Size = new System.Drawing.Size(82, 21);
			this.cboLockTo.TabIndex = 7;
			this.cboLockTo.SelectedIndexChanged += new System.EventHandler(this.cboLockTo_SelectedIndexChanged);
			// 
			// cboColorDistrMode
			// 
			this.cboColorDistrMode.DisplayMember = "FriendlyName";
			this.cboColorDistrMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboColorDistrMode.FormattingEnabled = true;
			this.cboColorDistrMode.Location = new System.Drawing.Point(75, 122);
			this.cboColorDistrMode.Name = "cboColorDistrMode";
			this.cboColorDistrMode.Size = new System.Drawing.Size(82, 21);
			this.cboColorDistrMode.TabIndex = 9;
			this.cboColorDistrMode.SelectedIndexChanged += new System.EventHandler(this.cboAdjustMethod_SelectedIndexChanged);
			// 
			// lblLockTo
			// 
			this.lblLockTo.AutoSize = true;
			this.lblLockTo.Location = new System.Drawing.Point(4, 98);
			this.lblLockTo.Name = "lblLockTo";
			this.lblLockTo.Size = new System.Drawing.Size(43, 13);
			this.lblLockTo.TabIndex = 6;
			this.lblLockTo.Text = "Lock to";
			// 
			// lblMethod
			// 
			this.lblMethod.AutoSize = true;
			this.lblMethod.Location = new System.Drawing.Point(4, 125);
			this.lblMethod.Name = "lblMethod";
			this.lblMethod.Size = new System.Drawing.Size(43, 13);
			this.lblMethod.TabIndex = 8;
			this.lblMethod.Text = "Method";
			// 
			// txtHigh
			// 
			this.txtHigh.Location = new System.Drawing.Point(130, 69);
			this.txtHigh.Name = "txtHigh";
			this.txtHigh.Size = new System.Drawing.Size(33, 20);
			this.txtHigh.TabIndex = 5;
			this.txtHigh.TextChanged += new System.EventHandler(this.txtHigh_TextChanged);
			this.txtHigh.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHigh_KeyDown);
			this.txtHigh.Leave += new System.EventHandler(this.txtHigh_Leave);
			// 
			// txtLow
			// 
			this.txtLow.Location = new System.Drawing.Point(75, 69);
			this.txtLow.Name = "txtLow";
			this.txtLow.Size = new System.Drawing.Size(33, 20);
			this.txtLow.TabIndex = 3;
			this.txtLow.TextChanged += new System.EventHandler(this.txtLow_TextChanged);
			this.txtLow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLow_KeyDown);
			this.txtLow.Leave += new System.EventHandler(this.txtLow_Leave);
			// 
			// lblScale
			// 
			this.lblScale.AutoSize = true;
			this.lblScale.Location = new System.Drawing.Point(4, 72);
			this.lblScale.Name = "lblScale";
			this.lblScale.Size = new System.Drawing.Size(34, 13);
			this.lblScale.TabIndex = 2;
			this.lblScale.Text = "Scale";
			// 
			// btnAdjust
			// 
			this.btnAdjust.Location = new System.Drawing.Point(10, 40);
			this.btnAdjust.Name = "btnAdjust";
			this.btnAdjust.Size = new System.Drawing.Size(135, 23);
			this.btnAdjust.TabIndex = 1;
			this.btnAdjust.Text = "Adjust";
			this.btnAdjust.UseVisualStyleBackColor = true;
			this.btnAdjust.Click += new System.EventHandler(this.btnAdjust_Click);
			// 
			// chkAutoAdjust
			// 
			this.chkAutoAdjust.AutoSize = true;
			this.chkAutoAdjust.Location = new System.Drawing.Point(10, 19);
			this.chkAutoAdjust.Name = "chkAutoAdjust";
			this.chkAutoAdjust.Size = new System.Drawing.Size(79, 17);
			this.chkAutoAdjust.TabIndex = 0;
			this.chkAutoAdjust.Text = "Auto adjust";
			this.chkAutoAdjust.UseVisualStyleBackColor = true;
			this.chkAutoAdjust.CheckedChanged += new System.EventHandler(this.chkAutoAdjust_CheckedChanged);
			// 
			// ImageAdjustControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grpImageAdjust);
			this.Name = "ImageAdjustControl";
			this.Size = new System.Drawing.Size(188, 196);
			this.grpImageAdjust.ResumeLayout(false);
			this.grpImageAdjust.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
