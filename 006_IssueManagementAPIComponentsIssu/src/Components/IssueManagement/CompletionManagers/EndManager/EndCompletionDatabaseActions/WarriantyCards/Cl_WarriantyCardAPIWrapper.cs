/*
 * Builds a new warranty-card API object on every GetAPI call. It passes in the user resolved
 * through the user getter and the connection string from the connection-string getter, and nothing
 * is cached between calls.
 */
using inWarrantyCard;
using IssueManagementAPI.Components.UserGetter;

namespace IssueManagementAPI.Components.IssueManagement.CompletionManagers.EndManager.EndCompletionDatabaseActions.WarriantyCards
{
    /// <summary>
    /// Daje usługę kart gwarancyjnych dla bieżącego użytkownika i bazy programu.
    /// </summary>
    public interface I_WarriantyCardAPIWrapper
    {
        I_WarrantyCardAPI GetAPI();
    }

    public class Cl_WarriantyCardAPIWrapper : I_WarriantyCardAPIWrapper
    {
        private readonly I_UserGetter vrcUserGetter;
        private readonly I_ConnectionStringGetter vrcConnectionStringGetter;

        public Cl_WarriantyCardAPIWrapper(I_UserGetter vrpUserGetter, I_ConnectionStringGetter vrpConnectionStringGetter)
        {
            vrcUserGetter = vrpUserGetter;
            vrcConnectionStringGetter = vrpConnectionStringGetter;
        }

        /// <summary>
        /// GetUser can return null when no program user matches, and that null is passed on as it
        /// is.
        /// </summary>
        public I_WarrantyCardAPI GetAPI() => new Cl_WarrantyCardAPI(vrcUserGetter.GetUser(), vrcConnectionStringGetter.GetConnectionString());
    }
}
