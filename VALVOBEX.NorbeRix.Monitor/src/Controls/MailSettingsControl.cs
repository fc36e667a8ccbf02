/*
 * Lets the user edit mail settings: the receiver address, mail server IP, sender address and
 * camera host name, which callers read and write through string properties. ReceiverAndServer
 * combines receiver and server into one "receiver:server" string and splits it again when set.
 * ValidateInput throws a ValidationException when the receiver, server or sender is missing.
 * Clicking the server label opens a search dialog whose chosen address fills the server field.
 */
using System;
using System.Windows.Forms;
using VALVOBEX.NorbeRix.Common;
using VALVOBEX.NorbeRix.Common.Exceptions;
using VALVOBEX.NorbeRix.Monitor.Forms;
using VALVOBEX.NorbeRix.Monitor.Languages;

namespace VALVOBEX.NorbeRix.Monitor.Controls
{
    /// <summary>
    /// Mail settings control
    /// </summary>
    public partial class MailSettingsControl : UserControl
    {
        
        /// <summary>
        /// Constructor
        /// </summary>
        public MailSettingsControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load resource strings
        /// </summary>
        public void LoadResourceStrings()
        {
			  // The constructor does not call this, so the designer's English captions stay until
			  // a caller does.
			  grpMailSettings.Text = MonitorResources.GROUP_MAIL_SETTINGS;
			  lblHostName.Text = MonitorResources.LABEL_MAIL_HOST;
			  lblMailAddress.Text = MonitorResources.LABEL_MAIL_ADDRESS;
			  lblMailServerIP.Text = MonitorResources.LABEL_MAIL_SERVER_IP;
			  lblSenderAddress.Text = MonitorResources.LABEL_MAIL_SENDER_ADDRESS;
		  }

        /// <summary>
        /// Receiver address and mail server
        /// </summary>
        public string ReceiverAndServer
        {
            get
            {
                // Gives "receiver:server"; with a blank server this reads as the receiver followed
                // by ":...", the same shape the setter accepts.
                return txtMailReceiver.Text + ":" + ipAddressControl1.Text;
            }
            set
            {
                string[] receiverAndServer = value.Split(':');
                if (receiverAndServer.Length == 2)
                {
                    txtMailReceiver.Text = receiverAndServer[0];
                    ipAddressControl1.Text = receiverAndServer[1];
                }
                else
                {
                    throw new ValidationException(MonitorResources.ERROR_INCORRECT_MAIL_SETTINGS + ": " + value);
                }
            }
        }

        /// <summary>
        /// Sender address
        /// </summary>
        public string Sender
        {
            get
            {
                return txtMailSender.Text;
            }
            set
            {
                txtMailSender.Text = value;
            }
        }

        /// <summary>
        /// Email Heloname
        /// </summary>
        public string Helo
        {
            get
            {
                return this.txtHelo.Text;
            }
            set
            {
                this.txtHelo.Text = value;
            }
        }

        /// <summary>
        /// Validate input
        /// </summary>
        public void ValidateInput()
        {
            // The fields are checked one by one: ReceiverAndServer always holds a colon, and an empty
            // server field reads "...".
            if (string.IsNullOrEmpty(txtMailReceiver.Text) || ipAddressControl1.Text.Replace(".", "").Length == 0 || string.IsNullOrEmpty(Sender))
            {
                // The host name field is not checked, so it may stay empty.
                throw new ValidationException(MonitorResources.EMAIL_SERVER_SENDER_RECEIVER_REQUIRED);
            }
        }

        private void label1_Click(object sender, EventArgs e)
        {
            FindIPAddressForm findIPAddressForm = new FindIPAddressForm();
            if (findIPAddressForm.ShowDialog() == DialogResult.OK)
            {
                // Only an OK result changes the server field; cancelling keeps the current
                // address.
                ipAddressControl1.Text = findIPAddressForm.IPAddress;
            }
        }

        
    }
}
