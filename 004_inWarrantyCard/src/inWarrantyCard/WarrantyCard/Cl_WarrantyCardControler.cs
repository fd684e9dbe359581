/*
 * Coordinates warranty card work: it maps and saves new cards, reads the cards of a source
 * document, edits or removes a single serial number, and forwards printing to
 * Cl_WarrantyCardPrinter. Each public method builds its own Cl_WarrantyCardMainContext and
 * ClM_WarrantyCard from the stored user and connection string and disposes them before returning.
 * Serial number edits and deletions run inside a TransactionScope and find their target through a
 * shared lookup that throws when the serial is absent.
 */
using System;
using System.Linq;
using System.Transactions;
using DevExpress.XtraReports.UI;
using elmeTia.Utilities.User.Interface;
using inWarrantyCard.DAL;
using inWarrantyCard.DAL.Business;
using inWarrantyCard.Container;
using System.Collections.Generic;

namespace inWarrantyCard.WarrantyCard
{
    public class Cl_WarrantyCardControler
    {
        #region Members

        private readonly I_User vrcUser;

        private readonly string vrcConnectionString;

        #endregion


        #region Constructors


        public Cl_WarrantyCardControler(I_User vrpUser, string vrpConnectionString)
        {
            vrcUser = vrpUser;
            vrcConnectionString = vrpConnectionString;
        }

        #endregion


        #region Public Methods

        /// <summary>
        /// Maps the container into a new ClE_Warranty graph and saves it; returns true after
        /// SaveWarranty returns, while mapping or saving errors, such as a line with Order 0,
        /// propagate as exceptions.
        /// </summary>
        public bool InsertWarrantyCard(Cl_WarrantyContainer vrpWarrantyContainer)
        {
            var vrlWarrantySaved = false;

            var vrlMapper = new Cl_WarrantyCardMapper();

            var vrlWarrantySaver = new Cl_WarrantyCardSaver(vrcConnectionString, vrcUser);

            var vrlNewWarranty = vrlMapper.MapWarrantyCard(vrpWarrantyContainer, vrcUser);

            if (vrlNewWarranty != null)
            {
                vrlWarrantySaver.SaveWarranty(vrlNewWarranty);
                vrlWarrantySaved = true;
            }

            return vrlWarrantySaved;
        }

        public IEnumerable<ClE_Warranty> GetWarrantyList(int vrpSystemDocumentId)
        {
            IEnumerable<ClE_Warranty> vrlWarrantyList;

            using (var vrlWarrantyCardMainContext = new Cl_WarrantyCardMainContext(vrcConnectionString, vrcUser))
            {
                using (var vrlWarrantyCardBaseManager = new ClM_WarrantyCard(vrlWarrantyCardMainContext))
                {
                    vrlWarrantyList = vrlWarrantyCardBaseManager.GetWarrantyList(vrpSystemDocumentId);
                }
            }

            return vrlWarrantyList;
        }

        /// <summary>
        /// Prints one card report and records a print of the card; the printer skips the record
        /// when the id is not positive.
        /// </summary>
        public void PrintWarrantyCard(XtraReport vrpWarrantyReport, int vrpWarrantyId, string vrpPrinterName)
        {
            var vrlWarrantyPrinter = new Cl_WarrantyCardPrinter(vrcUser, vrcConnectionString);

            vrlWarrantyPrinter.PrintWarrantyCard(vrpWarrantyReport, vrpWarrantyId, vrpPrinterName);
        }
        

        /// <summary>
        /// Prints one card report and records a print of the given serial number instead of the
        /// card.
        /// </summary>
        public void PrintWarrantyCard(XtraReport vrpWarrantyReport, string vrpSerialNumber, string vrpPrinterName)
        {
            var vrlWarrantyPrinter = new Cl_WarrantyCardPrinter(vrcUser, vrcConnectionString);

            vrlWarrantyPrinter.PrintWarrantyCard(vrpWarrantyReport, vrpSerialNumber, vrpPrinterName);
        }

        /// <summary>
        /// Prints several cards as one merged job and records a print for each card's WarrantyId;
        /// an empty list prints nothing.
        /// </summary>
        public void PrintWarrantyCards(IEnumerable<Cl_WarrantyCardReportContainer> vrpWarrantyCardReportContainerList, string vrpPrinterName)
        {
            var vrlWarrantyPrinter = new Cl_WarrantyCardPrinter(vrcUser, vrcConnectionString);

            vrlWarrantyPrinter.PrintWarrantyCards(vrpWarrantyCardReportContainerList, vrpPrinterName);
        }

        /// <summary>
        /// Same merged print, but records a single print of the serial number for the whole batch.
        /// </summary>
        public void PrintWarrantyCards(
            IEnumerable<Cl_WarrantyCardReportContainer> vrpWarrantyCardReportContainerList, 
            string vrpSerialNumber, 
            string vrpPrinterName)
        {
            var vrlWarrantyPrinter = new Cl_WarrantyCardPrinter(vrcUser, vrcConnectionString);

            vrlWarrantyPrinter.PrintWarrantyCards(vrpWarrantyCardReportContainerList, vrpSerialNumber, vrpPrinterName);
        }

