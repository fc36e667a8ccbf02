/*
 * Shows a borderless, maximized image window that fades in and then out, closing itself when fully
 * transparent or at once when clicked. A 10 ms timer raises Opacity by 0.015 per tick until it
 * reaches 1.0, then lowers it by the same step, so each direction takes about 67 ticks.
 */
using System;
using System.Windows.Forms;

namespace VALVOBEX.NorbeRix.Monitor.Forms
{
    public partial class FormUlgu : Form
    {
        Timer tim = new Timer();
        /// <summary>
        /// True while fading in; set to false once Opacity reaches 1.0 and never set back.
        /// </summary>
        bool up = true;
        public FormUlgu()
        {
            InitializeComponent();

            this.Opacity = 0;
            tim.Interval = 10;
            tim.Tick += new EventHandler(tim_Tick);
        }

        private void tim_Tick(object sender, EventArgs e)
        {
            if (up)
            {
                this.Opacity += 0.015;
                if (this.Opacity >= 1.0)
                    up = false;
            }
            else
            {
                this.Opacity -= 0.015;
                if (this.Opacity <= 0.0)
                {
                    tim.Enabled = false;
                    this.Close();
                }
            }
        }

        private void FormUlgu_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
            tim.Enabled = true;
        }

        private void FormUlgu_MouseClick(object sender, MouseEventArgs e)
        {
            this.Close();
        }
    }
}
