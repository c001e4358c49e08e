/*
 * Integration test that reads films through SqlFilmsRepository on the FilmsRUs connection, so it
 * needs the sample data loaded; ordering by FilmID keeps the checked positions stable.
 */
using System.Linq;
using NUnit.Framework;
using Domain.Repositories;

namespace UnitTests
{
    [TestFixture]
    public class SqlFilmsRepositoryTests
    {
        [Test]
        public void SqlFilmsRepository_Films_ReadsFilmsFromDatabase()
        {
            // Reads the sample films of Domain/Films.sql, loaded by setup.sh.
            var films = new SqlFilmsRepository("name=FilmsRUs").Films.OrderBy(x => x.FilmID).ToList();
            films.Select(x => x.Title).ToArray().AssertEqual(
                new[] { "Airplane", "Jaws", "Love Actually", "Apollo 13", "Dr. No" });
            films[1].RentalPrice.AssertEqual(1.99m);
            films[4].Genre.AssertEqual("Entertainment");
        }
    }
}
