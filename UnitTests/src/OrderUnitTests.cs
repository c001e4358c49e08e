/*
 * Tests OrderController's actions on Order objects passed in directly, with a mocked repository
 * that holds two films. The tests cover adding and removing lines by film ID, showing the order,
 * and checking out. The checkout test first binds form values through DefaultModelBinder, so
 * validation errors reach ModelState before the action runs, as they would in a real request.
 */
using System.Linq;
using System.Web.Mvc;
using NUnit.Framework;
using Domain.Entities;
using FilmsRUsOnline.Controllers;
using FilmsRUsOnline.Models;

namespace UnitTests
{
    [TestFixture]
    public class OrderUnitTests
    {
        private static readonly Film airplane = new Film { FilmID = 1, Title = "Airplane", RentalPrice = 1.50m };
        private static readonly Film jaws = new Film { FilmID = 2, Title = "Jaws", RentalPrice = 1.99m };
        /// <summary>
        /// This controller is shared by the first three tests; its repository knows only IDs 1 and
        /// 2, so ID 99 is unknown to it.
        /// </summary>
        private readonly OrderController controllerUnderTest = new OrderController(UnitTestUtils.MockFilmsRepository(airplane, jaws));

        private static string Lines(Order order)
        {
            return string.Join(",", order.Items.Select(x => x.Film.Title + " x" + x.Quantity));
        }

        [Test]
        public void Order_AddToOrder_AddsFoundFilmsOnly()
        {
            var order = new Order();
            controllerUnderTest.AddToOrder(order, 2, "/");
            controllerUnderTest.AddToOrder(order, 1, "/");
            controllerUnderTest.AddToOrder(order, 2, "/");
            var result = controllerUnderTest.AddToOrder(order, 99, "/?page=2");
            // Adding 2, 1, 2 merges the second Jaws into the existing line, giving quantity 2 and
            // keeping first-added order; the unknown 99 adds nothing but still redirects to Index
            // carrying its return URL.
            Lines(order).AssertEqual("Jaws x2,Airplane x1");
            result.RouteValues["action"].AssertEqual("Index");
            result.RouteValues["returnUrl"].AssertEqual("/?page=2");
        }

        [Test]
        public void Order_RemoveFromOrder_RemovesTheFilmsLine()
        {
            var order = new Order();
            order.AddItem(airplane, 1);
            order.AddItem(jaws, 2);
            controllerUnderTest.RemoveFromOrder(order, 2, "/");
            // Removing an ID that is not in the order, and not in the repository, leaves the order
            // unchanged and does not throw.
            controllerUnderTest.RemoveFromOrder(order, 99, "/");
            Lines(order).AssertEqual("Airplane x1");
        }

        [Test]
        public void Order_IndexAndSummary_ShowTheSessionOrder()
        {
            var order = new Order();
            var model = (OrderIndexViewModel)controllerUnderTest.Index(order, "/?genre=Comedy").ViewData.Model;
            model.Order.AssertEqual(order);
            model.ReturnUrl.AssertEqual("/?genre=Comedy");
            var summary = controllerUnderTest.Summary(order);
            summary.ViewName.AssertEqual("_Summary");
            summary.ViewData.Model.AssertEqual(order);
        }

        [Test]
        public void Order_Checkout_NeedsFilmsAndTheRequiredDetails()
        {
            var order = new Order();
            var result = Checkout(order, "Ann");
            // An empty ViewName means the action's own view is shown again with the posted
            // details, and the empty order adds one error under the "Order" key.
            result.ViewName.AssertEqual("");
            ((DeliveryDetails)result.ViewData.Model).City.AssertEqual("York");
            result.ViewData.ModelState["Order"].Errors.Count.AssertEqual(1);

            order.AddItem(jaws, 1);
            // With a film in the order, the empty name is now the only failing detail.
            result = Checkout(order, "");
            result.ViewName.AssertEqual("");
            result.ViewData.ModelState["Name"].Errors.Single().ErrorMessage.AssertEqual("Please enter a name");

            result = Checkout(order, "Ann");
            // With lines present and valid details, the Done view is returned with the order as
            // its model.
            result.ViewName.AssertEqual("Done");
            result.ViewData.Model.AssertEqual(order);
        }

        // Binds the posted details as MVC does, filling the controller's ModelState, then checks out.
        private ViewResult Checkout(Order order, string name)
        {
            // A fresh controller for each call keeps ModelState errors from one checkout out of
            // the next.
            var controller = new OrderController(UnitTestUtils.MockFilmsRepository());
            var details = new DefaultModelBinder().BindModel(new ControllerContext(), new ModelBindingContext
            {
                ModelMetadata = ModelMetadataProviders.Current.GetMetadataForType(null, typeof(DeliveryDetails)),
                ModelState = controller.ModelState,
                ValueProvider = new FormCollection { { "Name", name }, { "Line1", "1 High St" }, { "City", "York" } }
            });
            return (ViewResult)controller.Checkout(order, (DeliveryDetails)details);
        }
    }
}
