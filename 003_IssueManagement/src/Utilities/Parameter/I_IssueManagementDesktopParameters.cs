/*
 * Settings store keyed by parameter name. Values are read and written as objects, then saved all
 * at once or one at a time, reloaded, or checked for validity.
 */
namespace IssueManagement.Utilities.Parameter
{
    public interface I_IssueManagementDesktopParameters
    {
        void SaveParameters();
        void ReloadParameters();
        void SaveParameter(string vrpParameterName);
        bool AreParametersValid();
        object this[string vrpParameterName] { get; set; }
    }
}
