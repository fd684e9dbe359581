using System;
using elmeTia.SystemInterfaces.ObjectField;

namespace elmeTia.SystemInterfaces.SalesChance
{
    /// <summary>
    /// Szansa sprzedaży systemu z jej ofertą.
    /// </summary>
    public interface I_SalesChance : IDisposable
    {
        int Id { get; }
        int ScenarioId { get; set; }
        int StageId { get; set; }
        I_Offer Offer { get; }
        I_ObjectField SalesChanceField { get; }
    }

    /// <summary>
    /// Oferta szansy sprzedaży.
    /// </summary>
    public interface I_Offer
    {
    }

    /// <summary>
    /// Tworzy, wczytuje i zapisuje szanse sprzedaży systemu.
    /// </summary>
    public interface I_SalesChanceFactory : IDisposable
    {
    }
}
