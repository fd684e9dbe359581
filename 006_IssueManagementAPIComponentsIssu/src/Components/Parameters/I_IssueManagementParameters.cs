using IssueManagementAPI.Components.Parameters.Groups;

namespace IssueManagementAPI.Components.Parameters
{
    /// <summary>
    /// Parametry kompletacji: wartości pa_* (tekst, jak je zapisano) i ich grupy z typowanymi wartościami.
    /// </summary>
    public interface I_IssueManagementParameters
    {
        object this[string vrpParameterName] { get; set; }

        Cl_MainParameters Main { get; }

        /// <summary>
        /// Ręczne zatwierdzanie całej pozycji (pa_Multiscanning).
        /// </summary>
        bool AllowMultiscanning { get; }

        Cl_IntegrationParameters IntegrationParameters { get; }

        Cl_DocumentsParameters DocumentsParameters { get; }

        Cl_SerialNumbersParameters SerialNumbersParameters { get; }

        Cl_AddionalParameters AddionalParameters { get; }

        Cl_PrintParameters PrintParameters { get; }

        Cl_AddionalBarcodes AddionalBarcodes { get; }
    }

    /// <summary>
    /// Parametry kart gwarancyjnych; trzyma je ten sam obiekt parametrów co kompletację.
    /// </summary>
    public interface I_WarrantyCardParameters
    {
    }
}
