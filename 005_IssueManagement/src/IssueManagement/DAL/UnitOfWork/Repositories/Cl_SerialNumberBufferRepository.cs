using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.Entity;
using elmeTia.UnitOfWork.EntityFramework.Repository;

namespace IssueManagement.DAL.UnitOfWork.Repositories
{
    /// <summary>
    /// Repository over buffered serial numbers; every query goes through the shared context, so
    /// results stay deferred until enumerated.
    /// </summary>
    public class Cl_SerialNumberBufferRepository : Cl_EFRepository<ClE_SerialNumberBuffer>
    {
        public Cl_SerialNumberBufferRepository(DbContext vrpContext)
        : base(vrpContext) { }

        /// <summary>
        /// Kontekst.
        /// </summary>
        private IssueManagementContext Context
        {
            get
            {
                // The cast throws InvalidCastException if the repository was built with any other
                // DbContext type.
                return (IssueManagementContext)this.vrcContext;
            }
        }

        /// <summary>
        /// Batch delete by Id.
        /// </summary>
        public void BatchDelete(IEnumerable<int> vrpBufferIds)
        {
            // The list is enumerated here and again inside the query, so a one-shot sequence would
            // be empty the second time.
            if (vrpBufferIds.Any())
            {
                // Contains on a local sequence becomes an SQL IN list, so a very long id list
                // makes a very large statement.
                var lrcPositions = this.Context.SerialNumberBuffers.Where(d => vrpBufferIds.Contains(d.BufferId));

                // Where never returns null; Any issues an extra query only to skip an empty loop.
                if (lrcPositions != null && lrcPositions.Any())
                {
                    // Enumerating the query loads the matching rows into the context before they
                    // are marked for removal.
                    foreach (ClE_SerialNumberBuffer lrcPosition in lrcPositions)
                    {
                        // Remove only marks the entity as deleted; nothing reaches the database
                        // until the unit of work saves changes.
                        Context.SerialNumberBuffers.Remove(lrcPosition);
                    }
                }
            }
        }

        /// <summary>
        /// Pobiera wszystkie numery seryjne.
        /// </summary>
        public IQueryable<ClE_SerialNumberBuffer> GetSerialNumbers()
        {
            return Context.SerialNumberBuffers;
        }

        /// <summary>
        /// Pobiera numer-y seryjny-e na podstawie wartości seryjnej.
        /// </summary>
        public IQueryable<ClE_SerialNumberBuffer> GetSerialNumbers(string vrpSerialNumber)
        {
            // A null argument is translated by Entity Framework into an IS NULL test, so it
            // matches rows without a serial number.
            return Context.SerialNumberBuffers.Where(s => s.SerialNumber == vrpSerialNumber);
        }

        /// <summary>
        /// Przefiltrowanie numerów seryjny-ch za datę.
        /// </summary>
        /// <param name="vrpDateFrom">Data, na której numer seryjny ma zaczynać się.</param>
        /// <param name="vrpDateTo">Data, na której numer seryjny ma kończyć się.</param>
        /// <returns></returns>
        public IQueryable<ClE_SerialNumberBuffer> GetSerialNumbers(DateTime? vrpDateFrom, DateTime? vrpDateTo)
        {
            // Filters are appended lazily, so with both dates null the whole set is returned
            // unfiltered.
            IQueryable<ClE_SerialNumberBuffer> lrcSerialNumbers = Context.SerialNumberBuffers;

            if (vrpDateFrom.HasValue)
            {
                // Both bounds are inclusive and compare full timestamps, so a date-only upper
                // bound such as midnight excludes later rows of that day.
                lrcSerialNumbers = lrcSerialNumbers.Where(s => s.Timestamp >= vrpDateFrom.Value);
            }

            if (vrpDateTo.HasValue)
            {
                lrcSerialNumbers = lrcSerialNumbers.Where(s => s.Timestamp <= vrpDateTo.Value);
            }

            // No check that the start is before the end; reversed bounds simply give an empty
            // result.
            return lrcSerialNumbers;
        }
    }
}
