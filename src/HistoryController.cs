/*
 * Creates an empty history file in data\history beside the executable, named by the current local
 * time; UC_History later lists that folder by file name.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Search_Lannorio_System
{
    static class HistoryController
    {
        public static void CreateNewHistory()
        {
            // The format gives month.day.year, then hour-minute-second with hyphens, since Windows
            // file names cannot hold colons.
            string now = DateTime.Now.ToString("MM'.'dd'.'yyyy HH-mm-ss");
            string path = Path.GetDirectoryName(Application.ExecutablePath) + $"\\data\\history\\{now}.txt";
            try
            {
                // Dispose closes the handle File.Create returns, leaving a zero-byte file; any
                // failure, such as a missing folder, is swallowed.
                File.Create(path).Dispose();
            }
            catch
            {
            }
        }

        public static void WriteHistory()
        {

        }
    }
}
