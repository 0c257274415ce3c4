/*
 * Fetches bookmark folders through the inherited GetData and, when the response succeeds,
 * annotates them in place for display: each folder gets its bookmark count, and its bookmarks get
 * 1-based numbers and a bottom separator border.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TalviRix.Klasy
{
    public class ListFolders:ApiClient
    {
        private List<BookmarksFolder> listbookamrksFolders;

        public List<BookmarksFolder> ListBookamrksFolders
        { 
            get { return listbookamrksFolders; } 
            set { listbookamrksFolders = value; } 
        }

        public Response<List<BookmarksFolder>> GetListBookamrksFolders(string adres)
        {
            Response<List<BookmarksFolder>> data =  this.GetData<List<BookmarksFolder>>(adres);
            // On a failed status the response is returned untouched.
            if(data.Status)
            {
                int topNumber = 1;
                foreach (var item in data.Content)
                {
                    
                    item.AmountBookamrks = item.Bookmarks.Count;
                    foreach (var tmp in item.Bookmarks)
                    {
                        tmp.Number = topNumber;
                        tmp.BorderThicness = new System.Windows.Thickness(0, 0, 0, 1);
                        // Only the last bookmark's number equals the count, so in a folder of 3
                        // only number 3 loses its border.
                        if(topNumber == item.Bookmarks.Count)
                        {
                            tmp.BorderThicness = new System.Windows.Thickness(0, 0, 0, 0);
                        }
                        topNumber++;
                    }
                    // Reset so numbering restarts at 1 in the next folder.
                    topNumber = 1;
                }
            }
            
            return data;
        }
            

    }
}
