using System.Windows;
using System.Windows.Controls;

namespace Search_Lannorio_System.UserControls
{
    /// <summary>
    /// The client table and the search run over it.
    /// </summary>
    public partial class UC_Search : UserControl
    {
        /// <summary>
        /// Public so MainWindow can save it when the window closes.
        /// </summary>
        public TableData TableData = new TableData();
        int countThreads = 2;

        public UC_Search()
        {
            InitializeComponent();
            // Deserialize replaces the list instances, so the grids are bound after it.
            TableData.Deserialize();
            ClientsGrid.ItemsSource = TableData.Clients;
            DebtorsGrid.ItemsSource = TableData.Debtors;
        }

        private async void Button_Click(object sender, RoutedEventArgs e)
        {
            SearchCounter.counter = 0;
            TableData.Debtors.Clear();
            DebtorsGrid.Items.Refresh();
            HistoryController.CreateNewHistory();
            await new SearcherManager(TableData.Clients, countThreads).Search(this);
            SenderMail.Send();
        }

        /// <summary>
        /// Called by Searcher on the UI thread once it has flagged a debtor.
        /// </summary>
        public void MarkerPosition(Client client)
        {
            TableData.Debtors.Add(client);
            // Items.Refresh throws while a row is being edited.
            ClientsGrid.CommitEdit(DataGridEditingUnit.Row, true);
            ClientsGrid.Items.Refresh();
            DebtorsGrid.Items.Refresh();
        }
    }
}
