using Domain.Entities;
using Domain.Repositories;
using System.Linq;
using System.Web.Mvc;

namespace FilmsRUsOnline.Controllers
{
    public class OrderController : Controller
    {
        //Declaration of the Repositories
        private IFilmsRepository filmsRepository;
        //Declration of the Constructor
        public OrderController(IFilmsRepository filmsRepository)
        {
            this.filmsRepository = filmsRepository;
        }
        /// <summary>
        /// The order argument comes from the session-backed binder, so changes persist across
        /// requests without saving.
        /// </summary>
        public RedirectToRouteResult AddToOrder(Order order, int filmID, string returnUrl)
        {
            Film film = filmsRepository.Films.FirstOrDefault(x => x.FilmID == filmID);
            if (film != null)
                order.AddItem(film, 1);

            //Redirect user to the 'Film order cart' page
            return RedirectToAction("Index", new{returnUrl});
        }
        //Method to remove selecte film from the 'Film Order Cart' from Shopping Cart View
        public RedirectToRouteResult RemoveFromOrder(Order order, int filmID, string returnUrl)
        {
            Film film = filmsRepository.Films.FirstOrDefault(x => x.FilmID == filmID);

            //Remove the selected film from the 'film order' cart
            if (film != null)
                order.RemoveItem(film);
            //Redirect user to the 'Film order cart' page
            return RedirectToAction("Index", new { returnUrl });
        }
        //Method to render the 'Film order cart' screen
        public ViewResult Index(Order order, string returnUrl)
        {
            // ReturnUrl is carried through so the cart page can send the visitor back where they
            // came from.
            return View(new Models.OrderIndexViewModel 
            { 
                Order = order, 
                ReturnUrl = returnUrl 
            });
        }
        //Method returns the 'Summary' partial view
        public ViewResult Summary(Order order)
        {
            return View("_Summary", order);
        }
        [HttpGet]
        public ViewResult Checkout()
        {
            return View(new DeliveryDetails());
        }
        [HttpPost]
        public ActionResult Checkout(Order order, DeliveryDetails deliveryDetails)
        {
            // An empty basket adds a model error, so ModelState.IsValid is false even when
            // delivery details pass validation.
            if(order.Items.Count == 0)
                ModelState.AddModelError("Order","Dude, you ain't ordered any films yet!");

            //Validate the supplied information
            if (ModelState.IsValid)
            {
                //Returns the user back to 'Done.cshtml' view.
                return View("Done", order);
            }
            else
            {
                // Re-renders the form with the entered details and the errors.
                return View(deliveryDetails);
            }
        }
    }
}
