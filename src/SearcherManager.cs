/*
 * Searches a list of clients on one background task. The list is cut into countThreads consecutive
 * groups, but the groups are walked one after another, so clients are searched one at a time in
 * their original order and countThreads changes only the grouping. Exceptions from each Searcher
 * are caught per client.
 */
using Search_Lannorio_System.UserControls;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Search_Lannorio_System
{
    class SearcherManager
    {
        public SearcherManager(List<Client> clients, int countThreads)
        {
            this.clients = clients;
            this.countThreads = countThreads;
        }
        List<Client> clients;
        int countThreads;
        /// <summary>
        /// The returned task ends when every client has been searched.
        /// </summary>
        public async Task Search(UC_Search userControl)
        {
            // Task.Run moves the blocking browser work off the caller's thread, so awaiting leaves
            // that thread free.
            await Task.Run(() => {
                List<List<Client>> newClients = splitListIntoSmallerLists(clients, countThreads);
                foreach (var users in newClients)
                {
                    foreach (var item in users)
                    {
                        // A client whose page or element fails, or that has no code, stays
                        // unflagged and the run goes on with the next.
                        try
                        {
                            new Searcher(item, userControl);
                        }
                        catch
                        {

                        }
                    }
                }
            });
        }
        /// <summary>
        /// Cuts consecutive slices: each gets Count / lists items, and the Count % lists leftovers
        /// go one each to every nth slice, n being lists / leftovers rounded down. Example: 5 items
        /// into 3 gives base 1, 2 leftovers, n = 1, sizes 2, 2, 1. With fewer items than lists,
        /// only that many single-item slices are made; 0 items gives an empty result.
        /// </summary>
        private List<List<T>> splitListIntoSmallerLists<T>(List<T> i_bigList, int i_numberOfSmallerLists)
        {
            int j = 0;
            int n = 0;

            // Thrown inside Task.Run, this faults the awaited task and no client is searched.
            if (i_numberOfSmallerLists <= 0)
                throw new ArgumentOutOfRangeException("Illegal value of numberOfSmallLists");

            int elementCountInEachSmallerList = i_bigList.Count / i_numberOfSmallerLists;
            int remainingElements = i_bigList.Count % i_numberOfSmallerLists;
            int numberOfsmallerListsToCreate = elementCountInEachSmallerList > 0
                                                    ? i_numberOfSmallerLists
                                                    : remainingElements;

            if (remainingElements > 0)
            {
                if (elementCountInEachSmallerList > 0)
                {
                    n = (int)Math.Floor(i_numberOfSmallerLists / (double)remainingElements);
                }
                else
                {
                    n = 1;
                }
            }

            List<List<T>> smallerListHolder = new List<List<T>>(numberOfsmallerListsToCreate);

            int index = 0;

            for (int i = 0; i < numberOfsmallerListsToCreate; i++)
            {
                smallerListHolder.Add(new List<T>());

                if (elementCountInEachSmallerList > 0)
                {
                    smallerListHolder[i].AddRange(i_bigList.GetRange(index, elementCountInEachSmallerList));
                    index += elementCountInEachSmallerList;
                }

                if (remainingElements > 0)
                {
                    // j counts slices since the last extra item; at n - 1 this slice takes the
                    // next leftover. Example: 7 items into 5 gives base 1, 2 leftovers, n = 2,
                    // sizes 1, 2, 1, 2, 1.
                    if (j == n - 1)
                    {
                        smallerListHolder[i].Add(i_bigList[index]);
                        remainingElements--;
                        index++;
                        j = 0;
                    }
                    else
                    {
                        j++;
                    }
                }
            }

            return smallerListHolder;
        }
    }
}
