using System;
using System.Linq;
using System.Linq.Expressions;
using elmeTia.Utilities.DataAccess.Interface;

namespace elmeTia.Utilities.DataAccess.Repository
{
    /// <summary>
    /// Read access to one entity set; queries run when enumerated.
    /// </summary>
    public interface I_ViewRepository<T> where T : class
    {
        IQueryable<T> GetAll();

        IQueryable<T> Find(Expression<Func<T, bool>> vrpPredicate);
    }

    /// <summary>
    /// Read and write access to an entity set with a key of type U.
    /// </summary>
    public interface I_RepositoryBase<T, U> : I_ViewRepository<T> where T : class, I_Identifiable<U> where U : struct
    {
        void Add(T vrpEntity);

        T Create();

        bool Delete(T vrpEntity);
    }

    public interface I_Repository<T> : I_RepositoryBase<T, int> where T : class, I_Identifiable<int>
    {
    }

    public interface I_RepositoryGuid<T> : I_RepositoryBase<T, Guid> where T : class, I_Identifiable<Guid>
    {
    }
}
