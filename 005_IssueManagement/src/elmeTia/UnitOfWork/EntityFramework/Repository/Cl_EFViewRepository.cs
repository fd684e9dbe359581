/*
 * Read-only repository over an ObjectSet taken from the DbContext's underlying ObjectContext.
 * GetAll and Find return deferred IQueryable values, so the query runs only when a caller
 * enumerates it, and Find composes further filters.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Linq.Expressions;
using elmeTia.Utilities.DataAccess.Repository;

namespace elmeTia.UnitOfWork.EntityFramework.Repository
{
    public class Cl_EFViewRepository<T> : I_ViewRepository<T> where T : class
    {
        protected readonly DbContext vrcContext;
        protected readonly ObjectSet<T> vrcObjects;

        public Cl_EFViewRepository(DbContext vrpContext)
        {
            vrcContext = vrpContext;
            // T must be an entity type in the context's model for the set to be created.
            vrcObjects = ((IObjectContextAdapter)vrcContext).ObjectContext.CreateObjectSet<T>();
        }

        public IQueryable<T> GetAll()
        {
            return vrcObjects;
        }

        public IQueryable<T> Find(Expression<Func<T, bool>> vrpPredicate)
        {
            return vrcObjects.Where(vrpPredicate);
        }
    }
}
