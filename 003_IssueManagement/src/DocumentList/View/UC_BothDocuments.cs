/*
 * User control listing both completed and uncompleted documents: the base and Init both get the
 * completed and uncompleted flags, and on load the list refreshes with completing set to false.
 */
using elmeTia.Controls.ModulesFormManager.BasePanel.Presenter;
using elmeTia.Document.Utilities;
using IssueManagement.Panel.Enumeration;
using System;

namespace IssueManagement.DocumentList.View
{
    public partial class UC_BothDocument : UC_DocumentBase
    {
        public UC_BothDocument() : base(true, true, false, E_PanelType.AllDocuments)
        {
            InitializeComponent();
            Init(true, true, false);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Refresh(vrcCompleted, vrcUncompleted, false);
        }
    }
}
