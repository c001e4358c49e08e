using Domain.Entities;
using System.Collections.Generic;

namespace FilmsRUsOnline.Models
{
    //Film View Model | POD

    //Create Pagination Houser
    public class FilmsViewModel
    {
        /// <summary>
        /// Only the films for the current page, paired with the paging data below.
        /// </summary>
        public IEnumerable<Film> Films { get; set; }
        public PaginationInfo PaginationInfo { get; set; }
        /// <summary>
        /// Null when no genre filter is applied.
        /// </summary>
        public string CurrentGenre { get; set; }
    }
}
