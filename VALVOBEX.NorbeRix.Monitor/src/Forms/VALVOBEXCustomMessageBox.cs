/*
 * Imitates MessageBox: the constructor sets the caption and text, loads an icon from the
 * assembly's embedded resources, and builds one to three buttons at runtime, which SetFormWidth
 * then positions. The result depends only on a button's position, not its label: the first button
 * sets Yes, the second No, the third Cancel, so an OK/Cancel box returns Yes or No. Exceptions
 * thrown while loading the icon, laying out or creating buttons are caught and shown in a standard
 * MessageBox instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using VALVOBEX.NorbeRix.Monitor.Languages;

namespace VALVOBEX.NorbeRix.Monitor.Forms
{
    public partial class VALVOBEXCustomMessageBox : Form
    {
        private string result = string.Empty;
        /// <summary>
        /// Kept in creation order; SetFormWidth places buttons by index, using the first one as the
        /// anchor.
        /// </summary>
        private IList<Button> buttons = new List<Button>();

        public VALVOBEXCustomMessageBox(string message, string caption, MessageBoxButtons customMessageBoxButton, MessageBoxIcon _VALVOBEXCustomMessageBoxIcon)
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterParent;
            this.SelectIcon(_VALVOBEXCustomMessageBoxIcon);
            this.Text = caption;
            this.label1.Text = message;
            this.CreateButtons(customMessageBoxButton);
        }

        /// <summary>
        /// Shows no icon and keeps the designer's caption, and always shows a single OK button.
        /// </summary>
        public VALVOBEXCustomMessageBox(string message)

       {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterParent;
            this.label1.Text = message;
            this.CreateButtons(MessageBoxButtons.OK);
        }

        /// <summary>
        /// Icons other than Question, Error and Information leave the picture empty. A missing
        /// resource name produces a null stream, and the exception from Image.FromStream is caught
        /// and shown.
        /// </summary>
        private void SelectIcon(MessageBoxIcon _VALVOBEXCustomMessageBoxIcon)
        {
            try
            {
                Assembly asm = Assembly.GetExecutingAssembly();
                string path=asm.Location;
                switch (_VALVOBEXCustomMessageBoxIcon)
                {
                    case MessageBoxIcon.Question:
                        this.pictureBox1.Image = new Bitmap(Image.FromStream(asm.GetManifestResourceStream(
                            "VALVOBEX.NorbeRix.Monitor.img.question.ico")));
                        break;
                    case MessageBoxIcon.Error:
                        this.pictureBox1.Image = new Bitmap(Image.FromStream(asm.GetManifestResourceStream(
                            "VALVOBEX.NorbeRix.Monitor.img.error.gif")));
                        break;
                    case MessageBoxIcon.Information:
                        this.pictureBox1.Image = new Bitmap(Image.FromStream(asm.GetManifestResourceStream(
                            "VALVOBEX.NorbeRix.Monitor.img.info.gif")));
                        break;
                }
            }
            catch (Exception exception)
            {
                HandleException(exception.Message);
            }
        }

        private void HandleException(string message)
        {
            MessageBox.Show(message, MonitorResources.APPLICATION_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);

        }

        /// <summary>
        /// Sets positions and height only; the width is left unchanged. Example: with Width 201 and
        /// two buttons, the first sits at (201 - 2 * 83) / 2 = 17 and the second at 17 + 83 = 100.
        /// The step of 83 is the 80-pixel button width plus a 3-pixel gap. It must run after all
        /// buttons are added, because it reads buttons[0] and Count.
        /// </summary>
        private void SetFormWidth(IList<Button> buttons)
        {
            try
            {
                this.pictureBox1.Left = this.Left + 10;
                this.pictureBox1.Top = 10;
                this.label1.Left = this.pictureBox1.Left + this.pictureBox1.Width;
                this.label1.Top = this.pictureBox1.Top + 10;
                buttons[0].Left = (this.Width - (buttons.Count * 83)) / 2;
                // Buttons go below whichever ends lower, the icon or the message label.
                buttons[0].Top = Math.Max(this.pictureBox1.Top + this.pictureBox1.Height, this.label1.Top + this.label1.Height);
                for(int i=1;i<buttons.Count;i++)
                {
                    buttons[i].Top=buttons[0].Top;
                    buttons[i].Left = buttons[0].Left + ((buttons[0].Width + 3) * i);
                }
                //make form height automatically
                this.Height = buttons[0].Top+buttons[0].Height+40;
            }
            catch (Exception exception)
            {
                HandleException(exception.Message);
            }
        }

        /// <summary>
        /// Button sets not listed here, such as RetryCancel, add no buttons and skip layout.
        /// </summary>
        private void CreateButtons(MessageBoxButtons _VALVOBEXCustomMessageBoxButton)
        {
            try
            {
                switch (_VALVOBEXCustomMessageBoxButton)
                {
                    case MessageBoxButtons.YesNoCancel: YesNoCancel();
                        break;
                    case MessageBoxButtons.YesNo: YesNo();
                        break;
                    case MessageBoxButtons.OK: OK();
                        break;
                    case MessageBoxButtons.OKCancel: OKCancel();
                        break;
                }

            }
            catch (Exception exception)
            {
                HandleException(exception.Message);
            }
        }

        /// <summary>
        /// In list order OK comes first and returns Yes, and Cancel comes second and returns No.
        /// </summary>
        private void OKCancel()
        {
            Button btn=new Button();
            btn.Width = 80;
            btn.Height = 23;
            btn.Text = "OK";
            btn.Click += new EventHandler(btn1_Click);

            Button btn1 = new Button();
            btn1.Width = 80;
            btn1.Height = 23;
            btn1.Text = MonitorResources.BUTTON_CANCEL;
            btn1.Click += new EventHandler(btn2_Click);

            this.Controls.Add(btn);
            this.Controls.Add(btn1);
            buttons.Add(btn);
            buttons.Add(btn1);

            this.SetFormWidth(buttons);

        }

        private void OK()
        {
            Button btn = new Button();
            btn.Width = 80;
            btn.Height = 23;
            btn.Text = "OK";
            btn.Click += new EventHandler(btn1_Click);
            this.Controls.Add(btn);
            buttons.Add(btn);
           
            this.SetFormWidth(buttons);
        }

        /// <summary>
        /// Adding to the list before Controls does not affect placement, because layout reads only
        /// the list.
        /// </summary>
        private void YesNoCancel()
        {
            Button btn = new Button();
            btn.Width = 80;
            btn.Height = 23;
            btn.Text = MonitorResources.BUTTON_YES;
            btn.Click += new EventHandler(btn1_Click);

            Button btn1 = new Button();
            btn1.Width = 80;
            btn1.Height = 23;
            btn1.Text = MonitorResources.BUTTON_NO;
            btn1.Click += new EventHandler(btn2_Click);

            Button btn2 = new Button();
            btn2.Width = 80;
            btn2.Height = 23;
            btn2.Text = MonitorResources.BUTTON_CANCEL;
            btn2.Click += new EventHandler(btn3_Click);
            buttons.Add(btn);
            buttons.Add(btn1);
            buttons.Add(btn2);
            this.Controls.Add(btn);
            this.Controls.Add(btn1);
            this.Controls.Add(btn2);
            this.SetFormWidth(buttons);

        }

        private void YesNo()
        {
            Button btn = new Button();
            btn.Width = 80;
            btn.Height = 23;
            btn.Text = "Yes";
            btn.Click += new EventHandler(btn1_Click);

            Button btn1 = new Button();
            btn1.Width = 80;
            btn1.Height = 23;
            btn1.Text = "No";
            btn1.Click += new EventHandler(btn2_Click);
            buttons.Add(btn);
            buttons.Add(btn1);
            this.Controls.Add(btn);
            this.Controls.Add(btn1);
            this.SetFormWidth(buttons);
        }

        private void VALVOBEXCustomMessageBox_Load(object sender, EventArgs e)
        {

        }

        private void flowLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Setting DialogResult closes the form when it was opened with ShowDialog.
        /// </summary>
        private void btn3_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btn2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
        }

        private void btn1_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Returns Yes without creating or showing a box.
        /// </summary>
        public static DialogResult Display()
        {
            return DialogResult.Yes;
        }
       
    }
}
