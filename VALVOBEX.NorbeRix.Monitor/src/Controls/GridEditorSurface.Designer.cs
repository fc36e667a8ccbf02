namespace  VALVOBEX.NorbeRix.Monitor.Controls
{  
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Drawing.Drawing2D;

    using log4net;
    using VALVOBEX.NorbeRix.Monitor;
    using VALVOBEX.NorbeRix.Monitor.Forms;


    public class GridEditorSurface : UserControl
    {
        private Pen _forePen = null;
        private Pen _backPen = null;
        private Point _lastPos = new Point( -1, -1 );
        private Size _size = new Size( WIDTH, HEIGHT );
        private Bitmap _img = new Bitmap( WIDTH, HEIGHT );
        private LineDrawMode _drawMode;
        private int _penWidth;
        private bool _hasChanged = false;
        private bool _ignoreMouseDown = false;
        private bool _isclear = true;

        static int WIDTH = 320;
        static int HEIGHT = 240;

        private System.ComponentModel.IContainer components;

        public GridEditorSurface( )
        {
            InitializeComponent( );
        }

        public bool IgnoreMouseDown
        {
            set { _ignoreMouseDown = value; }
        }

        public void Init( )
        {
            CreatePens( );
            ClearBitmap( );
        }

        #region Public properties 

        public Bitmap Image
        {
            get { return _img; }
            set
            {
                _img = value;
                FixTransparency( new Rectangle( 0, 0, _img.Width, _img.Height ) );
                Invalidate( );
            }
        }

        public int PenWidth
        {
            get { return _penWidth; }
            set
            {
                Capture = false;
                _penWidth = value;
                CreatePens( );
            }
        }

        public bool HasChanged
        {
            get { return _hasChanged; }
            set { _hasChanged = value; }
        }
        public bool IsClear
        {
            get { return _isclear; }
            set { _isclear = value; }
        }
        #endregion

        #region Private stuff
        private void CreatePens( )
        {
            _forePen = new Pen( Color.Red );
            _backPen = new Pen( Color.FromArgb( 100, Color.White ) );
            SetupPens( );
        }

        private void SetupPens( )
        {
            SetupPen( _forePen );
            SetupPen( _backPen );
        }

        private void SetupPen( Pen pen )
        {
            pen.Width = _penWidth;
            pen.StartCap = LineCap.Round;
            pen.EndCap = LineCap.Round;
        }

        private void ResetLastPos( )
        {
            _lastPos = new Point( -1, -1 );
        }

        private void DrawToHere( int x, int y )
        {
            if ( _lastPos.X > -1 )
            {
                var currentPos = new Point( x, y );

                Rectangle rect;
                using( Graphics g = Graphics.FromImage( _img ) )
                {
                    if ( _drawMode == LineDrawMode.Erase )
                    {
                        g.DrawLine( _backPen, _lastPos, currentPos );
                    }
                    else
                    {
                        g.DrawLine( _forePen, _lastPos, currentPos );
                    }

                    _img.MakeTransparent( _forePen.Color );

                    rect = GetRect( _lastPos, currentPos, (int)_forePen.Width );
                }
                FixTransparency( rect );
                Invalidate( rect );
                _lastPos = currentPos;
                _isclear = false;
            }
        }

        private Rectangle GetRect( Point startPos, Point endPos, int penWidth )
        {
            int x = Math.Max( 0, Math.Min( startPos.X, endPos.X ) - penWidth );
            int y = Math.Max( 0, Math.Min( startPos.Y, endPos.Y ) - penWidth );
            int width = Math.Min( Math.Abs( startPos.X - endPos.X ) + 2 * penWidth, (_img.Width - x) );
            int height = Math.Min( Math.Abs( startPos.Y - endPos.Y ) + 2 * penWidth, (_img.Height - y) );
            return new Rectangle( x, y, width, height );
        }

        private void GridEditorSurface_Paint( object sender, PaintEventArgs e )
        {
            if( _img != null )
            {
                e.Graphics.DrawImage( _img, 0, 0 );
            }
        }

        // convert pixels that are not transparent to the color we use for drawing background
        // This way, we are able to convert back  to a binary thing when we are ready
        private void FixTransparency( Rectangle rect )
        {
            for ( int x = rect.X; x < (rect.X + rect.Width); x++ )
            {
                for ( int y = rect.Y; y < (rect.Y + rect.Height); y++ )
                {
                    if ( _img.GetPixel( x, y ).A > 0 )
                    {
                        _img.SetPixel( x, y, _backPen.Color );
                    }

                }
            }
        }

        private void GridEditorSurface_MouseMove( object sender, MouseEventArgs e )
        {
            if ( Capture )
            {
                DrawToHere( e.X, e.Y );
            }
        }

        private void GridEditorSurface_MouseUp( object sender, MouseEventArgs e )
        {
            Capture = false;
            DrawToHere( e.X, e.Y );
            ResetLastPos( );
            HasChanged = true;
            
        }

        private void GridEditorSurface_MouseDown( object sender, MouseEventArgs e )
        {
            if ( _ignoreMouseDown )
            {
                _ignoreMouseDown = false;
                return;
            }
            Capture = true;
            if ( e.Button == MouseButtons.Left )
            {
                // set mode
                _drawMode = LineDrawMode.Draw;
            }
            else if ( e.Button == MouseButtons.Right )
            {
                _drawMode = LineDrawMode.Erase;
            }
            _lastPos = new Point( e.X, e.Y );
        }

        

        public void DisposeObjects( )
        {
            _forePen.Dispose( );
            _backPen.Dispose( );
            _img.Dispose( );
        }

        public void ClearBitmap( )
        {
            if ( _img != null )
            {
                _img.Dispose( );
            }
            _img = GetEmptyBitmap( );
            Image = _img;
        }

        private Bitmap GetEmptyBitmap( )
        {
            var bmp = new Bitmap( _size.Width, _size.Height );
            using ( Graphics gfx = Graphics.FromImage( bmp ) )
            {
                gfx.Clear( _backPen.Color );
            }
            return bmp;
        }

        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && (components != null) )
            {
                components.Dispose( );
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent( )
        {
            this.SuspendLayout( );
            // 
            // GridEditorSurface
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "GridEditorSurface";
            this.Size = new System.Drawing.Size(320, 240);
            this.MouseDown += new MouseEventHandler( this.GridEditorSurface_MouseDown );
            this.MouseMove += new MouseEventHandler( this.GridEditorSurface_MouseMove );
            this.Paint += new PaintEventHandler( this.GridEditorSurface_Paint );
            this.MouseUp += new MouseEventHandler( this.GridEditorSurface_MouseUp );
            this.ResumeLayout(false);

        }
        #endregion


        #endregion
    }
}
