/*
 * Lets the user enter an FTP server address, user name, password and passive mode flag, and hands
 * them to callers as one "user:password@server" string plus a flag. The address lives in an
 * IPAddressControl whose dot-joined Text is read by both LoginInfo and ValidateInput. Clicking the
 * server label can fill the address from a FindIPAddressForm. Malformed strings and missing input
 * are reported by throwing ValidationException with localized messages.
 */
using System;
using System.Windows.Forms;
using VALVOBEX.NorbeRix.Common.Exceptions;
using VALVOBEX.NorbeRix.Monitor.Forms;
using VALVOBEX.NorbeRix.Monitor.Languages;

namespace VALVOBEX.NorbeRix.Monitor.Controls
{
    /// <summary>
    /// FTP settings control
    /// </summary>
    public partial class FtpSettingsControl : UserControl
    {

        /// <summary>
        /// Constructor
        /// </summary>
        public FtpSettingsControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load resource strings
        /// </summary>
        public void LoadResourceStrings()
        {
            grpFtpSettings.Text = MonitorResources.GROUP_FTP_SETTINGS;
            lblFtpServer.Text = MonitorResources.LABEL_FTP_SERVER;
            lblFtpUser.Text = MonitorResources.LABEL_FTP_USER;
            lblFtpPassword.Text = MonitorResources.LABEL_FTP_PASSWORD;
            chkPassiveMode.Text = MonitorResources.CHKBOX_PASSIVE_MODE;
        }

        /// <summary>
        /// User, password and server as "user:password@server"
        /// </summary>
        public string LoginInfo
        {
            get
            {
                return txtFtpUser.Text + ":" + txtFtpPassword.Text + "@" + ipAddressControl1.Text;
            }
            set
            {
                // The server follows the last '@' and the user ends at the first ':', so a
                // password may hold either character.
                int at = value.LastIndexOf('@');
                int colon = value.IndexOf(':');
                if (at >= 0 && colon >= 0 && colon < at)
                {
                    txtFtpUser.Text = value.Substring(0, colon);
                    txtFtpPassword.Text = value.Substring(colon + 1, at - colon - 1);
                    ipAddressControl1.Text = value.Substring(at + 1);
                }
                else
                {
                    // A string with no '@', no ':', or its first ':' after the last '@' (such as
                    // "a@b:c") lands here, and the fields are left unchanged.
                    throw new ValidationException(MonitorResources.ERROR_INCORRECT_FTP_SETTINGS + ": " + value);
                }
            }
        }

        /// <summary>
        /// Passive transfer mode
        /// </summary>
        public bool PassiveTransferMode
        {
            get
            {
                return chkPassiveMode.Checked;
            }
            set
            {
                chkPassiveMode.Checked = value;
            }
        }

        /// <summary>
        /// Validate input: a user and a server are required.
        /// </summary>
        public void ValidateInput()
        {
            // The address fields accept only digits, and an empty control reads "...", so
            // stripping the dots leaves nothing only when every field is empty.
            if (string.IsNullOrEmpty(txtFtpUser.Text) || ipAddressControl1.Text.Replace(".", "").Length == 0)
            {
                throw new ValidationException(MonitorResources.FTP_INFO_REQUIRED);
            }
        }

        private void lblFtpServer_Click(object sender, EventArgs e)
        {
            FindIPAddressForm findIPAddressForm = new FindIPAddressForm();
            // On cancel the address keeps its current value.
            if (findIPAddressForm.ShowDialog() == DialogResult.OK)
            {
                ipAddressControl1.Text = findIPAddressForm.IPAddress;
            }
        }
    }
}
