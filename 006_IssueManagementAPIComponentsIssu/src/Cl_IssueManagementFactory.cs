/*
 * Builds completion services for one connection string, parameter set and program user id. The
 * constructor opens a single unit of work, and every loader, finder and blocker made later
 * receives that same instance, so their queries and commits share one context. Disposing the
 * factory disposes that unit of work beneath all of them. Printer managers get only the parameters
 * or the connection string, and the completion printer gets nothing.
 */
using System;
using System.Linq;
using elmeTia.Utilities.MultiSystem.Utilities;
using IssueManagement.DAL.UnitOfWork;
using IssueManagementAPI.Components.DocumentsUtilities;
using IssueManagementAPI.Components.DocumentsUtilities.Blockers;
using IssueManagementAPI.Components.DocumentsUtilities.Blockers.CompletionBlocker;
using IssueManagementAPI.Components.IssueManagement.CompletionManagers.EndManager.EndCompletionDatabaseActions.WarriantyCards;
using IssueManagementAPI.Components.IssueManagement.DocumentOperations;
using IssueManagementAPI.Components.Parameters;
using IssueManagementAPI.Components.Print.Completion;
using IssueManagementAPI.Components.Print.Completion.Interface;
using IssueManagementAPI.Components.PrintSettings;
using IssueManagementAPI.Components.PrintSettings.Interface;
using IssueManagementAPI.Components.UserGetter;
using IssueManagementAPI.Components.WarrantyCard;

namespace IssueManagementAPI
{
    /// <summary>
    /// Tworzy narzędzia kompletacji dla bazy, parametrów i użytkownika programu; wszystkie pracują na
    /// jednej jednostce pracy, zamykanej razem z fabryką. Wszystkie systemy sprzedaży korzystają tu z tej
    /// samej bazy, więc system nie zmienia działania narzędzi.
    /// </summary>
    public class Cl_IssueManagementFactory : IDisposable
    {
        private readonly string vrcConnectionString;
        private readonly int vrcUserId;
        /// <summary>
        /// Owned by the factory and passed to every loader, finder and blocker it builds.
        /// </summary>
        private readonly I_IssueManagementUnitOfWork vrcUnitOfWork;

        public Cl_IssueManagementFactory(string vrpConnectionString, I_IssueManagementParameters vrpParameters, I_WarrantyCardParameters vrpWarrantyCardParameters,
            E_SystemType vrpSystemType, int vrpUserId)
        {
            vrcConnectionString = vrpConnectionString;
            Parameters = vrpParameters;
            vrcUserId = vrpUserId;
            vrcUnitOfWork = new Cl_IssueManagementUnitOfWork(vrpConnectionString);
        }

        public I_IssueManagementParameters Parameters { get; }

        public I_DocumentsLoader CreateDocumentsLoader() => new Cl_DocumentsLoader(vrcUnitOfWork, Parameters);

        public I_SettingsPrinterManager CreateSettingsPrintManager() => new Cl_SettingsPrinterManager(Parameters);

        public I_CompletionBlockadeChecker CreateCompletionBlockadeChecker() => CreateCompletionBlockers();

        public I_CompletionBlocker CreateCompletionBlocker() => CreateCompletionBlockers();

        /// <summary>
        /// Each call makes a new completion blocker over one object blocker that acts as both
        /// blocker and checker, with the factory's user id as the blockade owner. Blockers from
        /// separate calls are distinct objects working on the same unit of work.
        /// </summary>
        private Cl_CompletionBlocker CreateCompletionBlockers()
        {
            var vrlObjectBlocker = new Cl_ObjectBlocker(vrcUnitOfWork);
            return new Cl_CompletionBlocker(vrlObjectBlocker, vrlObjectBlocker, vrcUserId);
        }

        /// <summary>
        /// Karty drukuje i zapisuje w dzienniku wydruków jako użytkownik programu fabryki.
        /// </summary>
        public I_WarrantyPrinterManager CreateWarrantyPrinterManager()
        {
            int vrlUserId = vrcUserId;
            // Maps the program user id (us_id) to its system user id (us_idsys). When no user row
            // matches or us_idsys is null, 0 is passed on.
            var vrlSystemUserId = vrcUnitOfWork.ElmeTiaUserRepository.Find(u => u.us_id == vrlUserId).Select(u => u.us_idsys).FirstOrDefault() ?? 0;
            return new Cl_WarrantyPrinterManager(new Cl_WarriantyCardAPIWrapper(new Cl_UserGetter(new Cl_UserLoader(vrcConnectionString), vrcUnitOfWork, vrlSystemUserId),
                new Cl_ConnectionStringGetter(vrcConnectionString)), new Cl_DRADETIAWarrantyReportCreator());
        }

        /// <summary>
        /// The finder gets a fresh loader, so it searches the default completed-document types even
        /// if SetTypesToLoad was called on another loader.
        /// </summary>
        public I_DocumentFinder CreateDocumentFinder() => new Cl_DocumentFinder(vrcUnitOfWork, CreateDocumentsLoader());

        public I_CompletionPrinter CreateCompletionPrinter() => new Cl_CompletionPrinter();

        /// <summary>
        /// Releases only the unit of work, while objects created earlier still hold it.
        /// </summary>
        public void Dispose() => vrcUnitOfWork.Dispose();
    }
}
