using System.IO;
using System.Windows.Forms;

namespace Search_Lannorio_System.Tests
{
    /// <summary>
    /// The data folders that the program reads beside Application.ExecutablePath, here the test host.
    /// </summary>
    static class DataFolder
    {
        public static string Create(string name)
        {
            string path = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "data", name);
            Directory.CreateDirectory(path);
            return path;
        }
    }
}
