using IssueManagementAPI.Components.DocumentsUtilities.LinesLoader.Utilities;

namespace IssueManagementAPI.Components.DocumentsUtilities.LinesLoader.Entity
{
    /// <summary>
    /// Pozycja dokumentu do kompletacji: towar, ilość na dokumencie i ilość zeskanowana.
    /// </summary>
    public class ClE_Product
    {
        /// <summary>
        /// Id pozycji dokumentu (dla pozycji zgrupowanych: pierwszej z nich).
        /// </summary>
        public int Id { get; set; }

        public int DocumentId { get; set; }

        /// <summary>
        /// Liczba porządkowa pozycji na dokumencie.
        /// </summary>
        public int Lp { get; set; }

        public int? ProductId { get; set; }

        public string Symbol { get; set; }

        public string Name { get; set; }

        public string Barcode { get; set; }

        public decimal Quantity { get; set; }

        public decimal Scanned { get; set; }

        public decimal QuantityLack => Quantity - Scanned;

        public string UoM { get; set; }

        public decimal ValueNet { get; set; }

        public decimal ValueGross { get; set; }

        public string TypeName { get; set; }

        /// <summary>
        /// Usługa (rodzaj towaru 2 lub pozycja bez towaru).
        /// </summary>
        public bool IsService { get; set; }

        public string LineDescription { get; set; }

        public E_ProductStatus Status => Scanned == 0 ? E_ProductStatus.ZeroScanned : Scanned < Quantity ? E_ProductStatus.TooSmallNumber
            : Scanned == Quantity ? E_ProductStatus.Correct : E_ProductStatus.TooMuch;
    }
}
