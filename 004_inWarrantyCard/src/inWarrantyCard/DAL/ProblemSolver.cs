/*
 * Holding typeof(SqlProviderServices) gives this code a direct reference to the Entity Framework
 * SQL Server provider type.
 */
using System.Data.Entity;
using System.Data.Entity.SqlServer;

namespace inWarrantyCard.DAL
{
    public class ProblemSolver
    {
        private volatile System.Type _dependency;

        public ProblemSolver()
        {
            _dependency = typeof(SqlProviderServices);
        }
    }
}
