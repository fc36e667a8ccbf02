/*
 * Static file-system helpers; EnsureDir creates a directory and any missing parents only when it
 * does not exist yet.
 */
using System;
using System.IO;

namespace VALVOBEX.NorbeRix.Common.IO
{
    public class FileHelper
    {
        static public void EnsureDir(String path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }

        public static String GetAvailableFilePath(String template)
        {
            return template;
        }
    }
}
