using elmeTia.Document.Interface;
using elmeTia.Document.Utilities;
using elmeTia.Warehouse.Entity;
using elmeTia.Customer.Entity;
using System;
using elmeTia.Product.Entity;

namespace elmeTia.Document.Entity
{
    /// <summary>
    /// Document header. Type, Subtype and Status hold raw ints, and the Enum properties cast them
    /// without checking. Id fields and their objects, such as WarehouseId and Warehouse, PayerId
    /// and Payer, or RecipientId and Recipient, are independent properties. Setting one does not
    /// update the other.
    /// </summary>
    public class ClE_Document : I_EntityDocument
    {
        /// <summary>
        /// Numer ID dokumentu.
        /// </summary>
        public int Id { set; get; }

        /// <summary>
        /// Typ dokumentów.
        /// </summary>
        public int Type { set; get; }

        /// <summary>
        /// Each E_Type member listed maps to a short code, and NoType maps to "Brak". Any other
        /// number in Type makes this getter throw. Anything that reads every public property, such
        /// as data binding, will therefore fail on such a document.
        /// </summary>
        public string TypeName
        {
            get
            {
                switch (this.TypeEnum)
                {
                    case E_Type.NoType: return "Brak";
                    case E_Type.FZ: return "FZ";
                    case E_Type.FS: return "FS";
                    case E_Type.KFZ: return "KFZ";
                    case E_Type.KFS: return "KFS";
                    case E_Type.MM: return "MM";
                    case E_Type.PZ: return "PZ";
                    case E_Type.WZ: return "WZ";
                    case E_Type.PW: return "PW";
                    case E_Type.RW: return "RW";
                    case E_Type.ZW: return "ZW";
                    case E_Type.ZD: return "ZD";
                    case E_Type.ZK: return "ZK";
                    case E_Type.PA: return "PA";
                    case E_Type.IW: return "IW";

                    default: throw new ArgumentOutOfRangeException("Brak obsłużonego typu doumentu.");
                }
            }
        }

        /// <summary>
        /// Podtyp dokumentów.
        /// </summary>
        public int Subtype { set; get; }

        /// <summary>
        /// Only No, A, V and K are mapped. Any other number in Subtype makes this getter throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public string SubTypeName
        {
            get
            {
                switch (this.SubtypeEnum)
                {
                    case E_SubType.No: return "IW";
                    case E_SubType.A: return "A";
                    case E_SubType.V: return "V";
                    case E_SubType.K: return "K";

                    default: throw new ArgumentOutOfRangeException("Brak obsłużonego podtypu doumentu.");
                }
            }
        }

        /// <summary>
        /// Typ dokumentów.
        /// </summary>
        public E_Type TypeEnum
        {
            get
            {
                // The cast from int never fails. A number with no named member gives an unnamed
                // E_Type value, and TypeName then throws.
                return (E_Type)Type;
            }
        }

        /// <summary>
        /// Podtyp dokumentów.
        /// </summary>
        public E_SubType SubtypeEnum
        {
            get
            {
                // Unchecked cast, as with TypeEnum.
                return (E_SubType)Subtype;
            }
        }

        /// <summary>
        /// Numer ID  magazynu.
        /// </summary>
        public int WarehouseId { set; get; }

        /// <summary>
        /// Magazyn.
        /// </summary>
        public ClE_Warehouse Warehouse { get; set; }

        /// <summary>
        /// Numer dokumentu.
        /// </summary>
        public int Number { set; get; }

        /// <summary>
        /// Pełny numer dokumentu.
        /// </summary>
        public string FullNumber { set; get; }

        /// <summary>
        /// Idnetyfikator powiązanego dokumentu.
        /// </summary>
        public int RelatedDocumentId { set; get; }

        /// <summary>
        /// Symbol powiązanego dokumentu.
        /// </summary>
        public string RelatedDocumentFullNumber { set; get; }

        /// <summary>
        /// Numer ID płatnika.
        /// </summary>
        public int PayerId { set; get; }

        /// <summary>
        /// Płatnik.
        /// </summary>
        public ClE_Customer Payer { get; set; }

        /// <summary>
        /// Numer ID odbiorcy.
        /// </summary>
        public int RecipientId { set; get; }

        /// <summary>
        /// Odbiorca.
        /// </summary>
        public ClE_Customer Recipient { get; set; }

        /// <summary>
        /// Numer ID adresu.
        /// </summary>
        public int AddressHistoryId { set; get; }

        public string Issued { set; get; }

        public string Received { set; get; }

        /// <summary>
        /// Nabywca.
        /// </summary>
        public ClE_AddresHistory Client { get; set; }

        /// <summary>
        /// Wartość w walucie magazynu.
        /// </summary>
        public decimal WarehouseValue { set; get; }

        /// <summary>
        /// Wartość netto w walucie dokumentu.
        /// </summary>
        public decimal NetValue { set; get; }

        /// <summary>
        /// Wartość VAT w walucie dokumentu.
        /// </summary>
        public decimal VATValue { set; get; }

        /// <summary>
        /// Wartość brutto w walucie dokumentu.
        /// </summary>
        public decimal GrossValue { set; get; }

        /// <summary>
        /// Symbol waluty.
        /// </summary>
        public string Currency { set; get; }

        /// <summary>
        /// Uwagi.
        /// </summary>
        public string Notes { set; get; }

        /// <summary>
        /// Tytuł dokumentu.
        /// </summary>
        public string Title { set; get; }

        /// <summary>
        /// Status dokumentu.
        /// </summary>
        public int Status { set; get; }

        public E_Status StatusEnum
        {
            get
            {
                // Unchecked cast, so the result can be a value outside the named E_Status members.
                return (E_Status)Status;
            }
        }

        /// <summary>
        /// Miasto wystawienia.
        /// </summary>
        public string City { set; get; }

        /// <summary>
        /// Data dokumentu.
        /// </summary>
        public DateTime Date { set; get; }
    }
}
