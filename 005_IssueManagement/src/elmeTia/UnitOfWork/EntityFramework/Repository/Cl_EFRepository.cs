/*
 * Closes Cl_EFRepositoryBase over the two key types it supports, int and Guid, each passing the
 * context straight through.
 */
using System.Data.Entity;
using elmeTia.Utilities.DataAccess.Interface;
using elmeTia.Utilities.DataAccess.Repository;

namespace elmeTia.UnitOfWork.EntityFramework.Repository
{
    public class Cl_EFRepository<T> : Cl_EFRepositoryBase<T, int>, I_Repository<T> where T : class, I_Identifiable<int>
    {
        /// <summary>
        /// A single DbContext parameter is the signature Cl_EFUnitOfWork.CreateRepositoryObject
        /// finds by reflection.
        /// </summary>
        public Cl_EFRepository(DbContext vrpContext) : base(vrpContext) 
        {
        }
    }

    public class Cl_EFRepositoryGuid<T> : Cl_EFRepositoryBase<T, System.Guid>, I_RepositoryGuid<T> where T : class, I_Identifiable<System.Guid>
    {
        public Cl_EFRepositoryGuid(DbContext vrpContext) : base(vrpContext)
        {
        }
    }
}
