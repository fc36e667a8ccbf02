using System;
using System.Drawing;
using System.Windows.Forms;
using VALVOBEX.LiveNET;

namespace VALVOBEX.NorbeRix.Monitor.Controls
{
    /// <summary>
    /// Shows the view grid (up to 3 x 3 cells) with the camera chosen for each cell. Cameras are
    /// dropped on it from the camera list; the form handles the drag and drop and places them
    /// with SetIdentity.
    /// </summary>
    public class CameraGrid : Control
    {
        private const int MaxCells = 3;
        private readonly Identity[,] _identities = new Identity[MaxCells, MaxCells];
        private int _rows = 1;
        private int _cols = 1;

        public CameraGrid()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        /// <summary>
        /// Cells that fall outside the new size are emptied.
        /// </summary>
        public int Rows
        {
            get { return _rows; }
            set
            {
                _rows = value;
                ClearOutside();
            }
        }

        public int Cols
        {
            get { return _cols; }
            set
            {
                _cols = value;
                ClearOutside();
            }
        }

        public Identity GetIdentity(int row, int col)
        {
            return _identities[row, col];
        }

        /// <summary>
        /// Puts the identity (or null, to empty it) in the cell and returns the one it held before.
        /// </summary>
        public Identity SetIdentity(Identity identity, int row, int col)
        {
            Identity previous = _identities[row, col];
            _identities[row, col] = identity;
            Invalidate();
            return previous;
        }

        /// <summary>
        /// As SetIdentity(identity, row, col) for the cell under a point in client coordinates.
        /// </summary>
        public Identity SetIdentity(Identity identity, Point point)
        {
            int row = Math.Max(0, Math.Min(_rows - 1, point.Y * _rows / Math.Max(1, ClientSize.Height)));
            int col = Math.Max(0, Math.Min(_cols - 1, point.X * _cols / Math.Max(1, ClientSize.Width)));
            return SetIdentity(identity, row, col);
        }

        private void ClearOutside()
        {
            for (int row = 0; row < MaxCells; row++)
            {
                for (int col = 0; col < MaxCells; col++)
                {
                    if (row >= _rows || col >= _cols)
                    {
                        _identities[row, col] = null;
                    }
                }
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.Clear(SystemColors.Window);
            float cellWidth = (float)(ClientSize.Width - 1) / _cols;
            float cellHeight = (float)(ClientSize.Height - 1) / _rows;
            using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                for (int row = 0; row < _rows; row++)
                {
                    for (int col = 0; col < _cols; col++)
                    {
                        var cell = new RectangleF(col * cellWidth, row * cellHeight, cellWidth, cellHeight);
                        e.Graphics.DrawRectangle(SystemPens.ControlDark, cell.X, cell.Y, cell.Width, cell.Height);
                        if (_identities[row, col] != null)
                        {
                            e.Graphics.DrawString(_identities[row, col].Name, Font, SystemBrushes.WindowText, cell, format);
                        }
                    }
                }
            }
        }
    }
}
