using System.Windows.Forms;

namespace VALVOBEX.NorbeRix.Monitor.Forms
{
    /// <summary>
    /// Wraps the custom dialog so that it is called the same way as MessageBox.Show. The caption
    /// and label text, buttons and icon are passed through unchanged to VALVOBEXCustomMessageBox,
    /// and the result of its ShowDialog is returned.
    /// </summary>
    class VALVOBEXMessageBox
    {       
        // The VALVOBEXMessageBoxDialog to popup as MessageBox
        // CaptionText parameter will set the caption of VALVOBEXMessageBox
        // LabelText parameter will set the label of VALVOBEXMessageBox
        // CustomMessageBoxButton parameter tells which button(s) should be there in the VALVOBEXMessageBox
        // VALVOBEXCustomMessageBoxIcon parameter tell type of icon to be displayed in VALVOBEXMessageBox
        public static System.Windows.Forms.DialogResult Show(string captionText,
                                                    string labelText,
                                                    MessageBoxButtons customMessageBoxButton,
                                                    MessageBoxIcon _VALVOBEXCustomMessageBoxIcon)
        {
            VALVOBEXCustomMessageBox _VALVOBEXCustomMessageBox = new VALVOBEXCustomMessageBox(captionText,
                                                                                    labelText,
                                                                                    customMessageBoxButton,
                                                                                    _VALVOBEXCustomMessageBoxIcon);
            // The dialog is not disposed after it closes.
            return _VALVOBEXCustomMessageBox.ShowDialog();
        }
    }
}
