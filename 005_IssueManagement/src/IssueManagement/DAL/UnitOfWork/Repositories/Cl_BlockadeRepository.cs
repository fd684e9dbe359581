using System.Data.Entity;
using elmeTia.UnitOfWork.EntityFramework.Repository;

namespace IssueManagement.DAL.UnitOfWork.Repositories
{
    /// <summary>
    /// Repository over blockades (who holds which object), sharing the unit of work's context.
    /// </summary>
    public class Cl_BlockadeRepository : Cl_EFRepository<ClE_Blockade>
    {
        public Cl_BlockadeRepository(DbContext vrpContext) : base(vrpContext)
        {
        }
    }
}
