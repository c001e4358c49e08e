/*
 * Holds paging figures and derives the page count from them.
 */
using System;

namespace FilmsRUsOnline.Models
{
    //Pagination Information | POD
    public class PaginationInfo
    {
        public int CurrPage { get; set; }
        public int NumItems { get; set; }
        public int ItemsPerPage { get; set; }
        public int NumPages
        {
            get
            {
                // Rounds up so a partial last page still counts: 25 items at 10 per page gives
                // 2.5, so 3 pages.
                return (int)Math.Ceiling((double)NumItems / ItemsPerPage);
            }
        }
    }
}
