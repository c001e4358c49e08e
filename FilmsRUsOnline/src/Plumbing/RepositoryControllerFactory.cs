/*
 * Creates controllers by reflection, handing each one a new SqlFilmsRepository on the stored
 * connection string, so any controller it creates needs a public constructor that accepts that
 * repository.
 */
using System;
using System.Web.Mvc;
using System.Web.Routing;
using Domain.Repositories;

namespace FilmsRUsOnline.Plumbing
{
    //Creates each controller with a films repository read from the given connection
    public class RepositoryControllerFactory : DefaultControllerFactory
    {
        private string connectionString;
        public RepositoryControllerFactory(string connectionString)
        {
            this.connectionString = connectionString;
        }
        protected override IController GetControllerInstance(RequestContext requestContext, Type controllerType)
        {
            // Null means no controller matched the request; the base class turns that into a 404
            // HttpException.
            if (controllerType == null)
                return base.GetControllerInstance(requestContext, controllerType);
            return (IController)Activator.CreateInstance(controllerType, new SqlFilmsRepository(connectionString));
        }
    }
}
