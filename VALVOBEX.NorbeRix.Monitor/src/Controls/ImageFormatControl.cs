/*
 * Shows a label and a drop-down list, filled once in the constructor with the entries of
 * GUICameraImageFormat.Items. The list shows each entry by its FriendlyName and does not accept
 * typed text. ImageFormat maps between the selected entry and its ImageFormat value, looking
 * entries up through GUICameraImageFormat.GetForType.
 */
using System.Windows.Forms;
using VALVOBEX.LiveNET;
using VALVOBEX.NorbeRix.Monitor.Languages;
using VALVOBEX.NorbeRix.Monitor.Utils;

namespace VALVOBEX.NorbeRix.Monitor.Controls
{
    /// <summary>
    /// Chooses the format of the images a camera sends, from the formats GUICameraImageFormat
    /// lists.
    /// </summary>
    public class ImageFormatControl : UserControl
    {
        private Label lblImageFormat;
        private ComboBox cboImageFormat;

        public ImageFormatControl()
        {
            InitializeComponent();
            foreach (GUICameraImageFormat format in GUICameraImageFormat.Items)
            {
                cboImageFormat.Items.Add(format);
            }
        }

        public void LoadResourceStrings()
        {
            // Replaces the designer's default label text with the localized one.
            lblImageFormat.Text = MonitorResources.LABEL_IMAGE_FORMAT;
        }

        /// <summary>
        /// A format the list doesn't hold leaves nothing selected, and reads back as the first
        /// format.
        /// </summary>
        public ImageFormat ImageFormat
        {
            get
            {
                var selected = cboImageFormat.SelectedItem as GUICameraImageFormat;
                // With nothing selected, as before the first set, the first listed format is
                // returned.
                return selected != null ? selected.ImageFormat : GUICameraImageFormat.Items[0].ImageFormat;
            }
            set
            {
                cboImageFormat.SelectedItem = GUICameraImageFormat.GetForType(value);
            }
        }

        private void InitializeComponent()
        {
            this.lblImageFormat = new System.Windows.Forms.Label();
            this.cboImageFormat = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lblImageFormat
            // 
            this.lblImageFormat.AutoSize = true;
            this.lblImageFormat.Location = new System.Drawing.Point(2, 6);
            this.lblImageFormat.Name = "lblImageFormat";
            this.lblImageFormat.Size = new System.Drawing.Size(68, 13);
            this.lblImageFormat.TabIndex = 0;
            this.lblImageFormat.Text = "Image format";
            // 
            // cboImageFormat
            // 
            this.cboImageFormat.DisplayMember = "FriendlyName";
            this.cboImageFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboImageFormat.FormattingEnabled = true;
            this.cboImageFormat.Location = new System.Drawing.Point(133, 2);
            this.cboImageFormat.Margin = new System.Windows.Forms.Padding(2);
            this.cboImageFormat.Name = "cboImageFormat";
            this.cboImageFormat.Size = new System.Drawing.Size(150, 21);
            this.cboImageFormat.TabIndex = 1;
            // 
            // ImageFormatControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblImageFormat);
            this.Controls.Add(this.cboImageFormat);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "ImageFormatControl";
            this.Size = new System.Drawing.Size(289, 26);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
