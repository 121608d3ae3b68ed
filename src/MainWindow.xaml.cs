/*
 * Hosts one view at a time in the ViewBox panel: each navigation button clears the panel and adds
 * its view. The search view is a single instance reused on every switch, so its table and state
 * survive, while the history and settings views are built anew on each click. Closing the window
 * writes the search view's table to disk through TableData.Serialize.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using Search_Lannorio_System.UserControls;

namespace Search_Lannorio_System
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Public so UC_History can put this same instance back into ViewBox.
        /// </summary>
        public UC_Search UC_Search = new UC_Search();
        UC_History UC_History;
        UC_Settings UC_Settings = new UC_Settings();
        public MainWindow()
        {
            InitializeComponent();
            // Clearing first matters because a WPF element can sit in only one panel; adding
            // UC_Search while it is still a child throws.
            ViewBox.Children.Clear();
            ViewBox.Children.Add(UC_Search);
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            ViewBox.Children.Clear();
            ViewBox.Children.Add(UC_Search);
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            UC_Search.TableData.Serialize();
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            ViewBox.Children.Clear();
            // A fresh UC_History rereads the history folder, so files created since the last visit
            // appear.
            ViewBox.Children.Add(new UC_History(this));
        }

        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            ViewBox.Children.Clear();
            ViewBox.Children.Add(new UC_Settings());
        }
    }
}
