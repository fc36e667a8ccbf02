/*
 * Edits a Diff, which pairs two measurement objects and a result type for each, in a modal dialog
 * and writes the choices back to it. The constructor fills both function lists from the caller's
 * measurement list. It then selects the Diff's current functions, which fires the selection
 * handlers that rebuild each result list, and only after that selects the result types. Any change
 * to a list or the checkbox enables Apply. Apply and OK copy every selection into the Diff and
 * call its Apply, and the _initializing flag keeps the constructor's own selections from enabling
 * Apply.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using VALVOBEX.NorbeRix.Monitor.Utils;
using VALVOBEX.NorbeRix.Monitor.Languages;
using VALVOBEX.LiveNET;

namespace VALVOBEX.NorbeRix.Monitor.Forms
{
    public class DiffForm : Form
    {
        /// <summary>
        /// The object being edited; ApplyDiff changes it in place and never replaces it.
        /// </summary>
        private Diff _diff;
        private System.ComponentModel.IContainer components;
        private Label lblFunction1;
        private Label lblResult1;
        private ComboBox cboFunction1;
        private ComboBox cboResult1;
        private Label lblFunction2;
        private Label lblResult2;
        private ComboBox cboFunction2;
        private ComboBox cboResult2;
        private CheckBox chkShowDiff;
        private Button btnApply;
        private Button btnCancel;
        private Button btnOK;
        /// <summary>
        /// True until the constructor finishes, so the change events fired while the controls are
        /// filled and selected do not enable Apply; EnableApply checks it.
        /// </summary>
        private bool _initializing = true;

        public DiffForm(Diff diff, ListBox.ObjectCollection measurementObjects)
        {
            _diff = diff;
            InitializeComponent();
            FillComboboxes(measurementObjects);

            // Setting Checked raises CheckedChanged here, and EnableApply ignores it because
            // _initializing is still true.
            chkShowDiff.Checked = diff.Active;

            // Selecting a function raises SelectedIndexChanged, which clears and rebuilds that
            // row's result list, so the result types can only be selected after this call.
            SetSelectedFunctions(diff);

            SetSelectedResultTypes(diff);
            this.Text = diff.FriendlyName;
            LoadResourceStrings();
            _initializing = false;
        }

        private void SetSelectedResultTypes(Diff diff)
        {
            // Result type dropdown have been build when spot/box combobox changed event occured, 
            // so only Spot and/or Box result types can be shown.
            foreach (GUIDiffResultType result in cboResult1.Items)
            {
                // Matches by result type value; if none matches, the list keeps the index that
                // MeasurementObjectChanged chose.
                if (result.MeasurementResultType == diff.MeasurementResultType0)
                {
                    cboResult1.SelectedItem = result;
                    break;
                }
            }
            foreach (GUIDiffResultType result in cboResult2.Items)
            {
                if (result.MeasurementResultType == diff.MeasurementResultType1)
                {
                    cboResult2.SelectedItem = result;
                    break;
                }
            }
        }

        private void SetSelectedFunctions(Diff diff)
        {
            foreach (IMeasurementObject mo in cboFunction1.Items)
            {
                // An item matches only when both its Index and its kind from GetFunctionType equal
                // the Diff's stored values; with no match the combo keeps no selection.
                if (diff.MeasurementFunctionId0 == mo.Index && diff.MeasurementFunctionType0 == GetFunctionType(mo))
                {
                    cboFunction1.SelectedItem = mo;
                    break;
                }
            }
            foreach (IMeasurementObject mo in cboFunction2.Items)
            {
                if (diff.MeasurementFunctionId1 == mo.Index && diff.MeasurementFunctionType1 == GetFunctionType(mo))
                {
                    cboFunction2.SelectedItem = mo;
                    break;
                }
            }
        }

        /// <summary>
        /// Maps the runtime type of a measurement object to the Diff's function kind; any other
        /// type throws, which ApplyDiff turns into an error message, while during construction,
        /// through SetSelectedFunctions, the exception is not caught.
        /// </summary>
        private Diff.MeasurementFunctionType GetFunctionType(IMeasurementObject item)
        {
            if (item is Spot) 
            {
                return Diff.MeasurementFunctionType.Spot;
            } 
            else if (item is Box) 
            {
                return Diff.MeasurementFunctionType.Box;
            } 
            else if (item is RefTemp) 
            {
                return Diff.MeasurementFunctionType.RefTemp;
            } 
            else 
            {
                throw new ApplicationException("Function type " + item.FriendlyName + " not supported");
            }
        }

        private void FillComboboxes(ListBox.ObjectCollection measurementObjects)
        {
            /* Loop through list of Measurement Objects */
            cboFunction1.Items.Clear();
            cboFunction2.Items.Clear();
            // The same items go into both lists in the caller's order, so either function can pick
            // any object that is not a Diff or an Isotherm, including the same object in both
            // lists.
            foreach (object item in measurementObjects)
            {
                /* Don't include Differential and Isotherm Measurement Object */
                if (!(item is Diff) && !(item is Isotherm))
                {
                    cboFunction1.Items.Add(item);
                    cboFunction2.Items.Add(item);
                }
            }
            // Until a function is selected, both result lists hold every result type except Spot.
            FillResultBox(cboResult1, GUIDiffResultType.Items);
            FillResultBox(cboResult2, GUIDiffResultType.Items);
        }

        private void cboFunction1_SelectedIndexChanged(object sender, EventArgs e)
        {
            MeasurementObjectChanged(cboResult1, cboFunction1);
            EnableApply(true);
        }

        private void cboFunction2_SelectedIndexChanged(object sender, EventArgs e)
        {
            MeasurementObjectChanged(cboResult2, cboFunction2);
            EnableApply(true);
        }

        private void MeasurementObjectChanged(ComboBox cboResult, ComboBox cboMO)
        {
            try
            {
                IMeasurementObject selected = (IMeasurementObject) cboMO.SelectedItem;
                // Remembered before the list is cleared so that a Box can keep the same position
                // when the list is rebuilt.
                int selectedIndex = cboResult.SelectedIndex;
                cboResult.Items.Clear();
                // Spot and RefTemp offer only the Spot result type, and it is selected at once;
                // anything else, including no selection, gets the full non-Spot list.
                if (selected is Spot || selected is RefTemp)
                {
                    GUIDiffResultType spotResult = GUIDiffResultType.GetForType(Diff.MeasurementResultType.Spot);
                    cboResult.Items.Add(spotResult);
                    cboResult.SelectedIndex = 0;
                }
                else // is Box
                {
                    FillResultBox(cboResult, GUIDiffResultType.Items);
                    // Example: with Box result index 1 selected and another Box chosen, index 1 is
                    // kept; coming from a Spot the old index is 0, so the first Box result is
                    // selected.
                    if (selectedIndex >= 0 && selectedIndex < cboResult.Items.Count)
                    {
                        cboResult.SelectedIndex = selectedIndex;
                    }
                    else
                    {
                        cboResult.SelectedIndex = 0;
                    }
                }
            }
            catch
            {
                // Just catch and continue
            }
        }

        /// <summary>
        /// Adds every result type except Spot, in the order of the given list; Spot is offered only
        /// by MeasurementObjectChanged, for Spot and RefTemp functions.
        /// </summary>
        private void FillResultBox(ComboBox comboBox, IList<GUIDiffResultType> resultTypes)
        {
            comboBox.Items.Clear();
            foreach (GUIDiffResultType result in resultTypes)
            {
                if (result.MeasurementResultType != Diff.MeasurementResultType.Spot)
                {
                    comboBox.Items.Add(result);
                }
            }
        }

        /// <summary>
        /// Reads the selected object's Index and kind; with no selection the cast yields null and
        /// reading Index throws, which ApplyDiff catches.
        /// </summary>
        private void GetFunction(ComboBox comboBox, out int functionId, out Diff.MeasurementFunctionType functionType)
        {
            IMeasurementObject mo = (IMeasurementObject)comboBox.SelectedItem;
            functionId = mo.Index;
            functionType = GetFunctionType(mo);
        }

        private Diff.MeasurementResultType GetResultType(ComboBox comboBox)
        {
            GUIDiffResultType resultType = (GUIDiffResultType)comboBox.SelectedItem;
            return resultType.MeasurementResultType;
        }

        #region Apply functionality
        private void btnApply_Click(object sender, EventArgs e)
        {
            ApplyDiff();
        }

        /// <summary>
        /// Copies the checkbox, both functions and both result types into _diff in that order and
        /// then calls its Apply; any exception along the way shows one error message and returns
        /// false.
        /// </summary>
        private bool ApplyDiff()
        {
            bool applyOK = true;
            try
            {
                Cursor = Cursors.WaitCursor;
                _diff.Active = chkShowDiff.Checked;
                int functionId;
                Diff.MeasurementFunctionType functionType;
                GetFunction(cboFunction1, out functionId, out functionType);   
                _diff.MeasurementFunctionId0 = functionId;
                _diff.MeasurementFunctionType0 = functionType;
                GetFunction(cboFunction2, out functionId, out functionType);
                _diff.MeasurementFunctionId1 = functionId;
                _diff.MeasurementFunctionType1 = functionType;
                _diff.MeasurementResultType0 = GetResultType(cboResult1);
                _diff.MeasurementResultType1 = GetResultType(cboResult2);
                _diff.Apply();
            }
            catch
            {
                ShowErrorMessage(MonitorResources.ERROR_CANT_SET_DIFF_VALUES);
                applyOK = false;
            }
            // Disabled only after success, so a later OK closes as Cancel with nothing pending,
            // while after a failure OK retries the apply.
            EnableApply(!applyOK);
            Cursor = Cursors.Default;    
            return applyOK;
        }

        #endregion
        #region Form standard event handling
        /// <summary>
        /// With Apply disabled nothing is pending, so OK closes the dialog as Cancel; a failed
        /// apply sets no DialogResult and leaves the dialog open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // If differential not applied, then apply diff
            if (btnApply.Enabled)
            {
                bool applyOK = ApplyDiff();
                if (applyOK)
                {
                    DialogResult = DialogResult.OK;
                }
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        private void cboResult1_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableApply(true);
        }

        private void cboResult2_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableApply(true);
        }

        private void chkShowDiff_CheckedChanged(object sender, EventArgs e)
        {
            EnableApply(true);
        }
        #endregion

        #region Misc
        /// <summary>
        /// Every change handler goes through here; during construction the call is ignored, leaving
        /// Apply in its designer state, disabled.
        /// </summary>
        private void EnableApply(bool enable)
        {
            if (!_initializing)
            {
                btnApply.Enabled = enable;
            }
        }

        private void ShowErrorMessage(string message)
        {
            MessageBox.Show(message,
                MonitorResources.APPLICATION_NAME,
                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Replaces the designer's default texts with localized strings; the constructor sets the
        /// window title from the Diff's FriendlyName instead.
        /// </summary>
        private void LoadResourceStrings()
        {
            lblFunction1.Text = MonitorResources.LABEL_FUNCTION1;
            lblFunction2.Text = MonitorResources.LABEL_FUNCTION2;
            lblResult1.Text = MonitorResources.LABEL_RESULT1;
            lblResult2.Text = MonitorResources.LABEL_RESULT2;
            chkShowDiff.Text = MonitorResources.CHKBOX_SHOW_DIFF;
            btnOK.Text = MonitorResources.BUTTON_OK;
            btnCancel.Text = MonitorResources.BUTTON_CANCEL;
            btnApply.Text = MonitorResources.BUTTON_APPLY;
        }
        #endregion

        #region Class cleanup

        /// <summary>
        /// Disposes the designer's component container when disposing explicitly, then lets the
        /// base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFunction1 = new System.Windows.Forms.Label();
            this.lblResult1 = new System.Windows.Forms.Label();
            this.cboFunction1 = new System.Windows.Forms.ComboBox();
            this.cboResult1 = new System.Windows.Forms.ComboBox();
            this.lblFunction2 = new System.Windows.Forms.Label();
            this.lblResult2 = new System.Windows.Forms.Label();
            this.cboFunction2 = new System.Windows.Forms.ComboBox();
            this.cboResult2 = new System.Windows.Forms.ComboBox();
            this.chkShowDiff = new System.Windows.Forms.CheckBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblFunction1
            // 
            this.lblFunction1.AutoSize = true;
            this.lblFunction1.Location = new System.Drawing.Point(12, 12);
            this.lblFunction1.Name = "lblFunction1";
            this.lblFunction1.Size = new System.Drawing.Size(60, 13);
            this.lblFunction1.TabIndex = 0;
            this.lblFunction1.Text = "Function 1:";
            // 
            // lblResult1
            // 
            this.lblResult1.AutoSize = true;
            this.lblResult1.Location = new System.Drawing.Point(12, 39);
            this.lblResult1.Name = "lblResult1";
            this.lblResult1.Size = new System.Drawing.Size(49, 13);
            this.lblResult1.TabIndex = 2;
            this.lblResult1.Text = "Result 1:";
            // 
            // cboFunction1
            // 
            this.cboFunction1.DisplayMember = "FriendlyName";
            this.cboFunction1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFunction1.FormattingEnabled = true;
            this.cboFunction1.Location = new System.Drawing.Point(92, 9);
            this.cboFunction1.Name = "cboFunction1";
            this.cboFunction1.Size = new System.Drawing.Size(121, 21);
            this.cboFunction1.TabIndex = 1;
            this.cboFunction1.SelectedIndexChanged += new System.EventHandler(this.cboFunction1_SelectedIndexChanged);
            // 
            // cboResult1
            // 
            this.cboResult1.DisplayMember = "FriendlyName";
            this.cboResult1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboResult1.FormattingEnabled = true;
            this.cboResult1.Location = new System.Drawing.Point(92, 36);
            this.cboResult1.Name = "cboResult1";
            this.cboResult1.Size = new System.Drawing.Size(121, 21);
            this.cboResult1.TabIndex = 3;
            this.cboResult1.SelectedIndexChanged += new System.EventHandler(this.cboResult1_SelectedIndexChanged);
            // 
            // lblFunction2
            // 
            this.lblFunction2.AutoSize = true;
            this.lblFunction2.Location = new System.Drawing.Point(12, 76);
            this.lblFunction2.Name = "lblFunction2";
            this.lblFunction2.Size = new System.Drawing.Size(60, 13);
            this.lblFunction2.TabIndex = 4;
            this.lblFunction2.Text = "Function 2:";
            // 
            // lblResult2
            // 
            this.lblResult2.AutoSize = true;
            this.lblResult2.Location = new System.Drawing.Point(12, 103);
            this.lblResult2.Name = "lblResult2";
            this.lblResult2.Size = new System.Drawing.Size(49, 13);
            this.lblResult2.TabIndex = 6;
            this.lblResult2.Text = "Result 2:";
            // 
            // cboFunction2
            // 
            this.cboFunction2.DisplayMember = "FriendlyName";
            this.cboFunction2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFunction2.FormattingEnabled = true;
            this.cboFunction2.Location = new System.Drawing.Point(92, 73);
            this.cboFunction2.Name = "cboFunction2";
            this.cboFunction2.Size = new System.Drawing.Size(121, 21);
            this.cboFunction2.TabIndex = 5;
            this.cboFunction2.SelectedIndexChanged += new System.EventHandler(this.cboFunction2_SelectedIndexChanged);
            // 
            // cboResult2
            // 
            this.cboResult2.DisplayMember = "FriendlyName";
            this.cboResult2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboResult2.FormattingEnabled = true;
            this.cboResult2.Location = new System.Drawing.Point(92, 100);
            this.cboResult2.Name = "cboResult2";
            this.cboResult2.Size = new System.Drawing.Size(121, 21);
            this.cboResult2.TabIndex = 7;
            this.cboResult2.SelectedIndexChanged += new System.EventHandler(this.cboResult2_SelectedIndexChanged);
            // 
            // chkShowDiff
            // 
            this.chkShowDiff.AutoSize = true;
            this.chkShowDiff.Location = new System.Drawing.Point(15, 146);
            this.chkShowDiff.Name = "chkShowDiff";
            this.chkShowDiff.Size = new System.Drawing.Size(72, 17);
            this.chkShowDiff.TabIndex = 8;
            this.chkShowDiff.Text = "Show Diff";
            this.chkShowDiff.UseVisualStyleBackColor = true;
            this.chkShowDiff.CheckedChanged += new System.EventHandler(this.chkShowDiff_CheckedChanged);
            // 
            // btnApply
            // 
            this.btnApply.Enabled = false;
            this.btnApply.Location = new System.Drawing.Point(171, 183);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 11;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(90, 183);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(12, 183);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // DiffForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(256, 215);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.chkShowDiff);
            this.Controls.Add(this.cboResult2);
            this.Controls.Add(this.cboResult1);
            this.Controls.Add(this.cboFunction2);
            this.Controls.Add(this.cboFunction1);
            this.Controls.Add(this.lblResult2);
            this.Controls.Add(this.lblResult1);
            this.Controls.Add(this.lblFunction2);
            this.Controls.Add(this.lblFunction1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DiffForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "DiffForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
