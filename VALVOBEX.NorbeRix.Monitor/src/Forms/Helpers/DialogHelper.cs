/*
 * Static helpers that each open a modal file dialog and act only when it ends with OK. The
 * settings pair hands the chosen path and camera list to UserSettings, the bitmap pair writes or
 * reads a .bmp, and the last two only return the user's choice. A cancelled dialog gives false or
 * null, and any failure in the work after OK is not caught here and reaches the caller.
 * GridEditorForm uses the bitmap pair for its Open, Save and Save As actions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VALVOBEX.NorbeRix.Monitor.Languages;
using VALVOBEX.NorbeRix.Monitor.Utils;
using VALVOBEX.NorbeRix.Common.Camera;
using log4net;
using System.Reflection;
using System.IO;
using VALVOBEX.LiveNET;

namespace VALVOBEX.NorbeRix.Monitor.Forms.Helpers
{
    public class DialogHelper
    {
        static ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Returns true only when the dialog ended with OK and UserSettings.SaveSettingsAs returned
        /// without throwing; LoadSettings below follows the same pattern.
        /// </summary>
        public static bool SaveSettingsAs(RememberedCameras selectedCameraList)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.OverwritePrompt = true;
            dialog.AddExtension = true;
            dialog.Filter = @"Config (*.config)|*.config";

            DialogResult result = dialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                UserSettings.SaveSettingsAs(dialog.FileName, selectedCameraList);
                return true;
            }
            
            return false;
        }

        public static bool LoadSettings(RememberedCameras selectedCameraList)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = @"Config (*.config)|*.config";

            DialogResult result = dialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                UserSettings.LoadSettings(dialog.FileName, selectedCameraList);
                return true;
            }
            
            return false;
        }

        /// <summary>
        /// Prompts only when fileName is null or empty; otherwise the bitmap is written straight
        /// over that path. Returns the path actually used, or, after a cancelled prompt, the same
        /// null or empty fileName it was given, which callers can test with IsNullOrEmpty.
        /// </summary>
        public static string SaveBitmap(Bitmap map, string fileName)
        {
            if (String.IsNullOrEmpty(fileName))
            {
                SaveFileDialog dialog = new SaveFileDialog();

                dialog.OverwritePrompt = true;
                dialog.AddExtension = true;
                dialog.Filter = "Bitmap (*.bmp)|*.bmp";
   

                DialogResult result = dialog.ShowDialog();

                switch (result)
                {
                    case DialogResult.OK:
                        {
                            fileName = dialog.FileName;

                            map.Save(fileName);

                            _log.Debug("Settings file saved with name " + dialog.FileName);
                        }
                        break;

                    case DialogResult.Cancel:
                        {
                            _log.Debug("File save cancelled");
                        }
                        break;


                    // Any dialog result other than OK or Cancel is only logged, and fileName keeps
                    // the value it was given.
                    default:
                        _log.Error("Unknown dialogresult: " + result);
                        break;
                }

                
            }
            else
            {
                map.Save(fileName);
            }

            return fileName;


        }



        /// <summary>
        /// The out filename and the returned bitmap are both null unless the dialog ends with OK. A
        /// read or decode failure after OK throws to the caller.
        /// </summary>
        public static Bitmap LoadBitmap(out string filename)
        {
            
            filename = null;
            Bitmap bitmap = null;

            OpenFileDialog dialog = new OpenFileDialog();

            dialog.Filter = "Bitmap (*.bmp)|*.bmp";


            DialogResult result = dialog.ShowDialog();

            switch (result)
            {
                case DialogResult.OK:
                    {
                        filename = dialog.FileName;
                        // Read from a copy in memory, so the file is not held open while the bitmap
                        // exists and can be saved back over.
                        bitmap = new Bitmap(new MemoryStream(File.ReadAllBytes(filename)));

                        _log.Debug("Bitmap with name " + dialog.FileName + " loaded");
                    }
                    break;

                case DialogResult.Cancel:
                    {
                        _log.Debug("File open cancelled");
                    }
                    break;


                default:
                    _log.Error("Unknown dialogresult: " + result);
                    break;
            }

            return bitmap;
        }

        /// <summary>
        /// FilterIndex is 1-based, so 2 selects the second filter entry, FFF, and anything else
        /// gives JPEG. Both out values must be set on every path, so a non-OK result still yields
        /// FFF and a null name; callers should check the returned result first.
        /// </summary>
        public static DialogResult ShowSaveImageDialog(out string filename, out FileImageFormat format)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.OverwritePrompt = true;
            dialog.Filter = "JPEG (*.jpg)|*.jpg|FFF (*.fff)|*.fff";

            DialogResult result = dialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                format = FileImageFormat.JPEG;

                if (dialog.FilterIndex == 2)
                {
                    format = FileImageFormat.FFF;
                }

                filename = dialog.FileName;
            }
            else
            {
                format = FileImageFormat.FFF;
                filename = null;
            }

            return result;
        }

        /// <summary>
        /// Filter uses the dialog's "Description|*.ext" syntax. The method returns null unless the
        /// dialog ends with OK.
        /// </summary>
        public static string GetFileName(string startPath, string filter)
        {
            string filename = null;
            OpenFileDialog dialog = new OpenFileDialog();

            dialog.InitialDirectory = startPath;
            dialog.Filter = filter;

            DialogResult result = dialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                filename = dialog.FileName;
            }

            return filename;
        }

    }
}