        public void EditWarrantySerialNumber(
            int vrpSystemDocumentId,
            int vrpDocumentLineId,
            string vrpOldSerialNumber,
            string vrpNewSerialNumber)
        {
            // Lookup, change and save share one transaction; Complete is reached only if nothing
            // threw, so an unknown serial number leaves the data unchanged.
            using (var vrlTransactionContext = new TransactionScope())
            {
                using (var vrlWarrantyCardMainContext = new Cl_WarrantyCardMainContext(vrcConnectionString, vrcUser))
                {
                    using (var vrlWarrantyCardManager = new ClM_WarrantyCard(vrlWarrantyCardMainContext))
                    {
                        var vrlSerialNumberToEdit = GetWarrantySerialNymberBySystemDocumentId(
                            vrpSystemDocumentId, 
                            vrpDocumentLineId, 
                            vrlWarrantyCardManager, 
                            vrpOldSerialNumber);

                        vrlSerialNumberToEdit.SerialNumber = vrpNewSerialNumber;
                        vrlWarrantyCardManager.Save();
                    }
                }

                vrlTransactionContext.Complete();
            }
        }

        public void DeleteWarrantySerialNumber(int vrpSystemDocumentId, int vrpDocumentLineId, string vrpSerialNumberToRemove)
        {
            // Same transaction pattern as the edit: the serial number is found first, so an
            // unknown value throws before anything is deleted.
            using (var vrlTransactionContext = new TransactionScope())
            {
                using (var vrlWarrantyCardMainContext = new Cl_WarrantyCardMainContext(vrcConnectionString, vrcUser))
                {
                    using (var vrlWarrantyCardManager = new ClM_WarrantyCard(vrlWarrantyCardMainContext))
                    {
                        var vrlSerialNumberToDelete = GetWarrantySerialNymberBySystemDocumentId(
                            vrpSystemDocumentId,
                            vrpDocumentLineId,
                            vrlWarrantyCardManager,
                            vrpSerialNumberToRemove);
                        
                        vrlWarrantyCardManager.DeleteSerialNumber(vrlSerialNumberToDelete);
                        vrlWarrantyCardManager.Save();
                    }
                }

                vrlTransactionContext.Complete();
            }
        }

        /// <summary>
        /// True when GetSerialNumberPrintedInfo returns at least one print record for the serial
        /// text; each call opens and disposes its own context.
        /// </summary>
        public bool CheckIfSerialNumberPrinted(string vrpSerialNumber)
        {
            var vrlIsPrinted = false;

            using (var vrlWarrantyCardMainContext = new Cl_WarrantyCardMainContext(vrcConnectionString, vrcUser))
            {
                using (var vrlWarrantyCardManager = new ClM_WarrantyCard(vrlWarrantyCardMainContext))
                {
                    if (vrlWarrantyCardManager.GetSerialNumberPrintedInfo(vrpSerialNumber).Any())
                    {
                        vrlIsPrinted = true;
                    }
                }
            }

            return vrlIsPrinted;
        }

        /// <summary>
        /// Adds a card print record only when every serial number on the card already has a serial
        /// print record; otherwise nothing is written. A card with no lines or no serial numbers
        /// passes the check and is marked.
        /// </summary>
        public void SetWarrantyCardAsPrinted(ClE_Warranty vrpWarranty)
        {
            if (VerifyIfAllSerialNumberFromWarrantyCardPrinted(vrpWarranty))
            {
                var vrlWarrantyPrinter = new Cl_WarrantyCardPrinter(vrcUser, vrcConnectionString);

                vrlWarrantyPrinter.SetWarrantyCardAsPrinted(vrpWarranty.Id);
            }
        }

        #endregion


        #region Private Methods

        private ClE_SerialNumber GetWarrantySerialNymberBySystemDocumentId(
            int vrpSystemDocumentId,
            int vrpDocumentLineId,
            ClM_WarrantyCard vrpWarrantyCardManager,
            string vrpSerialNumber)
        {
            // ToList reads the cards once; the line filter below stays lazy and is enumerated by
            // both Any and SelectMany.
            var vrlWarrantyingList = vrpWarrantyCardManager.GetWarrantyList(vrpSystemDocumentId).ToList();
            var vrlWarrantyLineList = vrlWarrantyingList.SelectMany(w => w.WarrantyLineList)
                .Where(l => l.SerialNumberList.Select(s => s.SerialNumber).Contains(vrpSerialNumber) &&
                            l.SystemDocumentLineId == vrpDocumentLineId);

            if (!vrlWarrantyLineList.Any())
            {
                throw new InvalidOperationException("Na wybranym dokumencie nie istnieje podany numer seryjny: " + vrpSerialNumber);
            }

            var vrlSerialNumberList = vrlWarrantyLineList.SelectMany(wl => wl.SerialNumberList)
                .Where(s => s.SerialNumber == vrpSerialNumber);

            return vrlSerialNumberList.First();
        }


        /// <summary>
        /// Stops at the first serial number without a print record; each check is a separate call
        /// to CheckIfSerialNumberPrinted with its own context.
        /// </summary>
        private bool VerifyIfAllSerialNumberFromWarrantyCardPrinted(ClE_Warranty vrpWarranty)
        {
            foreach (var vrlWarrantyLine in vrpWarranty.WarrantyLineList)
            {
                foreach (var vrlSerialNumber in vrlWarrantyLine.SerialNumberList)
                {
                    if (!CheckIfSerialNumberPrinted(vrlSerialNumber.SerialNumber))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        #endregion
    }
}
