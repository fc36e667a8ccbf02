/*
 * Lets the caller pick cameras from a list view, using check boxes when multiSelect is set and a
 * single row selection otherwise. The constructor stores the inputs and adjusts the list before
 * the form is shown. The Load handler adds only the ValvobexCamera entries, checked up front when
 * checkAll is set. After the dialog closes, the caller reads SelectedCameraNames, which walks the
 * items again; only names come back, not the ICamera objects.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VALVOBEX.NorbeRix.Common.Camera;
using VALVOBEX.NorbeRix.Monitor.Languages;

namespace VALVOBEX.NorbeRix.Monitor.Forms
{
    /// <summary>
    /// Lets the user choose cameras from a list, by name (and MAC address where shown). The chosen
    /// names are read from SelectedCameraNames after OK.
    /// </summary>
    public class SelectedCameraListForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.ListView lvCameras;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colMacAddress;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        private readonly string _info;
        private readonly bool _checkAll;
        private readonly string _caption;
        /// <summary>
        /// Held by reference and read only in the Load handler, so the caller's list is used as it
        /// stands when the form loads.
        /// </summary>
        private readonly List<ICamera> _cameras;

        /// <param name="multiSelect">Several cameras can be chosen (check boxes), else one.</param>
        /// <param name="info">The text above the list; null shows the default one.</param>
        /// <param name="checkAll">All cameras start chosen.</param>
        /// <param name="caption">The dialog's caption; null shows the default one.</param>
        /// <param name="showMacAddress">The MAC address column is shown.</param>
        /// <param name="cameras">The cameras to choose from.</param>
        public SelectedCameraListForm(bool multiSelect, string info, bool checkAll, string caption, bool showMacAddress, List<ICamera> cameras)
        {
            _info = info;
            _checkAll = checkAll;
            _caption = caption;
            _cameras = cameras;
            // Must run first, because the lines below change the controls it creates.
            InitializeComponent();

            lvCameras.CheckBoxes = multiSelect;
            // MultiSelect stays off in both modes. With check boxes any number can be checked, and
            // without them at most one row can be selected.
            lvCameras.MultiSelect = false;
            if (!showMacAddress)
            {
                // Only the column goes away; the Load handler still adds a MAC sub-item to each
                // row, which then has no column to show in.
                lvCameras.Columns.Remove(colMacAddress);
            }
        }

        /// <summary>
        /// The names of the checked cameras, or of the selected one without check boxes.
        /// </summary>
        public List<string> SelectedCameraNames
        {
            get
            {
                var names = new List<string>();
                foreach (ListViewItem item in lvCameras.Items)
                {
                    // With check boxes a selected but unchecked row is skipped, and without them
                    // the checked state is ignored, so checkAll has no effect in single-choice
                    // mode. For example, three cameras with the first and third checked return
                    // those two names in list order.
                    if (lvCameras.CheckBoxes ? item.Checked : item.Selected)
                    {
                        names.Add(item.Text);
                    }
                }
                // DialogResult is not looked at here, so after Cancel this still reports whatever
                // rows are checked or selected.
                return names;
            }
        }

        private void SelectedCameraListForm_Load(object sender, EventArgs e)
        {
            LoadResourceStrings();

            // Only thermal cameras (ValvobexCamera) can take what is copied, so only they are listed.
            foreach (ICamera camera in _cameras.FindAll(c => c is ValvobexCamera))
            {
                // The row text is the name that SelectedCameraNames returns, so two cameras with
                // the same name come back as the same name twice.
                ListViewItem item = lvCameras.Items.Add(camera.Name);
                item.SubItems.Add(camera.MacAddress);
                item.Checked = _checkAll;
            }
        }

        private void LoadResourceStrings()
        {
            // Only null falls back to the default text; an empty string shows an empty label.
            lblInfo.Text = _info ?? MonitorResources.LABEL_CHOOSE_CAMERAS;
            colName.Text = MonitorResources.HEADER_NAME;
            colMacAddress.Text = MonitorResources.HEADER_MAC_ADDRESS;
            btnOK.Text = MonitorResources.BUTTON_OK;
            btnCancel.Text = MonitorResources.BUTTON_CANCEL;

            Text = _caption ?? MonitorResources.CHOOSE_CAMERA_DIALOG_CAPTION;
        }

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// OK and Cancel both carry a DialogResult, so each closes the dialog without a handler;
        /// Enter and Escape reach them through AcceptButton and CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblInfo = new System.Windows.Forms.Label();
            this.lvCameras = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colMacAddress = new System.Windows.Forms.ColumnHeader();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(12, 9);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(300, 30);
            this.lblInfo.TabIndex = 0;
            // 
            // lvCameras
            // 
            this.lvCameras.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colMacAddress});
            this.lvCameras.FullRowSelect = true;
            this.lvCameras.HideSelection = false;
            this.lvCameras.Location = new System.Drawing.Point(12, 42);
            this.lvCameras.Name = "lvCameras";
            this.lvCameras.Size = new System.Drawing.Size(300, 160);
            this.lvCameras.TabIndex = 1;
            this.lvCameras.UseCompatibleStateImageBehavior = false;
            this.lvCameras.View = System.Windows.Forms.View.Details;
            // 
            // colName
            // 
            this.colName.Text = "Name";
            this.colName.Width = 160;
            // 
            // colMacAddress
            // 
            this.colMacAddress.Text = "MAC Address";
            this.colMacAddress.Width = 120;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(156, 212);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(237, 212);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // SelectedCameraListForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(324, 246);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lvCameras);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectedCameraListForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Choose Cameras";
            this.Load += new System.EventHandler(this.SelectedCameraListForm_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
