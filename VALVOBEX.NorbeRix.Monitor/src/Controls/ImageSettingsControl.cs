/*
 * Shows and edits one camera's image settings (frame rate, compression ratio, temperature range,
 * palette and inverted palette) in a panel of drop-down lists and a check box. SetOnControl fills
 * the lists from a ValvobexCamera and selects its stored values, with _initializing set so that
 * these selections raise none of the control's change events. When the user changes a value, the
 * matching event fires with empty arguments. The host then calls the matching Get...FromControl
 * method, which passes the current selection, usually as a raw list index, to a CameraControl.
 * LoadResourceStrings re-applies localized captions and rebuilds the compression list without
 * losing its selection.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using log4net;

using VALVOBEX.LiveNET;
using VALVOBEX.NorbeRix.Common.Camera;
using VALVOBEX.NorbeRix.Monitor.Languages;

#endregion

namespace VALVOBEX.NorbeRix.Monitor.Controls
{
  public class ImageSettingsControl : System.Windows.Forms.UserControl
  {
    #region Delegates

    /// <summary>
    /// Handler for video size changes
    /// </summary>
    public delegate void VideoSizeChangedHandler(object sender, EventArgs e);

    /// <summary>
    /// Handler for frame rate changes
    /// </summary>
    public delegate void FrameRateChangedHandler(object sender, EventArgs e);

    /// <summary>
    /// Handler for palette changes
    /// </summary>
    public delegate void PaletteChangedHandler(object sender, EventArgs e);

    /// <summary>
    /// Handler for temperatur range changed
    /// </summary>
    public delegate void TempRangeChangedHandler(object sender, EventArgs e);

    /// <summary>
    /// Handler for reeversed palette changed
    /// </summary>
    public delegate void ReversedPaletteChangedHandler(object sender, EventArgs e);

    /// <summary>
    /// Handler for video format changed
    /// </summary>
    public delegate void VideoFormatChangedHandler(object sender, EventArgs e);

    /// <summary>
    /// Event handler for compression ratio changed
    /// </summary>
    public delegate void CompRatioChangedHandler(object sender, EventArgs e);

    #endregion

    #region Events

    /// <summary>
    /// The OnVideoSizeChanged event
    /// </summary>
    public event VideoSizeChangedHandler OnVideoSizeChanged;

    /// <summary>
    /// The OnFrameRateChanged event
    /// </summary>
    public event FrameRateChangedHandler OnFrameRateChanged;

    /// <summary>
    /// The OnPaletteChanged event
    /// </summary>
    public event PaletteChangedHandler OnPaletteChanged;

    /// <summary>
    /// The OnTempRangeChanged event
    /// </summary>
    public event TempRangeChangedHandler OnTempRangeChanged;

    /// <summary>
    /// The OnReversedPaletteChanged event
    /// </summary>
    public event ReversedPaletteChangedHandler OnReversedPaletteChanged;

    /// <summary>
    /// The OnVideoFormatChanged event
    /// </summary>
    public event VideoFormatChangedHandler OnVideoFormatChanged;

    /// <summary>
    /// The OnCompRatioChanged event.
    /// </summary>
    public event CompRatioChangedHandler OnCompRatioChanged;

    #endregion

    #region Private Fields

    private IContainer components;
    private GroupBox grpImage;
    private Label lblFrameRate;
    private ComboBox cboFramerate;
    private Label lblTempRange;
    private ComboBox cboPalette;
    private Label lblPalette;
    private ComboBox cboCompRatios;
    private Label lblCompRatio;
    private ComboBox cboTempRange;
    private CheckBox chkReversePalette;
    /// <summary>
    /// Set to true only for the span of SetOnControl's selections. Every change handler checks it,
    /// so selecting values from the camera does not look like a user edit to subscribers.
    /// </summary>
    private bool _initializing = false;

    #endregion

    #region Constructors / Initialization

    public ImageSettingsControl()
    {
      InitializeComponent();

      // The palette controls are enabled from construction. The compression list is enabled later,
      // in SetOnControl.
      chkReversePalette.Enabled = true;
      cboPalette.Enabled = true;
    }

    #endregion

    /// <summary>
    /// LoadResourceStrings
    /// </summary>
    public void LoadResourceStrings()
    {
      this.grpImage.Text = MonitorResources.GROUPBOX_IMAGE_SETTINGS;

      this.lblFrameRate.Text = MonitorResources.LABEL_FRAME_RATE;
      this.lblCompRatio.Text = MonitorResources.LABEL_COMP_RATIO;

      this.lblTempRange.Text = MonitorResources.LABEL_TEMP_RANGE;
      this.lblPalette.Text = MonitorResources.LABEL_PALETTE;

      this.chkReversePalette.Text = MonitorResources.CHKBOX_INVERTED_PALETTE;

      // GetCompRatios clears the items, which loses the selection, so the position is saved first.
      // It is then restored by setting Text to the newly localized item at the same position. For
      // example, index 1 becomes the new COMP_RATIO_NORMAL text and is selected again. With
      // nothing selected (-1) the list is left as it is.
      int currIndex = cboCompRatios.SelectedIndex;

      if (currIndex != -1)
      {
        this.GetCompRatios();
        this.cboCompRatios.Text = this.cboCompRatios.Items[currIndex].ToString();
      }
    }
    /// <summary>
    /// GetFramerateFromControl
    /// </summary>
    /// <param name="cameraControl"></param>
    public void GetFramerateFromControl(CameraControl cameraControl)
    {
      // The index is a position in valvobexCam.FrameRates as loaded by GetFrameRates, or -1 when
      // nothing is selected.
      cameraControl.SetFramerate(cboFramerate.SelectedIndex);
    }

    /// <summary>
    /// GetCompRatioFromControl
    /// </summary>
    /// <param name="cameraControl"></param>
    public void GetCompRatioFromControl(CameraControl cameraControl)
    {
      // Positions 0, 1 and 2 follow the order in which GetCompRatios adds HIGH, NORMAL and LOW.
      // Any other index, including -1 with no selection, keeps the default HIGH.
      int index = cboCompRatios.SelectedIndex;

      CompRatio compRatio = CompRatio.HIGH;

      switch (index)
      {
        case 0:
          compRatio = CompRatio.HIGH;
          break;
        case 1:
          compRatio = CompRatio.NORMAL;
          break;
        case 2:
          compRatio = CompRatio.LOW;
          break;
      }

      cameraControl.SetCompRatio(compRatio);
    }

    /// <summary>
    /// GetPaletteFromControl
    /// </summary>
    /// <param name="cameraControl"></param>
    public void GetPaletteFromControl(CameraControl cameraControl)
    {
      // Passes the position in valvobexCam.Palettes, or -1 when nothing is selected.
      cameraControl.SetPalette(cboPalette.SelectedIndex);
    }

    /// <summary>
    /// GetTempRangeFromControl
    /// </summary>
    /// <param name="cameraControl"></param>
    public void GetTempRangeFromControl(CameraControl cameraControl)
    {
      // Passes the position in valvobexCam.TempRanges, or -1 when nothing is selected.
      cameraControl.SetTempRange(cboTempRange.SelectedIndex);
    }

    /// <summary>
    /// GetReversedPaletteFromControl
    /// </summary>
    /// <param name="control"></param>
    public void GetReversedPaletteFromControl(CameraControl control)
    {
      control.SetReversedPalette(this.chkReversePalette.Checked);
    }    

    /// <summary>
    /// Sets the control values on the camera control object basaed on settings from the configuration file.
    /// The camera control is the backbone of the image setup - it uses the livenet API to setup the 
    /// picture.
    /// </summary>
    /// <param name="cameraControl">The camera control object</param>
    /// <param name="camera">The camera object</param>
    public void SetOnControl(CameraControl cameraControl, ICamera camera)
    {
      // Only a ValvobexCamera fills and selects the lists; any other camera type leaves the panel
      // unchanged.
      if (camera is ValvobexCamera)
      {
        // Raised before FillDropdowns, because clearing and refilling the lists can change their
        // selection and would otherwise fire the change handlers.
        _initializing = true;

        ValvobexCamera valvobexCam = camera as ValvobexCamera;
        // Must run before any selection below, since each range check compares against the item
        // counts of the freshly loaded lists.
        FillDropdowns(valvobexCam);

        string cameraName = valvobexCam.Name;

        // Frame rate
        int index = valvobexCam.FrameRate;
        // -1 is accepted and clears the selection. Anything else outside the list is rejected with
        // a descriptive message before the assignment. For example, with 3 frame rates an index of
        // 3 gives "Frame rate is out of range. Index: 3 (Max: 2), Camera: <name>".
        if (index < -1 || index >= this.cboFramerate.Items.Count)
          throw CreateOutOfRangeException("Frame rate", cameraName, index, this.cboFramerate.Items.Count - 1);

        this.cboFramerate.SelectedIndex = index;

        this.cboCompRatios.Enabled = true;

        // This is the inverse of the mapping in GetCompRatioFromControl. A value outside these
        // three cases selects nothing, so the freshly rebuilt list keeps whatever state
        // GetCompRatios left it in.
        switch (valvobexCam.CompRatio)
        {
          case CompRatio.HIGH:
            this.cboCompRatios.SelectedIndex = 0;
            break;
          case CompRatio.NORMAL:
            this.cboCompRatios.SelectedIndex = 1;
            break;
          case CompRatio.LOW:
            this.cboCompRatios.SelectedIndex = 2;
            break;
        }

        // Palette
        index = valvobexCam.Palette;
        // Same rule as for frame rate: -1 clears the selection, and any index past the last
        // palette throws.
        if (index < -1 || index >= this.cboPalette.Items.Count)
          throw CreateOutOfRangeException("Palette", cameraName, index, this.cboPalette.Items.Count - 1);

        this.cboPalette.SelectedIndex = index;

        // Reversed palette
        this.chkReversePalette.Checked = valvobexCam.InvertedPalette;

        // Temp range
        index = valvobexCam.TempRange;

        // Checked against the temperature ranges just loaded from the camera; -1 clears the
        // selection.
        if (index < -1 || index >= this.cboTempRange.Items.Count)
          throw CreateOutOfRangeException("Temp range", cameraName, index, this.cboTempRange.Items.Count - 1);
        this.cboTempRange.SelectedIndex = index;

        // Cleared only after every selection is made, so later user changes raise events again.
        _initializing = false;
      }
    }

    /// <summary>
    /// Returns the exception rather than throwing it, so the caller's throw statement decides where
    /// it is raised. maxIndex is the item count minus one.
    /// </summary>
    private Exception CreateOutOfRangeException(string source, string cameraName, int index, int maxIndex)
    {
      string description = source + " is out of range. Index: " + index + " (Max: " + maxIndex + "), Camera: " + cameraName;
      return new System.IndexOutOfRangeException(description);
    }

    /// <summary>
    /// FillDropDowns
    /// </summary>
    /// <param name="valvobexCam"></param>
    private void FillDropdowns(ValvobexCamera valvobexCam)
    {
      // Frame Rate
      this.GetFrameRates(valvobexCam);

      // Get the palette types supported
      this.GetPalettes(valvobexCam);

      // Get the temperature range types supported
      this.GetTempRanges(valvobexCam);

      // Get the compression ratio types supported
      this.GetCompRatios();
    }

    /// <summary>
    /// GetCompRatios
    /// </summary>
    private void GetCompRatios()
    {
      // clear the combobox
      this.cboCompRatios.Items.Clear();

      // Load the compression ratios into the drop down
      this.cboCompRatios.Items.Add(MonitorResources.COMP_RATIO_HIGH);
      // The add order HIGH, NORMAL, LOW fixes indices 0, 1 and 2, which both switch statements in
      // this class rely on.
      this.cboCompRatios.Items.Add(MonitorResources.COMP_RATIO_NORMAL);
      this.cboCompRatios.Items.Add(MonitorResources.COMP_RATIO_LOW);
    }

    /// <summary>
    /// GetTempRanges
    /// </summary>
    /// <param name="valvobexCam"></param>
    private void GetTempRanges(ValvobexCamera valvobexCam)
    { 
      // clear the combobox
      this.cboTempRange.Items.Clear();

      // Load the temp ranges into the drop down
      foreach(string role in valvobexCam.TempRanges)
        this.cboTempRange.Items.Add(role);
    }

    /// <summary>
    /// GetPalettes
    /// </summary>
    /// <param name="valvobexCam"></param>
    private void GetPalettes(ValvobexCamera valvobexCam)
    {
      // clear the combobox
      this.cboPalette.Items.Clear();

      // Load the palette information into the drop down
      foreach (string palette in valvobexCam.Palettes)
        this.cboPalette.Items.Add(palette);
    }

    /// <summary>
    /// GetFrameRates
    /// </summary>
    /// <param name="valvobexCam"></param>
    private void GetFrameRates(ValvobexCamera valvobexCam)
    {
      // clear the combobox
      this.cboFramerate.Items.Clear();

      // Load the frame rates into the drop down
      foreach (string frameRate in valvobexCam.FrameRates)
        this.cboFramerate.Items.Add(frameRate);
    }

    #region Control Combobox Events

    /// <summary>
    /// cboFramerate framerate changed event
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void cboFramerate_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      // The event fires only when there is a subscriber and no initialization is running. It
      // carries no value, so the subscriber reads the new frame rate back through
      // GetFramerateFromControl.
      if ((this.OnFrameRateChanged != null) && (!this._initializing))
        this.OnFrameRateChanged(this, new EventArgs());
    }

    /// <summary>
    /// Palette changed event.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void cboPalette_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      // Subscribers read the new value through GetPaletteFromControl.
      if ((this.OnPaletteChanged != null) && (!this._initializing))
        this.OnPaletteChanged(this, new EventArgs());
    }

    /// <summary>
    /// Raised on user changes to the temperature range; subscribers read it back through
    /// GetTempRangeFromControl.
    /// </summary>
    private void cboTempRange_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if ((this.OnTempRangeChanged != null) && (!this._initializing))
        this.OnTempRangeChanged(this, new EventArgs());
    }

    /// <summary>
    /// The check box follows the same rule as the lists: it stays silent while SetOnControl sets
    /// Checked from InvertedPalette.
    /// </summary>
    private void chkReversePalette_CheckedChanged(object sender, System.EventArgs e)
    {
      if ((this.OnReversedPaletteChanged != null) && (!this._initializing))
        this.OnReversedPaletteChanged(this, new EventArgs());
    }

    /// <summary>
    /// This handler is also reached when LoadResourceStrings reselects the rebuilt compression list
    /// outside initialization.
    /// </summary>
    private void cboCompRatios_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if ((this.OnCompRatioChanged != null) && (!this._initializing))
        this.OnCompRatioChanged(this, new EventArgs());
    }

    #endregion

    #region Component Designer generated code

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // Components held by the container are disposed only on an explicit Dispose call, not during
      // finalization; the base class then releases the control itself.
      if( disposing )
      {
        if( components != null )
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
      this.grpImage = new System.Windows.Forms.GroupBox();
      this.chkReversePalette = new System.Windows.Forms.CheckBox();
      this.cboTempRange = new System.Windows.Forms.ComboBox();
      this.lblFrameRate = new System.Windows.Forms.Label();
      this.cboFramerate = new System.Windows.Forms.ComboBox();
      this.lblTempRange = new System.Windows.Forms.Label();
      this.cboPalette = new System.Windows.Forms.ComboBox();
      this.lblPalette = new System.Windows.Forms.Label();
      this.cboCompRatios = new System.Windows.Forms.ComboBox();
      this.lblCompRatio = new System.Windows.Forms.Label();
      this.grpImage.SuspendLayout();
      this.SuspendLayout();
      // 
      // grpImage
      // 
      this.grpImage.Controls.Add(this.chkReversePalette);
      this.grpImage.Controls.Add(this.cboTempRange);
      this.grpImage.Controls.Add(this.lblFrameRate);
      this.grpImage.Controls.Add(this.cboFramerate);
      this.grpImage.Controls.Add(this.lblTempRange);
      this.grpImage.Controls.Add(this.cboPalette);
      this.grpImage.Controls.Add(this.lblPalette);
      this.grpImage.Controls.Add(this.cboCompRatios);
      this.grpImage.Controls.Add(this.lblCompRatio);
      this.grpImage.Location = new System.Drawing.Point(2, 2);
      this.grpImage.Margin = new System.Windows.Forms.Padding(2);
      this.grpImage.Name = "grpImage";
      this.grpImage.Padding = new System.Windows.Forms.Padding(2);
      this.grpImage.Size = new System.Drawing.Size(184, 184);
      this.grpImage.TabIndex = 0;
      this.grpImage.TabStop = false;
      this.grpImage.Text = "Image settings";
      // 
      // chkReversePalette
      // 
      this.chkReversePalette.AutoSize = true;
      this.chkReversePalette.Location = new System.Drawing.Point(8, 163);
      this.chkReversePalette.Margin = new System.Windows.Forms.Padding(2);
      this.chkReversePalette.Name = "chkReversePalette";
      this.chkReversePalette.Size = new System.Drawing.Size(100, 17);
      this.chkReversePalette.TabIndex = 12;
      this.chkReversePalette.Text = "Inverted palette";
      this.chkReversePalette.UseVisualStyleBackColor = true;
      this.chkReversePalette.CheckedChanged += new System.EventHandler(this.chkReversePalette_CheckedChanged);
      // 
      // cboTempRange
      // 
      this.cboTempRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboTempRange.FormattingEnabled = true;
      this.cboTempRange.Location = new System.Drawing.Point(98, 67);
      this.cboTempRange.Margin = new System.Windows.Forms.Padding(2);
      this.cboTempRange.Name = "cboTempRange";
      this.cboTempRange.Size = new System.Drawing.Size(85, 21);
      this.cboTempRange.TabIndex = 9;
      this.cboTempRange.SelectedIndexChanged += new System.EventHandler(this.cboTempRange_SelectedIndexChanged);
      // 
      // lblFrameRate
      // 
      this.lblFrameRate.AutoSize = true;
      this.lblFrameRate.Location = new System.Drawing.Point(7, 21);
      this.lblFrameRate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lblFrameRate.Name = "lblFrameRate";
      this.lblFrameRate.Size = new System.Drawing.Size(57, 13);
      this.lblFrameRate.TabIndex = 2;
      this.lblFrameRate.Text = "Frame rate";
      // 
      // cboFramerate
      // 
      this.cboFramerate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboFramerate.FormattingEnabled = true;
      this.cboFramerate.Location = new System.Drawing.Point(98, 17);
      this.cboFramerate.Margin = new System.Windows.Forms.Padding(2);
      this.cboFramerate.Name = "cboFramerate";
      this.cboFramerate.Size = new System.Drawing.Size(85, 21);
      this.cboFramerate.TabIndex = 3;
      this.cboFramerate.SelectedIndexChanged += new System.EventHandler(this.cboFramerate_SelectedIndexChanged);
      // 
      // lblTempRange
      // 
      this.lblTempRange.AutoSize = true;
      this.lblTempRange.Location = new System.Drawing.Point(7, 70);
      this.lblTempRange.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lblTempRange.Name = "lblTempRange";
      this.lblTempRange.Size = new System.Drawing.Size(67, 13);
      this.lblTempRange.TabIndex = 8;
      this.lblTempRange.Text = "Temp. range";
      // 
      // cboPalette
      // 
      this.cboPalette.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboPalette.FormattingEnabled = true;
      this.cboPalette.Location = new System.Drawing.Point(98, 92);
      this.cboPalette.Margin = new System.Windows.Forms.Padding(2);
      this.cboPalette.Name = "cboPalette";
      this.cboPalette.Size = new System.Drawing.Size(85, 21);
      this.cboPalette.TabIndex = 11;
      this.cboPalette.SelectedIndexChanged += new System.EventHandler(this.cboPalette_SelectedIndexChanged);
      // 
      // lblPalette
      // 
      this.lblPalette.AutoSize = true;
      this.lblPalette.Location = new System.Drawing.Point(7, 95);
      this.lblPalette.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lblPalette.Name = "lblPalette";
      this.lblPalette.Size = new System.Drawing.Size(40, 13);
      this.lblPalette.TabIndex = 10;
      this.lblPalette.Text = "Palette";
      // 
      // cboCompRatios
      // 
      this.cboCompRatios.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboCompRatios.FormattingEnabled = true;
      this.cboCompRatios.Location = new System.Drawing.Point(98, 42);
      this.cboCompRatios.Margin = new System.Windows.Forms.Padding(2);
      this.cboCompRatios.Name = "cboCompRatios";
      this.cboCompRatios.Size = new System.Drawing.Size(85, 21);
      this.cboCompRatios.TabIndex = 5;
      this.cboCompRatios.SelectedIndexChanged += new System.EventHandler(this.cboCompRatios_SelectedIndexChanged);
      // 
      // lblCompRatio
      // 
      this.lblCompRatio.AutoSize = true;
      this.lblCompRatio.Location = new System.Drawing.Point(7, 46);
      this.lblCompRatio.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lblCompRatio.Name = "lblCompRatio";
      this.lblCompRatio.Size = new System.Drawing.Size(57, 13);
      this.lblCompRatio.TabIndex = 4;
      this.lblCompRatio.Text = "Comp.ratio";
      // 
      // ImageSettingsControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.grpImage);
      this.Name = "ImageSettingsControl";
      this.Size = new System.Drawing.Size(187, 188);
      this.grpImage.ResumeLayout(false);
      this.grpImage.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion
  }
}
