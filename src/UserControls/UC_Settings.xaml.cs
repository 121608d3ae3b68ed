/*
 * Loads the report recipient's address from a text file beside the executable into EmailBox when
 * the control is built, and writes the box's text back to that file on button click.
 */
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace Search_Lannorio_System.UserControls
{
    /// <summary>
    /// The report's recipient, kept in the file that SenderMail reads.
    /// </summary>
    public partial class UC_Settings : UserControl
    {
        string path = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\data\\settings\\email\\email.txt";

        public UC_Settings()
        {
            InitializeComponent();
            // The file must already exist here, or File.ReadAllText throws and the control is not
            // built.
            EmailBox.Text = File.ReadAllText(path);
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            File.WriteAllText(path, EmailBox.Text);
        }
    }
}
