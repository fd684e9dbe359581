/*
 * A scanner view that extends I_BaseProductV2 with a write-only feed of Cl_History entries.
 */
using IssueManagementAPI.Components.IssueManagement.BufferManager.Utilities;
using System.Collections.Generic;

namespace IssueManagement.Interface
{
    public interface I_StandardScanner : I_BaseProductV2
    {
        IEnumerable<Cl_History> HistoryDataSource { set; }
    }
}
