using IssueManagementAPI.Components.DocumentsUtilities.Entity;

namespace IssueManagement.Interface
{
    /// <summary>
    /// Who opened a picking window; told when the window of a document closes.
    /// </summary>
    public interface I_DocumentProduct
    {
        void OnFrmProductClose(ClE_Document vrpDocument);
    }
}
