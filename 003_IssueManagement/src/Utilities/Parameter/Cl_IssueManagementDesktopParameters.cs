/*
 * Holds the program parameters as name-to-text pairs loaded from tb_prm_Parameter and shares them
 * with the parameter group objects, each of which receives this instance. ReloadParameters
 * replaces the whole dictionary from one query. The indexer reads and writes memory only.
 * SaveParameter and SaveParameters write values back with an update-then-insert per name, scoping
 * the workstation parameters to the machine name.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using Dapper;
using elmeTia.Controls.Administration.Model;
using elmeTia.Utilities;
using IssueManagementAPI.Components.Parameters;
using IssueManagementAPI.Components.Parameters.Groups;

namespace IssueManagement.Utilities.Parameter
{
    /// <summary>
    /// Parametry programu z tabeli tb_prm_Parameter: wartość wspólna (prm_Workstation NULL), którą
    /// zastępuje wartość zapisana dla tego stanowiska (nazwa komputera).
    /// </summary>
    public class Cl_IssueManagementDesktopParameters : I_IssueManagementDesktopParameters, I_IssueManagementParameters, I_WarrantyCardParameters, I_Parameters
    {
        /// <summary>
        /// Parametry zapisywane dla stanowiska, nie dla wszystkich ("Na tym stanowisku drukuj na").
        /// </summary>
        private static readonly string[] vrsWorkstationParameters = { "pa_IsPrinterWorkstation", "pa_WorkstationPrinter" };
        /// <summary>
        /// The dictionary is swapped as a whole by ReloadParameters, so indexer writes that were
        /// not saved are lost on reload.
        /// </summary>
        private Dictionary<string, string> vrcValues = new Dictionary<string, string>();

        public Cl_IssueManagementDesktopParameters()
        {
            Main = new Cl_MainParameters(this);
            IntegrationParameters = new Cl_IntegrationParameters(this, () => Cl_Common.ClH_Common.Common.CurrentLicense);
            DocumentsParameters = new Cl_DocumentsParameters(this);
            SerialNumbersParameters = new Cl_SerialNumbersParameters(this);
            AddionalParameters = new Cl_AddionalParameters(this);
            PrintParameters = new Cl_PrintParameters(this);
            AddionalBarcodes = new Cl_AddionalBarcodes(this);
            // Loading runs after every group is built. The integration group receives the licence
            // as a delegate, so the licence is read each time the group calls it, not here.
            ReloadParameters();
        }

        /// <summary>
        /// Wartość jako tekst (True/False, liczby w zapisie niezależnym od języka); null, gdy jej brak.
        /// </summary>
        public object this[string vrpParameterName]
        {
            // Both an unknown name and a stored NULL value read as null.
            get => vrcValues.TryGetValue(vrpParameterName, out var vrlValue) ? vrlValue : null;
            // The invariant culture keeps stored text independent of language: 1.5 becomes "1.5"
            // and true becomes "True", which bool.TryParse reads back.
            set => vrcValues[vrpParameterName] = value == null ? null : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public Cl_MainParameters Main { get; }
        /// <summary>
        /// Reads false when the value is missing or is not "True"/"False".
        /// </summary>
        public bool AllowMultiscanning => bool.TryParse(this["pa_Multiscanning"] as string, out var vrlValue) && vrlValue;
        public Cl_IntegrationParameters IntegrationParameters { get; }
        public Cl_DocumentsParameters DocumentsParameters { get; }
        public Cl_SerialNumbersParameters SerialNumbersParameters { get; }
        public Cl_AddionalParameters AddionalParameters { get; }
        public Cl_PrintParameters PrintParameters { get; }
        public Cl_AddionalBarcodes AddionalBarcodes { get; }

        public void ReloadParameters()
        {
            var vrlValues = new Dictionary<string, string>();
            using (var vrlConnection = new SqlConnection(Cl_Connection.ConnectionString))
            {
                // Wartości stanowiska są po wspólnych, więc je zastępują.
                foreach (var vrlRow in vrlConnection.Query("SELECT prm_Name, prm_Value FROM tb_prm_Parameter WHERE prm_Workstation IS NULL OR prm_Workstation = @Workstation ORDER BY prm_Workstation, prm_Id", new { Workstation = Environment.MachineName }))
                    vrlValues[(string)vrlRow.prm_Name] = (string)vrlRow.prm_Value;
            }
            // The new dictionary is assigned only after the query completes, so a failing query
            // leaves the old values in place.
            vrcValues = vrlValues;
        }

        public void SaveParameters()
        {
            using (var vrlConnection = new SqlConnection(Cl_Connection.ConnectionString))
                foreach (var vrlName in vrcValues.Keys.ToList()) Save(vrlConnection, vrlName);
        }

        public void SaveParameter(string vrpParameterName)
        {
            using (var vrlConnection = new SqlConnection(Cl_Connection.ConnectionString)) Save(vrlConnection, vrpParameterName);
        }

        /// <summary>
        /// Parametry są poprawne, gdy baza je ma (program skonfigurowano).
        /// </summary>
        public bool AreParametersValid() => vrcValues.Count > 0;

        private void Save(SqlConnection vrpConnection, string vrpParameterName)
        {
            // Only the two listed names are saved with the machine name; every other name targets
            // the shared row with a NULL workstation.
            var vrlParameter = new { Name = vrpParameterName, Value = (string)this[vrpParameterName], Workstation = vrsWorkstationParameters.Contains(vrpParameterName) ? Environment.MachineName : null };
            // ISNULL on both sides lets NULL match NULL. If no row is updated, a row is inserted;
            // for example, the first save of pa_WorkstationPrinter on a machine adds that
            // machine's own row and leaves the shared row as it was.
            if (vrpConnection.Execute("UPDATE tb_prm_Parameter SET prm_Value = @Value WHERE prm_Name = @Name AND ISNULL(prm_Workstation, '') = ISNULL(@Workstation, '')", vrlParameter) == 0)
                vrpConnection.Execute("INSERT INTO tb_prm_Parameter (prm_Name, prm_Value, prm_Workstation) VALUES (@Name, @Value, @Workstation)", vrlParameter);
        }
    }
}
