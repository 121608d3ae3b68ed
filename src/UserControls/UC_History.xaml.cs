/*
 * Lists the files in data\history as rows, each with the file name minus its last four characters
 * and a view button. All buttons share one handler that ignores the sender and puts MainWindow's
 * existing search view back, so every row leads to the same view. The folder is read once, in the
 * constructor.
 */
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Search_Lannorio_System.UserControls
{
    /// <summary>
    /// Логика взаимодействия для UC_History.xaml
    /// </summary>
    public partial class UC_History : System.Windows.Controls.UserControl
    {
        MainWindow window;
        public UC_History(MainWindow window)
        {
            InitializeComponent();
            // ViewData runs before window is set; window is only read in the click handler.
            ViewData();
            this.window = window;
        }

        private void ViewData()
        {
            HistoryBox.Children.Clear();

            // A missing history folder makes GetFiles throw out of the constructor, so the view is
            // not shown.
            string[] files = Directory.GetFiles(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\data\\history");
            foreach (var item in files)
            {
                FileInfo fileInfo = new FileInfo(item);
                Grid grid = new Grid();
                grid.Background = Brushes.LightGray;
                grid.Height = 70;
                ColumnDefinition columnDefinition = new ColumnDefinition();
                columnDefinition.Width = new GridLength(1, GridUnitType.Star);
                ColumnDefinition columnDefinition1 = new ColumnDefinition();
                // Widths 1* and 0.4* give the name about 71% of the row (1 / 1.4) and the button
                // the rest.
                columnDefinition1.Width = new GridLength(0.4, GridUnitType.Star);
                grid.ColumnDefinitions.Add(columnDefinition);
                grid.ColumnDefinitions.Add(columnDefinition1);

                TextBlock textBlock = new TextBlock();
                // Removes a four-character extension such as .txt, so files from HistoryController
                // show only their timestamp; a name shorter than four characters would throw.
                textBlock.Text = fileInfo.Name.Substring(0,fileInfo.Name.Length-4);
                textBlock.FontSize = 22d;
                textBlock.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                textBlock.VerticalAlignment = VerticalAlignment.Center;

                Grid.SetColumn(textBlock, 0);

                System.Windows.Controls.Button button = new System.Windows.Controls.Button();
                button.Content = "Переглянути";
                button.VerticalAlignment = VerticalAlignment.Center;
                button.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                button.Height = 35d;
                button.Click += Button_Click;
                Grid.SetColumn(button, 1);

                grid.Children.Add(textBlock);
                grid.Children.Add(button);

                HistoryBox.Children.Add(grid);
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            window.ViewBox.Children.Clear();
            window.ViewBox.Children.Add(window.UC_Search);
        }
    }
}
