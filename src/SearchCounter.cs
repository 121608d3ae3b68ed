/*
 * Process-wide count of debtors found; Searcher raises it on the UI thread and SenderMail reports
 * it.
 */
namespace Search_Lannorio_System
{
    static class SearchCounter
    {
        static public int counter = 0;
    }
}
