/*
 * Wraps one Entity Framework context and uses it to stage warranty, warranty line, serial number
 * and print entities for insertion, mark serial numbers for deletion, and read warranties or print
 * records back. The add and delete calls only change what the context tracks, and nothing reaches
 * the database until Save calls SaveChanges. Callers can therefore stage a whole set of changes
 * and save them once. The context is either created here from a connection string and user, and
 * then released by Dispose, or it is passed in by the caller, who keeps ownership of it.
 */
using System;
using System.Data.Entity;
using System.Linq;

namespace inWarrantyCard.DAL.Business
{
    public class ClM_WarrantyCard : IDisposable
    {
        /// <summary>
        /// True only when the first constructor created the context, so Dispose never disposes a
        /// context that the caller still owns.
        /// </summary>
        private readonly bool vrcDisposeContext;
        private readonly Cl_WarrantyCardMainContext vrcContext;
        private readonly elmeTia.Utilities.User.Interface.I_User vrcUser;

        public ClM_WarrantyCard(string vrpConnectionString, elmeTia.Utilities.User.Interface.I_User vrpUser)
        {
            vrcUser = vrpUser;
            vrcContext = new Cl_WarrantyCardMainContext(vrpConnectionString, vrcUser);
            vrcDisposeContext = true;
        }

        public ClM_WarrantyCard(Cl_WarrantyCardMainContext vrpContext)
        {
            vrcContext = vrpContext;
            vrcDisposeContext = false;
        }

        public void AddWarrantyPrintToContext(ClE_WarrantyPrint vrpWarrantyPrint)
        {
            // An Id of 0 marks an entity not yet stored, and any other Id is skipped, so passing a
            // stored entity queues no second insert; the other Add methods follow the same rule.
            if (vrpWarrantyPrint.Id == 0)
            {
                vrcContext.WarrantyPrint.Add(vrpWarrantyPrint);
            }
        }

        public void AddWarrantyToContext(ClE_Warranty vrpWarranty)
        {
            if (vrpWarranty.Id == 0)
            {
                vrcContext.Warranty.Add(vrpWarranty);
            }
        }

        public void AddWarrantyLineToContext(ClE_Line vrpWarrantyLine)
        {
            if (vrpWarrantyLine.Id == 0)
            {
                vrcContext.Line.Add(vrpWarrantyLine);
            }
        }

        public void AddWarrantySerialNumber(ClE_SerialNumber vrpWarrantySerialNumber)
        {
            if (vrpWarrantySerialNumber.Id == 0)
            {
                vrcContext.SerialNumber.Add(vrpWarrantySerialNumber);
            }
        }

        public void AddWarrantySerialNumberPrint(ClE_SerialNumberPrint vrpWarrantySerialNumber)
        {
            if (vrpWarrantySerialNumber.Id == 0)
            {
                vrcContext.SerialNumberPrint.Add(vrpWarrantySerialNumber);
            }
        }

        public void Save()
        {
            vrcContext.SaveChanges();
        }

        public void DeleteSerialNumber(ClE_SerialNumber vrpSerialNumberToDelete)
        {
            // Setting the state also attaches an untracked entity, and the row is removed only at
            // the next Save.
            vrcContext.Entry(vrpSerialNumberToDelete).State = EntityState.Deleted;
        }

        public System.Collections.Generic.IEnumerable<ClE_Warranty> GetWarrantyList(int vrpSystemDocumentId)
        {
            // The Include paths load each warranty's lines and their serial numbers in one query,
            // and ToList runs it at once, so the result stays usable after the context is
            // disposed.
            return vrcContext.Warranty
                                .Where(w => w.SystemDocumentId == vrpSystemDocumentId)
                                .Include(w => w.WarrantyLineList)
                                .Include(w => w.WarrantyLineList.Select(wl => wl.SerialNumberList))
                                .ToList();
        }

        public System.Collections.Generic.IEnumerable<ClE_SerialNumberPrint> GetSerialNumberPrintedInfo(string vrpSerialNumber)
        {
            return vrcContext.SerialNumberPrint
                                .Where(s => s.SerialNumber == vrpSerialNumber)
                                .ToList();
        }

        public void Dispose()
        {
            if (vrcDisposeContext)
            {
                vrcContext.Dispose();
            }
        }
    }
}
