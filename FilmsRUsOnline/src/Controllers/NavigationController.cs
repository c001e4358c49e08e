using Domain.Repositories;
using System.Linq;
using System.Web.Mvc;
using System.Web.Routing;
using FilmsRUsOnline.Models;

namespace FilmsRUsOnline.Controllers
{
    //Controller for the navigation bar
    public class NavigationController : Controller
    {
        /// <summary>
        /// Supplied through the constructor so the menu reads whatever films source is bound.
        /// </summary>
        private IFilmsRepository filmsRepository;
        //Declaration for constructor
        public NavigationController(IFilmsRepository filmsRepository)
        {
            this.filmsRepository = filmsRepository;
        }
        //View for Navigation menu - Links
        public ViewResult DisplayMenu(string genre) 
        {
            //Get the 'Generes' (e.g. Horror / Comedy to be used for Navigation links
            //The first link (no genre) is the 'Home' link
            var navLinks = new[] { (string)null }.Concat(
                filmsRepository.Films
                                .Select(x => x.Genre)
                                .Distinct()
                                .OrderBy(x => x));
            // The leading null entry is the Home link; genre names equal to the requested genre
            // are marked selected, and a null request genre selects Home. Each link resets to page
            // 1.
            return View(navLinks.Select(
                genreName => new NavigationLink
                {
                    Text = genreName ?? "Home",
                    RouteValues = new RouteValueDictionary(new
                                    {
                                        controller = "Films",
                                        action = "List",
                                        genre = genreName,
                                        page = 1
                                    }),
                    IsSelected = (genreName == genre)
                }).ToList());
        }
    }
}
