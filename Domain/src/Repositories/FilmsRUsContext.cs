using Domain.Entities;
using System.Data.Entity;

namespace Domain.Repositories
{
    // Summary:
    //     The database context for the FILMSRUS Entity Framework Code First database.
    public class FilmsRUsContext : DbContext
    {
        //
        // Summary:
        //     Initialises a new instance of the FilmsRUsContext class.
        //
        // Parameters:
        //   connectionString:
        //     The connection string to the FILMSRUS database.
        public FilmsRUsContext(string connectionString)
            : base(connectionString)
        {
        }
        //
        // Summary:
        //     Gets and sets the Films.
        //
        // Value:
        //      An DbSet<T> of Film.
        public DbSet<Film> Films { get; set; }
    }
}
