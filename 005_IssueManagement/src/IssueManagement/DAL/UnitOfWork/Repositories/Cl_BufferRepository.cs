/*
 * Repository for ClE_Buffer rows that adds removal of all buffers belonging to one system
 * document. The base repository receives the DbContext, and the private Context property casts
 * that same context back to IssueManagementContext to reach its Buffers set. BatchDelete only
 * marks matching rows as deleted, so they leave the database when the context saves changes; no
 * match removes nothing.
 */
using elmeTia.UnitOfWork.EntityFramework.Repository;
using System.Linq;

namespace IssueManagement.DAL.UnitOfWork.Repositories
{
    public class Cl_BufferRepository : Cl_EFRepository<ClE_Buffer>
    {
        #region Constructor
        public Cl_BufferRepository(System.Data.Entity.DbContext vrpContext) : base(vrpContext)
        {
        }
        #endregion

        #region Properties
        private IssueManagementContext Context
        {
            get { return (IssueManagementContext)vrcContext; }
        }
        #endregion

        #region Functions
        public void BatchDelete(int vrpDocumentId)
        {
            var lrpBuffers = Context.Buffers.Where(b => b.SystemDocumentId == vrpDocumentId);
            if (lrpBuffers != null && lrpBuffers.Any())
            {
                foreach (ClE_Buffer lrpBuffer in lrpBuffers)
                {
                    Context.Buffers.Remove(lrpBuffer);
                }
            }
        }
        #endregion
    }
}
