using System;
using System.Data;
using System.Linq;
using System.Data.Entity;
using elmeTia.UnitOfWork.EntityFramework.Repository;

namespace IssueManagement.DAL.UnitOfWork.Repositories
{
    /// <summary>
    /// Koncepcja repozytorium: https://msdn.microsoft.com/en-us/library/ff649690.aspx (Data access layer).
    /// Podejście repozytorium:  http://martinfowler.com/eaaCatalog/repository.html (Patterns Of Enterprise Application Architecture, Martin Fowler).
    /// </summary>
    public class Cl_SerialNumberRepository : Cl_EFRepository<ClE_SerialNumberLine>
    {
        /// <summary>
        /// Repository over serial number lines, built on the same shared context as the other
        /// repositories.
        /// </summary>
        public Cl_SerialNumberRepository(DbContext vrpContext) : base(vrpContext)
        {
        }

        /// <summary>
        /// Kontekst.
        /// </summary>
        private IssueManagementContext Context
        {
            get
            {
                // Throws if the context passed to the constructor is not IssueManagementContext.
                return (IssueManagementContext)this.vrcContext;
            }
        }

        /// <summary>
        /// Pobiera wszystkie numery seryjne.
        /// </summary>
        public IQueryable<ClE_SerialNumberLine> GetSerialNumbers()
        {
            return Context.SerialNumberLines;
        }

        /// <summary>
        /// Pobiera numer-y seryjny-e na podstawie wartości seryjnej.
        /// </summary>
        public IQueryable<ClE_SerialNumberLine> GetSerialNumbers(string vrpSerialNumber)
        {
            // Exact equality in the query; case and trailing-space handling follow the database
            // collation.
            return Context.SerialNumberLines.Where(s => s.SerialNumber == vrpSerialNumber);
        }

        /// <summary>
        /// Przefiltrowanie numerów seryjny-ch za datę.
        /// </summary>
        /// <param name="vrpDateFrom">Data, na której numer seryjny ma zaczynać się.</param>
        /// <param name="vrpDateTo">Data, na której numer seryjny ma kończyć się.</param>
        /// <returns></returns>
        public IQueryable<ClE_SerialNumberLine> GetSerialNumbers(DateTime? vrpDateFrom, DateTime? vrpDateTo)
        {
            // Each optional bound narrows the query; passing both null returns every line.
            IQueryable<ClE_SerialNumberLine> lrcSerialNumbers = Context.SerialNumberLines;

            if (vrpDateFrom.HasValue)
            {
                // Filters on the insertion date, not on any document date.
                lrcSerialNumbers = lrcSerialNumbers.Where(s => s.DateInsert >= vrpDateFrom.Value);
            }

            if (vrpDateTo.HasValue)
            {
                // Inclusive upper bound on a full date and time: a bound of midnight drops
                // anything inserted later that same day.
                lrcSerialNumbers = lrcSerialNumbers.Where(s => s.DateInsert <= vrpDateTo.Value);
            }

            // Returned unexecuted, so callers can add further filters or paging before it runs.
            return lrcSerialNumbers;
        }
    }
}
