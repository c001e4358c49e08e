/*
 * Supplies the Order for an action from the user's session, so one order is carried across
 * requests under a single session key.
 */
using System.Web.Mvc;
using Domain.Entities;

namespace FilmsRUsOnline.Plumbing
{
    public class OrderModelBinder : IModelBinder
    {
        //Variable declaration
        private const string orderSessionKey = "_order";
        //Method Call to Model Binder
        public object BindModel(ControllerContext controllerContext, ModelBindingContext bindingContext)
        {
            Order order = (Order)controllerContext.HttpContext.Session[orderSessionKey];
            if (order == null)
            {
                order = new Order();
                // It is stored before returning so the next request finds it.
                controllerContext.HttpContext.Session[orderSessionKey] = order;
            }
            return order;
        }
    }
}
