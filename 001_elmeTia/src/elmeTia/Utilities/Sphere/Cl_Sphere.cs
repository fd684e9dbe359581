using System;
using System.Data.SqlClient;
using elmeTia.Utilities.MultiSystem.Utilities;
using elmeTia.Utilities.Sphere.Utilities;

namespace elmeTia.Utilities.Sphere
{
    /// <summary>
    /// A session of the ERP's Sphere, started by GT on the program's database (Cl_Connection) with
    /// the program's ERP user (Cl_ProgramProperties.SystemUser) as the operator. Dispose ends it.
    /// </summary>
    public class Cl_Sphere : IDisposable
    {
        private InsERT.GT vrcGT;
        private InsERT.Subiekt vrcSession;

        /// <summary>
        /// Sfera systemu, z którym pracuje program. Navireo podaje swoją Sferę samo: tu jej się nie uruchamia.
        /// </summary>
        public Cl_Sphere(E_SystemType vrpSystemType) : this(vrpSystemType != E_SystemType.NavireoCdn ? E_InsertSystem.OsirisSphera
            : throw new InvalidOperationException("Sferę Navireo przekazuje program Navireo; nie można jej uruchomić."))
        {
        }

        public Cl_Sphere(E_InsertSystem vrpSystem)
        {
            var vrlSettings = new SqlConnectionStringBuilder(Cl_Connection.ConnectionString);
            InsERT.Dodatki vrlAddOn = null;
            try
            {
                vrlAddOn = new InsERT.Dodatki();
                vrcGT = new InsERT.GT
                {
                    Serwer = vrlSettings.DataSource,
                    Baza = vrlSettings.InitialCatalog,
                    Autentykacja = vrlSettings.IntegratedSecurity ? InsERT.AutentykacjaEnum.gtaAutentykacjaWindows : InsERT.AutentykacjaEnum.gtaAutentykacjaMieszana,
                    Uzytkownik = vrlSettings.UserID,
                    UzytkownikHaslo = vrlAddOn.Szyfruj(vrlSettings.Password),
                    Operator = Cl_ProgramProperties.SystemUser?.FullName,
                    OperatorHaslo = string.Empty
                };
                vrcSession = (InsERT.Subiekt)vrcGT.Uruchom((int)vrpSystem, 6);
            }
            finally
            {
                Cl_ComObjectManager.ReleaseObject(vrlAddOn);
            }
        }

        /// <summary>
        /// Nowy dokument danego rodzaju i podtypu w bieżącym magazynie Sfery.
        /// </summary>
        public InsERT.SuDokument AddDocument(E_SphereDocumentType vrpType, E_SphereDocumentSubtype vrpSubtype)
        {
            InsERT.SuDokumentyManager vrlManager = null;
            try
            {
                vrlManager = SuDokumentyManager;
                return vrlManager.DodajDokument((int)vrpType, (int)vrpSubtype);
            }
            finally
            {
                Cl_ComObjectManager.ReleaseObject(vrlManager);
            }
        }

        public InsERT.SuDokumentyManager SuDokumentyManager
        {
            get { return vrcSession.SuDokumentyManager; }
        }

        public InsERT.SzanseSprzedazyManager SzanseSprzedazyManager
        {
            get { return vrcSession.SzanseSprzedazyManager; }
        }

        /// <summary>
        /// Magazyn, w którym Sfera dodaje dokumenty.
        /// </summary>
        public int WarehouseID
        {
            get { return Convert.ToInt32(vrcSession.MagazynId); }
            set { vrcSession.MagazynId = value; }
        }

        internal InsERT.Subiekt Session
        {
            get { return vrcSession; }
        }

        public void Dispose()
        {
            if (vrcSession != null)
            {
                vrcSession.Zakoncz();
                Cl_ComObjectManager.ReleaseObject(vrcSession);
                vrcSession = null;
            }

            Cl_ComObjectManager.ReleaseObject(vrcGT);
            vrcGT = null;
        }
    }
}
