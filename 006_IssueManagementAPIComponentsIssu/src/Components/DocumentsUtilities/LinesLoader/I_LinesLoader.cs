using System.Collections.Generic;
using IssueManagementAPI.Components.DocumentsUtilities.Entity;
using IssueManagementAPI.Components.DocumentsUtilities.LinesLoader.Entity;

namespace IssueManagementAPI.Components.DocumentsUtilities.LinesLoader
{
    public interface I_LinesLoader
    {
        /// <summary>
        /// Pozycje dokumentu w kolejności na dokumencie, bez zeskanowanych ilości. vrpGroupSameProducts:
        /// pozycje tego samego towaru łączone, gdy tak mówi parametr pa_GroupSameProducts;
        /// vrpSkipIgnoredProducts: bez towarów z cechą z parametru pa_ProductIgnoreAttribute.
        /// </summary>
        IEnumerable<ClE_Product> LoadExistedLinesFromDocument(ClE_Document vrpDocument, bool vrpGroupSameProducts = true, bool vrpSkipIgnoredProducts = true);
    }
}
