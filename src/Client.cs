/*
 * Plain record for one searched organization; Searcher sets IsBankrut and Url, and TableData and
 * HistoryItem hold lists of these.
 */
namespace Search_Lannorio_System
{
    public class Client
    {
        public string TypeOrganization { get; set; }
        public string NameOrganization { get; set; }
        public string Code { get; set; }
        public bool IsBankrut { get; set; }
        public string Url { get; set; }
    }
}
