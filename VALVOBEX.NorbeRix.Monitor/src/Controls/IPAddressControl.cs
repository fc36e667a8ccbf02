using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VALVOBEX.NorbeRix.Monitor.Controls
{
    /// <summary>
    /// Edits an IPv4 address as four number fields. Text is the four fields joined by dots, so an
    /// empty control reads "...".
    /// </summary>
    public class IPAddressControl : UserControl
    {
        private const int DotWidth = 4;
        private readonly TextBox[] _fields = new TextBox[4];
        private bool _autoHeight;

        public IPAddressControl()
        {
            SuspendLayout();
            BackColor = SystemColors.Window;
            // The last control added is docked first, so the fields are added from the right.
            for (int i = _fields.Length - 1; i >= 0; i--)
            {
                var field = new TextBox();
                field.BorderStyle = System.Windows.Forms.BorderStyle.None;
                field.MaxLength = 3;
                field.TextAlign = HorizontalAlignment.Center;
                field.Dock = DockStyle.Left;
                field.KeyPress += Field_KeyPress;
                field.TextChanged += (sender, e) => OnTextChanged(e);
                _fields[i] = field;
                Controls.Add(field);
                if (i > 0)
                {
                    Controls.Add(new Label { Text = ".", AutoSize = false, Width = DotWidth, Dock = DockStyle.Left, TextAlign = ContentAlignment.BottomCenter });
                }
            }
            ResumeLayout(false);
        }

        /// <summary>
        /// The four fields share the width the dots leave.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            foreach (TextBox field in _fields)
            {
                field.Width = Math.Max(0, (ClientSize.Width - 3 * DotWidth) / _fields.Length);
            }
            base.OnLayout(e);
        }

        /// <summary>
        /// When set, the control takes the height of its fields.
        /// </summary>
        public bool AutoHeight
        {
            get { return _autoHeight; }
            set
            {
                _autoHeight = value;
                if (value)
                {
                    Height = _fields[0].PreferredHeight + (Height - ClientSize.Height);
                }
            }
        }

        public bool ReadOnly
        {
            get { return _fields[0].ReadOnly; }
            set
            {
                foreach (TextBox field in _fields)
                {
                    field.ReadOnly = value;
                }
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return string.Join(".", Array.ConvertAll(_fields, f => f.Text)); }
            set
            {
                string[] parts = (value ?? "").Split('.');
                for (int i = 0; i < _fields.Length; i++)
                {
                    _fields[i].Text = i < parts.Length ? parts[i] : "";
                }
            }
        }

        /// <summary>
        /// Only digits are typed into a field; a dot moves on to the next field.
        /// </summary>
        private void Field_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                int index = Array.IndexOf(_fields, sender);
                if (index < _fields.Length - 1)
                {
                    _fields[index + 1].Focus();
                    _fields[index + 1].SelectAll();
                }
                e.Handled = true;
            }
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }
    }
}
