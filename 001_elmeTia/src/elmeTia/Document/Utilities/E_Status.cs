/*
 * Document statuses with Polish display labels held in Description attributes.
 */
using System.ComponentModel;

namespace elmeTia.Document.Utilities
{
    /// <summary>
    /// Numbering starts at 1, so default(E_Status) is 0, which has no named member. The values also
    /// run one higher than SubiektDokumentStatusEnum (Cancelled is 3 here but Anulowany is 2
    /// there), so values cannot be cast across.
    /// </summary>
    public enum E_Status
    {
        /// <summary>
        /// Wycfofany
        /// </summary>
        [Description("Wycofany")]
        Withdraw = 1,

        /// <summary>
        /// Wywoływany
        /// </summary>
        [Description("Wywoływany")]
        Executed = 2,

        /// <summary>
        /// Anulowany
        /// </summary>
        [Description("Anulowany")]
        Cancelled = 3,

        /// <summary>
        /// Odłożony
        /// </summary>
        [Description("Odłożony")]
        Delayed = 4,

        /// <summary>
        /// DeliveredMM has no counterpart in SubiektDokumentStatusEnum, where 4 is WywolanyNa.
        /// </summary>
        [Description("Ze zm. magaz.")]
        DeliveredMM = 5,

        [Description("Zam. niezrealizowane")]
        OrderNotExecuted = 6,

        [Description("Niezrealizowane/brak rez.")]
        OrderNotExecutedWithoutReservation = 7,

        [Description("Niezrealizowane/zarezerwowane")]
        OrderNotExecutedWithReserwation = 8,

        [Description("Zrealizowane")]
        OrderExecuted = 9
    }
}
