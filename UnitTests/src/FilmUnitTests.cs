/*
 * Tests the films and navigation controllers against in-memory repositories from
 * UnitTestUtils.MockFilmsRepository. Each test builds a controller over a handful of films, calls
 * one action, casts the returned view model and checks it with the AssertEqual extension. Paging,
 * genre filtering and the genre menu are each covered by a separate test.
 */
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using Domain.Entities;
using FilmsRUsOnline.Controllers;
using FilmsRUsOnline.Models;

namespace UnitTests
{
    [TestFixture]
    public class FilmUnitTests
    {
        [Test]
        public void Film_RequestPage_ReturnsPageOfFilms()
        {
            // Arrange
            var testRepository = UnitTestUtils.MockFilmsRepository(
                new Film { Title = "Airplane", Blurb = "Classic spoof airline disaster movie", Genre = "Comedy", RentalPrice = 1.50m },
                new Film { Title = "Jaws", Blurb = "Shark-fest film that spooked a generation", Genre = "Thriller", RentalPrice = 1.99m },
                new Film { Title = "Love Actually", Blurb = "Feel-good family entertainment", Genre = "RomCom", RentalPrice = 2.99m },
                new Film { Title = "Apollo 13", Blurb = "Real-life space drama", Genre = "Entertainment", RentalPrice = 2.99m },
                new Film { Title = "Dr. No", Blurb = "First appearance for Bond, James Bond", Genre = "Entertainment", RentalPrice = 1.50m }
            );
            var controllerUnderTest = new FilmsController(testRepository);
            // With the page size set to 3, the five films split into pages of 3 and 2, so page 2
            // exercises a partial last page.
            controllerUnderTest.PageSize = 3;
            // Act
            var viewResult = controllerUnderTest.List(2);
            // List passes its page's films in a FilmsViewModel.
            var result = ((FilmsViewModel)viewResult.ViewData.Model).Films.ToList();
            // Assert
            result.Count.AssertEqual(2);
            // Five films at three per page leave page 2 holding the fourth and fifth, so order
            // must follow insertion order.
            result[0].Title.AssertEqual("Apollo 13");
            result[1].Title.AssertEqual("Dr. No");
        }

        [Test]
        public void Film_RequestGenre_ListsAndCountsOnlyThatGenre()
        {
            // The two Entertainment films are not adjacent, so the filter has to skip Jaws to
            // reach the second one.
            var controllerUnderTest = new FilmsController(UnitTestUtils.MockFilmsRepository(
                new Film { Title = "Airplane", Genre = "Comedy" },
                new Film { Title = "Apollo 13", Genre = "Entertainment" },
                new Film { Title = "Jaws", Genre = "Thriller" },
                new Film { Title = "Dr. No", Genre = "Entertainment" }));
            // At one film per page, two Entertainment films give two pages, and page 2 should hold
            // only Dr. No.
            controllerUnderTest.PageSize = 1;
            var model = (FilmsViewModel)controllerUnderTest.List(2, "Entertainment").ViewData.Model;
            model.Films.Single().Title.AssertEqual("Dr. No");
            // The expected count is 2, the number of films in the requested genre, not the
            // repository's 4.
            model.PaginationInfo.NumItems.AssertEqual(2);
            model.PaginationInfo.CurrPage.AssertEqual(2);
            model.CurrentGenre.AssertEqual("Entertainment");
        }

        [Test]
        public void Navigation_DisplayMenu_ListsGenresAndMarksTheCurrentOne()
        {
            var controllerUnderTest = new NavigationController(UnitTestUtils.MockFilmsRepository(
                new Film { Genre = "Thriller" }, new Film { Genre = "Comedy" }, new Film { Genre = "Thriller" }));
            // Thriller appears twice in the repository, so the expected text also checks that each
            // genre is listed once.
            var links = (IList<NavigationLink>)controllerUnderTest.DisplayMenu("Thriller").ViewData.Model;
            // Home comes first, then the genres in alphabetical order; the asterisk marks any link
            // whose IsSelected is true, here only Thriller.
            string.Join(",", links.Select(x => x.Text + (x.IsSelected ? "*" : ""))).AssertEqual("Home,Comedy,Thriller*");
            // Index 2 is Thriller, after Home and Comedy, and its route is expected to start again
            // at page 1.
            links[2].RouteValues["genre"].AssertEqual("Thriller");
            links[2].RouteValues["page"].AssertEqual(1);
        }
    }
}
