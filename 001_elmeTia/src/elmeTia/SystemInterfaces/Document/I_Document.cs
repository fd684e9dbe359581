/*
 * Contract for a sales-system document as the rest of the program sees it: header data, type,
 * subtype and status as the program's own enums, positions, own fields and a field object. It is
 * IDisposable, as is each I_DocumentPosition, so whoever obtains a document or position disposes
 * it when done with it.
 */
using System;
using System.Collections.Generic;
using elmeTia.SystemInterfaces.Collection;
using elmeTia.SystemInterfaces.ObjectField;
using elmeTia.SystemInterfaces.OwnField;

namespace elmeTia.SystemInterfaces.Document
{
    /// <summary>
    /// Dokument systemu sprzedaży.
    /// </summary>
    public interface I_Document : IDisposable
    {
        int Id { get; }
        E_DocumentType DocumentType { get; }
        E_DocumentSubtype DocumentSubtype { get; }
        string FullNumber { get; }
        string OriginalNumber { get; set; }
        DateTime IssueDate { get; set; }
        DateTime DueDate { get; set; }
        int CategoryId { get; set; }
        string PersonIssuedName { get; set; }
        string Remarks { get; set; }
        int CustomerId { get; set; }
        int RecipientId { get; set; }
        E_DocumentStatus Status { get; set; }
        int[] SourceDocuments { get; }
        /// <summary>
        /// WarehouseId is read-only here, while the source and destination warehouses can be set.
        /// </summary>
        int WarehouseId { get; }
        int SourceWarehouseId { get; set; }
        int DestinationWarehouseId { get; set; }
        string CurrencySymbol { get; set; }
        decimal CurrencyRate { get; set; }
        DateTime CurrencyRateDate { get; set; }
        bool AutoRecalculation { get; set; }
        IEnumerable<I_DocumentPosition> Positions { get; }
        Cl_BaseCollection<I_OwnField> OwnFields { get; }
        I_ObjectField DocumentField { get; }
    }
}
