/*
 * Reads films from the database via a context built from the given connection string.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Domain.Entities;

namespace Domain.Repositories
{
    public class SqlFilmsRepository : IFilmsRepository
    {
        private DbSet<Film> films;
        public SqlFilmsRepository(string connectionString)
        {
            films = new FilmsRUsContext(connectionString).Films;
        }
        public IList<Film> Films
        {
            // Each get runs a new database query and returns a new list.
            get { return films.ToList(); }
        }
    }
}
