/*
 * Turns a Cl_WarrantyContainer into a new, unsaved ClE_Warranty graph: the card fields, then one
 * ClE_Line per line container and one ClE_SerialNumber per serial container, taken in the
 * containers' order. It touches no database; Cl_WarrantyCardSaver stores the result.
 */
using elmeTia.Utilities.User.Interface;
using System;
using inWarrantyCard.Container;
using inWarrantyCard.DAL;


namespace inWarrantyCard.WarrantyCard
{
    public class Cl_WarrantyCardMapper
    {
        #region Public Methods

        /// <summary>
        /// Returns a fresh object or throws; an ArgumentException from a line with Order 0 leaves
        /// no partial card for the caller.
        /// </summary>
        public ClE_Warranty MapWarrantyCard(Cl_WarrantyContainer vrpWarrantyContainer, I_User vrpUser)
        {
            var vrlNewWarranty = new ClE_Warranty();
            MappWarranty(vrpWarrantyContainer, vrpUser, vrlNewWarranty);

            return vrlNewWarranty;
        }

        #endregion


        #region Private Methods

        private void MappWarranty(Cl_WarrantyContainer vrpWarrantyContainer, I_User vrpUser, ClE_Warranty vrpNewWarranty)
        {
            vrpNewWarranty.SystemDocumentId = vrpWarrantyContainer.SystemDocumentId;
            vrpNewWarranty.SystemDocumentNumber = vrpWarrantyContainer.SystemDocumentNumber;
            vrpNewWarranty.CustomerId = vrpWarrantyContainer.SystemCustomerId;

            vrpNewWarranty.IssueDate = vrpWarrantyContainer.IssueDate;
            vrpNewWarranty.Active = true;

            // The insert name is first and last name joined by one space, so FirstName Ann and
            // LastName Lee give "Ann Lee".
            vrpNewWarranty.UserIdInsert = vrpUser.Id;
            vrpNewWarranty.UserNameInsert = vrpUser.FirstName + " " + vrpUser.LastName;

            foreach (var vrlWarrantyLineContainer in vrpWarrantyContainer.WarrantyLineContainerList)
            {
                var vrlNewWarrantyLine = new ClE_Line();
                MappWarrantyLine(vrlWarrantyLineContainer, vrlNewWarrantyLine);
                vrpNewWarranty.WarrantyLineList.Add(vrlNewWarrantyLine);
            }
        }


        /// <summary>
        /// Copies the product fields of one line container, then rejects Order 0 with an
        /// ArgumentException; the check runs after the copy but before the line is added to the
        /// card, so a failing line never reaches the graph.
        /// </summary>
        private void MappWarrantyLine(Cl_WarrantyLineContainer vrpWarrantyLineContainer, ClE_Line vrpNewWarrantyLine)
        {
            vrpNewWarrantyLine.SystemProductId = vrpWarrantyLineContainer.SystemProductId;
            vrpNewWarrantyLine.SystemDocumentLineId = vrpWarrantyLineContainer.SystemDocumentLineId;
            vrpNewWarrantyLine.Quantity = vrpWarrantyLineContainer.Quantity;
            vrpNewWarrantyLine.EAN = vrpWarrantyLineContainer.EAN;
            vrpNewWarrantyLine.Manufacturer = vrpWarrantyLineContainer.Manufacturer;
            vrpNewWarrantyLine.Symbol = vrpWarrantyLineContainer.Symbol;
            vrpNewWarrantyLine.Name = vrpWarrantyLineContainer.Name;
            vrpNewWarrantyLine.DueDate = vrpWarrantyLineContainer.DueDate;
            vrpNewWarrantyLine.Order = vrpWarrantyLineContainer.Order;

            if (vrpWarrantyLineContainer.Order == 0) throw new ArgumentException("Należy ustawić pole order.");

            foreach (var vrlSerialNumber in vrpWarrantyLineContainer.SerialNumberList)
            {
                var vrlNewWarrantySerialNumber = new ClE_SerialNumber();
                MappWarrantySerialNumber(vrlSerialNumber, vrlNewWarrantySerialNumber);
                vrpNewWarrantyLine.SerialNumberList.Add(vrlNewWarrantySerialNumber);
            }
        }


        /// <summary>
        /// Copies only the serial text and Order; Id and WarrantyLineId stay at their defaults.
        /// </summary>
        private void MappWarrantySerialNumber(
            Cl_SerialNumberContainer vrpSerialNumber,
            ClE_SerialNumber vrpWarrantySerialNymber)
        {
            vrpWarrantySerialNymber.SerialNumber = vrpSerialNumber.SerialNumber;
            vrpWarrantySerialNymber.Order = vrpSerialNumber.Order;
        }

        #endregion
    }
}
