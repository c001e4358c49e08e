/*
 * Tests rules outside the controllers: how Order merges, removes and totals lines, how
 * PaginationLinks renders page links, and how OrderModelBinder keeps one order per session. A
 * small dictionary-backed session and a Moq HttpContextBase let the binder run without a web
 * server.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using Moq;
using NUnit.Framework;
using Domain.Entities;
using FilmsRUsOnline.HtmlHelpers;
using FilmsRUsOnline.Models;
using FilmsRUsOnline.Plumbing;

namespace UnitTests
{
    [TestFixture]
    public class RulesUnitTests
    {
        [Test]
        public void Order_MergesByFilmID_RemovesWholeLines_AndTotals()
        {
            var order = new Order();
            order.AddItem(new Film { FilmID = 1, RentalPrice = 1.50m }, 1);
            order.AddItem(new Film { FilmID = 1, RentalPrice = 1.50m }, 1);
            order.AddItem(new Film { FilmID = 2, RentalPrice = 1.99m }, 1);
            // Film ID 1 added twice merges into one line of quantity 2, so the total is 2 × 1.50 +
            // 1.99 = 4.99; removing ID 1 then drops that whole line, leaving 1.99.
            order.Items.Count.AssertEqual(2);
            order.TotalCost().AssertEqual(4.99m);
            order.RemoveItem(new Film { FilmID = 1 });
            order.TotalCost().AssertEqual(1.99m);
        }

        [Test]
        public void PaginationLinks_CurrentPageIsPlainText()
        {
            var html = new HtmlHelper(new ViewContext(), new Mock<IViewDataContainer>().Object);
            var pinfo = new PaginationInfo { CurrPage = 2, ItemsPerPage = 2, NumItems = 5 };
            // Five items at two per page make three pages; page 2, the current one, is bare text,
            // and each entry is followed by a space.
            html.PaginationLinks(pinfo, x => "/?page=" + x).ToString()
                .AssertEqual("<a href=/?page=1>1</a> 2 <a href=/?page=3>3</a> ");
        }

        [Test]
        public void OrderModelBinder_KeepsOneOrderPerSession()
        {
            var binder = new OrderModelBinder();
            var first = new ControllerContext { HttpContext = HttpContextWith(new Session()) };
            var second = new ControllerContext { HttpContext = HttpContextWith(new Session()) };
            // Called with a null binding context; the test expects the same order back for one
            // session and a different order for another session.
            var order = binder.BindModel(first, null);
            binder.BindModel(first, null).AssertEqual(order);
            Assert.AreNotSame(order, binder.BindModel(second, null));
        }

        private static HttpContextBase HttpContextWith(HttpSessionStateBase session)
        {
            var context = new Mock<HttpContextBase>();
            context.Setup(x => x.Session).Returns(session);
            return context.Object;
        }

        private class Session : HttpSessionStateBase
        {
            private Dictionary<string, object> values = new Dictionary<string, object>();
            public override object this[string name]
            {
                // Unknown names give null rather than throwing, because TryGetValue sets value to
                // null when the key is absent.
                get { object value; values.TryGetValue(name, out value); return value; }
                set { values[name] = value; }
            }
        }
    }
}
