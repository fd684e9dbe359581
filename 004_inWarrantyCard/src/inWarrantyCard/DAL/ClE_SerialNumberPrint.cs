/*
 * Records who printed a serial number and when, keyed by the serial text rather than by a link to
 * a line.
 */
using System;

namespace inWarrantyCard.DAL
{
    public class ClE_SerialNumberPrint
    {
        #region Public Properties

        public int Id { get; set; }


        public string SerialNumber { get; set; }


        public int UserIdInsert { get; set; }


        public string UserNameInsert { get; set; }


        public DateTime DateInsert { get; set; }

        #endregion

    }
}
