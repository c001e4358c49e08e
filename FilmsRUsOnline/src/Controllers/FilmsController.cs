using Domain.Repositories;
using System.Linq;
using System.Web.Mvc;
using FilmsRUsOnline.Models;

namespace FilmsRUsOnline.Controllers
{
    //Controller for the paged list of films
    public class FilmsController : Controller
    {
        private IFilmsRepository filmsRepository;
        //Number of films on one page
        public int PageSize = 4;
        public FilmsController(IFilmsRepository filmsRepository)
        {
            this.filmsRepository = filmsRepository;
        }
        //View for one page of films, only those of the genre when one is given
        public ViewResult List(int page = 1, string genre = null)
        {
            var films = filmsRepository.Films.Where(x => genre == null || x.Genre == genre).ToList();
            return View(new FilmsViewModel
            {
                Films = films.Skip((page - 1) * PageSize).Take(PageSize).ToList(),
                PaginationInfo = new PaginationInfo { CurrPage = page, ItemsPerPage = PageSize, NumItems = films.Count },
                CurrentGenre = genre
            });
        }
    }
}
