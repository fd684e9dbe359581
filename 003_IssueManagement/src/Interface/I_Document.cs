using System;
using System.Collections.Generic;
using IssueManagementAPI.Components.DocumentsUtilities.Entity;

namespace IssueManagement.Interface
{
    /// <summary>
    /// A document list panel as its presenter (ClP_Document) sees it.
    /// </summary>
    public interface I_Document : I_RefreshableList
    {
        List<ClE_Document> DocumentDataSource { get; set; }

        DateTime DateFrom { get; }

        DateTime DateTo { get; }

        ClE_Document SelectedDocument { get; }

        bool WarriantyCardsExists { get; set; }

        /// <summary>
        /// The panel lists uncompleted documents, so a document can be opened for picking from it.
        /// </summary>
        bool Uncompleted { get; }
    }
}
