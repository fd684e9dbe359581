/*
 * Turns the unit of work's serial-number search results into viewer view models, copying every
 * field one-to-one.
 */
using System.Collections.Generic;
using System.Linq;
using IssueManagement.DAL.UnitOfWork;

namespace IssueManagement.SerialNumber.Viewer.Utilities
{
    /// <summary>
    /// Loads the saved serial numbers that contain a text (all of them for an empty text).
    /// </summary>
    public class Cl_SerialNumbersLoader
    {
        private readonly I_IssueManagementUnitOfWork vrcUnitOfWork;

        public Cl_SerialNumbersLoader(I_IssueManagementUnitOfWork vrpUnitOfWork)
        {
            vrcUnitOfWork = vrpUnitOfWork;
        }

        public IEnumerable<Cl_SerialNumberLineViewModel> LoadSerialNumbers(string vrpFilter)
        {
            // A null filter is passed on as an empty string. The Select is lazy, so the mapping
            // runs only when the caller enumerates the result, and it runs again on each
            // enumeration.
            return vrcUnitOfWork.GetSerialNumber(vrpFilter ?? string.Empty).Select(s => new Cl_SerialNumberLineViewModel
            {
                SerialNumber = s.SerialNumber, ProductSymbol = s.ProductSymbol, ProductName = s.ProductName, DocumentNumber = s.DocumentNumber,
                DocumentId = s.DocumentId, MainDocumentId = s.MainDocumentId, DocumentLineId = s.DocumentLineId
            });
        }
    }
}
