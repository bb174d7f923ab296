/*
 * Application-wide values: the loaded configuration, the application and product names, and the
 * folder that holds the local log files.
 */
using System;
using System.IO;

namespace MibeNia
{
    public static class Globals
    {
        public static NordeTiaCfg cfg;

        public static readonly string AppName = "NordeTia";
        public static readonly string ProductName = "NordeTia";

        /// <summary>
        /// Folder of the local logs, ending with a separator so file names can be appended to it;
        /// created on first use.
        /// </summary>
        public static readonly string DataFilePath = CreateDataFilePath();

        private static string CreateDataFilePath()
        {
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), AppName);
            Directory.CreateDirectory(path);
            return path + Path.DirectorySeparatorChar;
        }
    }
}
