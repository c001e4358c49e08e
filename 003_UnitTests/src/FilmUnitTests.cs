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
    }
}
