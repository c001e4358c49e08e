using System.Collections.Generic;
using Domain.Entities;

namespace Domain.Repositories
{
    // Summary:
    //     A type implement the IFilmsRepository interface providing dummy data.
    public class DummyFilmsRepository : IFilmsRepository
    {
        // Summary:
        //       Gets a list of Film contained in the repository.
        public IList<Film> Films { get { return dummyFilms; } }
        /// <summary>
        /// Static, so every instance shares the same Film objects, and changes through one are seen
        /// by all.
        /// </summary>
        private static IList<Film> dummyFilms = new List<Film>
        {
            new Film { FilmID = 1, Title = "Airplane", Blurb = "Classic spoof airline disaster movie", 
                Genre = "Comedy", RentalPrice = 1.50M },
            new Film { FilmID = 2, Title = "Jaws", Blurb = "Shark-fest film that spooked a generation", 
                Genre = "Thriller", RentalPrice = 1.99M },
            new Film { FilmID = 3, Title = "Love Actually", Blurb = "Feel-good family entertainment", 
                Genre = "RomCom", RentalPrice = 2.99M}
        };

    }
}
