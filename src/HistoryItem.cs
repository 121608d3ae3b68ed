/*
 * Dated snapshot of a client list and a debtor list, with a parameterless constructor and public
 * get/set members so a serializer can rebuild it.
 */
using System;
using System.Collections.Generic;

namespace Search_Lannorio_System
{
    [Serializable]
    public class HistoryItem
    {
        public HistoryItem()
        {

        }
        public HistoryItem(DateTime date, List<Client> clients, List<Client> debtors)
        {
            Date = date;
            Clients = clients;
            Debtors = debtors;
        }
        public DateTime Date { get; set; }

        public List<Client> Clients { get; set; }
        public List<Client> Debtors { get; set; }
    }
}
