/*
 * Defines a get-only film list, served from static data or a database.
 */
using System.Collections.Generic;
using Domain.Entities;

namespace Domain.Repositories
{
    public interface IFilmsRepository
    {
        IList<Film> Films { get; }
    }
}
