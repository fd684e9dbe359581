/*
 * Edits or deletes a stored serial number on a document line, and keeps the warranty card program
 * in step when the integration parameters report that it exists. Both public methods pick the
 * document id, load the stored serial line through GetSerialNumberLine, and then work inside one
 * TransactionScope. In that scope they call the warranty API first, then change the entity and
 * commit the unit of work. Editing first trims the new number and checks it for duplicates on the
 * same line, unless repeated serial numbers are allowed.
 */
using IssueManagementAPI.Components.IssueManagement.CompletionManagers.EndManager.EndCompletionDatabaseActions.WarriantyCards;
using IssueManagement.DAL.UnitOfWork;
using IssueManagementAPI.Components.Parameters;
using IssueManagement.SerialNumber.Viewer.Utilities;
using System.Linq;
using System;
using System.Transactions;
using IssueManagement.DAL;

namespace IssueManagement.SerialNumber.Scanner.Utilities
{
    public class Cl_SerialNumberManager : I_SerialNumberManager
    {
        private readonly I_WarriantyCardAPIWrapper vrcWarriantyCardAPIWrapper;
        private readonly I_IssueManagementUnitOfWork vrcUnitOfWork;
        private readonly I_IssueManagementParameters vrcParameters;

        public Cl_SerialNumberManager(I_WarriantyCardAPIWrapper vrpWarriantyCardAPIWrapper, I_IssueManagementUnitOfWork vrpUnitOfWork, I_IssueManagementParameters vrpParameters)
        {
            vrcWarriantyCardAPIWrapper = vrpWarriantyCardAPIWrapper;
            vrcUnitOfWork = vrpUnitOfWork;
            vrcParameters = vrpParameters;
        }

        public void EditSerialNumber(Cl_SerialNumberLineViewModel vrpSerialNumberLine, string vrpNewSerialNumber)
        {
            // The main document id wins when set: MainDocumentId 12 with DocumentId 40 gives 12,
            // and a null MainDocumentId gives 40.
            int vtpDocumentId = vrpSerialNumberLine.MainDocumentId ?? vrpSerialNumberLine.DocumentId;

            // The check runs before the lookup and the transaction, so a rejected number throws
            // before the warranty program or the database is touched.
            CheckSerialNumberExistance(vrpSerialNumberLine.DocumentLineId, vrpNewSerialNumber.Trim());

            ClE_SerialNumberLine vtpSerialNumber = GetSerialNumberLine(vrpSerialNumberLine);

            // Complete is reached only after both the warranty call and Commit succeed; if either
            // throws, the scope is disposed without being completed.
            using (var vtpTransaction = new TransactionScope())
            {
                // The warranty program gets the old number read from the entity, so this call must
                // stay before the assignment below.
                if (vrcParameters.IntegrationParameters.IsWarrantyCardProgramExists())
                    vrcWarriantyCardAPIWrapper.GetAPI().EditWarrantySerialNumber(vtpDocumentId, vrpSerialNumberLine.DocumentLineId, vtpSerialNumber.SerialNumber, vrpNewSerialNumber.Trim());

                vtpSerialNumber.SerialNumber = vrpNewSerialNumber.Trim();

                // The new number is set only on the loaded entity, and Commit is what writes it
                // out.
                vrcUnitOfWork.Commit();
                vtpTransaction.Complete();
            }
        }

        /// <summary>
        /// Looks for another serial line on the same line id with exactly this number, and throws
        /// if it finds one. When RepeatSerialNumbers is true, nothing is checked.
        /// </summary>
        private void CheckSerialNumberExistance(int vrpLineId, string vrpNewSerialNumber)
        {
            if (!vrcParameters.SerialNumbersParameters.RepeatSerialNumbers)
                if (vrcUnitOfWork.SerialNumberLineRepository.Find(l => l.SerialNumber == vrpNewSerialNumber && vrpLineId == l.SystemLineId).Any())
                    throw new InvalidOperationException(string.Format("Numer seryjny {0} istnieje już na wybranym dokumencie", vrpNewSerialNumber));
        }

        public void DeleteSerialNumber(Cl_SerialNumberLineViewModel vrpSerialNumberLine)
        {
            int vtpDocumentId = vrpSerialNumberLine.MainDocumentId ?? vrpSerialNumberLine.DocumentId;

            ClE_SerialNumberLine vtpSerialNumber = GetSerialNumberLine(vrpSerialNumberLine);

            using (var vtpTransaction = new TransactionScope())
            {
                if (vrcParameters.IntegrationParameters.IsWarrantyCardProgramExists())
                    vrcWarriantyCardAPIWrapper.GetAPI().DeleteWarrantySerialNumber(vtpDocumentId, vrpSerialNumberLine.DocumentLineId, vtpSerialNumber.SerialNumber);

                vrcUnitOfWork.SerialNumberLineRepository.Delete(vtpSerialNumber);
                vrcUnitOfWork.Commit();
                vtpTransaction.Complete();
            }
        }

        /// <summary>
        /// Finds the stored lines on the view model's line that carry its serial number. More than
        /// one match throws only when repeats are disallowed, and no match always throws.
        /// </summary>
        private ClE_SerialNumberLine GetSerialNumberLine(Cl_SerialNumberLineViewModel vrpSerialNumberLine)
        {
            var vtpSerialNumbers = vrcUnitOfWork.SerialNumberLineRepository.Find(l =>
                 l.SerialNumber == vrpSerialNumberLine.SerialNumber
                && vrpSerialNumberLine.DocumentLineId == l.SystemLineId
            ).ToList();

            if (vtpSerialNumbers.Count() > 1)
                if (!vrcParameters.SerialNumbersParameters.RepeatSerialNumbers)
                    throw new InvalidOperationException("Na wybranym dokumencie istnieją 2 takie same numery seryjne");

            if (!vtpSerialNumbers.Any())
                throw new InvalidOperationException("Wybrany dokument nie posiada wybranego numeru seryjnego");

            // The predicate repeats the query's filter, so with repeats allowed and two matches,
            // the first one in the list is returned.
            return vtpSerialNumbers.First(s => s.SystemLineId == vrpSerialNumberLine.DocumentLineId);
        }
    }
}
