/*
 * Exposes a list of ClE_OwnField entries that callers can read or replace.
 */
using IssueManagementAPI.Components.OwnField.Entity;
using System.Collections.Generic;

namespace IssueManagement.Interface
{
    public interface I_OwnField
    {
        List<ClE_OwnField> DataSourceOwnFieldList { get; set; }
    }
}
