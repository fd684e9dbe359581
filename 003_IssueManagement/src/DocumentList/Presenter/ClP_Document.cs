/*
 * Presenter for a document list panel. It loads documents for the view's date range and status
 * filter, opens the selected one in a completion form, and handles printing, unblocking, ignoring
 * and restoring through a menu chosen by panel type. Most operations build a short-lived
 * Cl_IssueManagementFactory and dispose it within the call. It keeps the ids of documents whose
 * forms are open, adding them in OpenDocument and removing them in OnFrmProductClose, so one
 * document cannot be opened twice. The collective-invoice lookup fills a list of related documents
 * that the next OpenDocument passes to the form and then resets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autofac;
using elmeTia.Controls.ModulesFormManager.BasePanel.Presenter;
using elmeTia.Controls.ModulesFormManager.BasePanel.Utilities;
using elmeTia.Controls.ModulesFormManager.BasePanel.Utilities.Menu;
using elmeTia.Controls.ModulesFormManager.BasePanel.Utilities.Menu.Fluent;
using elmeTia.Document.Utilities;
using elmeTia.Utilities;
using elmeTia.Utilities.Log.ExceptionHandler;
using elmeTia.Utilities.MultiSystem.Utilities;
using IssueManagement.InversionOfControl;
using IssueManagement.Interface;
using IssueManagement.Panel.Enumeration;
using IssueManagement.Sfera.Utilities;
using IssueManagement.Utilities;
using IssueManagement.View;
using IssueManagementAPI;
using IssueManagementAPI.Components.DocumentsUtilities;
using IssueManagementAPI.Components.DocumentsUtilities.Blockers.CompletionBlocker;
using IssueManagementAPI.Components.DocumentsUtilities.Entity;
using IssueManagementAPI.Components.DocumentsUtilities.LinesLoader.Entity;
using IssueManagementAPI.Components.DocumentsUtilities.Utilities;
using IssueManagementAPI.Components.IssueManagement.History;
using IssueManagementAPI.Components.Parameters;
using IssueManagementAPI.Components.Print.View;
using IssueManagementAPI.Components.PrintSettings.Interface;
using IssueManagementAPI.Components.WarrantyCard;
using IssueManagementAPI.InversionOfControl;

namespace IssueManagement.DocumentList.Presenter
{
  using IssueManagement.Properties;
  public class ClP_Document : ClP_BasePanel, I_DocumentProduct, IDisposable
  {
    protected I_Document vrcView;
    /// <summary>
    /// Stays null when the constructor gets no types. Loaders then skip SetTypesToLoad and keep
    /// their own default type set.
    /// </summary>
    protected E_Type[] vrcDocumentTypes;
    protected E_PanelType vrcPanelType;
    /// <summary>
    /// Ids of documents whose completion form is open. Each entry is the document's
    /// DocumentRelativeId, or its Id when the relative id is 0.
    /// </summary>
    private readonly List<int> vrcOpenedDocumentsList = new List<int>();
    /// <summary>
    /// Set by GetCollectiveInvoiceReletedDocumentsNumbers and handed to the next form opened by
    /// OpenDocument, whose finally block then replaces it with an empty list. It is null until one
    /// of these runs.
    /// </summary>
    private List<ClE_Document> vrcCollectiveInvoiceRelatedDocuments;

    public ClP_Document(I_OperationMenuGetter vrpView, E_PanelType vrpPanelType, params E_Type[] vrpDocumentTypes)
      : base(vrpView)
    {
      this.vrcView = (I_Document) vrpView;
      this.vrcPanelType = vrpPanelType;
      // An empty params array leaves vrcDocumentTypes null rather than empty, which the null
      // checks before SetTypesToLoad rely on.
      if (!vrpDocumentTypes.Any())
        return;
      this.vrcDocumentTypes = vrpDocumentTypes;
    }

    /// <summary>
    /// Chooses one loader call from the flags, and vrpCompletingDocuments overrides the other two.
    /// When all three flags are false, no branch matches and DocumentDataSource keeps its previous
    /// contents, but WarriantyCardsExists is still refreshed.
    /// </summary>
    public virtual void LoadProductDataSource(bool vrpCompleted, bool vrpUncompleted, bool vrpCompletingDocuments)
    {
      // A reversed date range shows an error and loads nothing.
      if (!this.ValidateControls())
        return;
      using (Cl_IssueManagementFactory issueManagementFactory = new Cl_IssueManagementFactory(Cl_Connection.ConnectionString, Cl_Common.Parameters, Cl_Common.Parameters, Cl_Common.Common.CurrentLicense.System, Cl_ProgramProperties.User.Id))
      {
        I_DocumentsLoader documentsLoader = issueManagementFactory.CreateDocumentsLoader();
        if (this.vrcDocumentTypes != null)
          documentsLoader.SetTypesToLoad(this.vrcDocumentTypes);
        if (vrpCompletingDocuments)
        {
          this.vrcView.DocumentDataSource = documentsLoader.LoadCompletingDocuments(this.vrcView.DateFrom, this.vrcView.DateTo).ToList<ClE_Document>();
        }
        else if (!vrpCompleted && vrpUncompleted)
        {
          this.vrcView.DocumentDataSource = documentsLoader.LoadUncompletedDocuments(this.vrcView.DateFrom, this.vrcView.DateTo).ToList<ClE_Document>();
        }
        else if (vrpCompleted && !vrpUncompleted)
        {
          this.vrcView.DocumentDataSource = documentsLoader.LoadCompletedDocuments(this.vrcView.DateFrom, this.vrcView.DateTo).ToList<ClE_Document>();
        }
        else if (vrpCompleted && vrpUncompleted)
        {
          this.vrcView.DocumentDataSource = documentsLoader.LoadAllDocuments(this.vrcView.DateFrom, this.vrcView.DateTo).ToList<ClE_Document>();
        }
        // The program-existence check runs only when warranty card handling is enabled, because &&
        // short-circuits.
        this.vrcView.WarriantyCardsExists = Cl_Common.Parameters.IntegrationParameters.HandleWarrantyCards && Cl_Common.Parameters.IntegrationParameters.IsWarrantyCardProgramExists();
      }
    }

    /// <summary>
    /// Only the date parts are compared, so a range from 18:00 to 08:00 on the same day passes.
    /// </summary>
    internal bool ValidateControls()
    {
      if (this.vrcView.DateFrom.Date <= this.vrcView.DateTo.Date)
        return true;
      Cl_Common.Messages.Error("Należy podać datę późniejszą od " + this.vrcView.DateFrom.Date.ToString() + ".");
      return false;
    }

    /// <summary>
    /// Finds one document by its number, limited to the panel's types when they are set. The
    /// factory is disposed once the result is returned.
    /// </summary>
    internal ClE_Document LoadDocument(
      string vrpDocumentNumber,
      bool vrpCompleted,
      bool vrpUncompleted)
    {
      using (Cl_IssueManagementFactory issueManagementFactory = new Cl_IssueManagementFactory(Cl_Connection.ConnectionString, Cl_Common.Parameters, Cl_Common.Parameters, Cl_Common.Common.CurrentLicense.System, Cl_ProgramProperties.User.Id))
      {
        I_DocumentsLoader documentsLoader = issueManagementFactory.CreateDocumentsLoader();
        if (this.vrcDocumentTypes != null)
          documentsLoader.SetTypesToLoad(this.vrcDocumentTypes);
        return documentsLoader.LoadDocument(vrpDocumentNumber);
      }
    }

    internal void OpenCurrentDocument()
    {
      if (this.vrcView.SelectedDocument == null)
        return;
      this.OpenDocument(this.vrcView.SelectedDocument);
    }

    internal void ShowCompletedDocument()
    {
      if (this.vrcView.SelectedDocument == null)
        return;
      try
      {
        // Any failure in showing the document is sent to the log handler instead of propagating to
        // the menu action.
        new Cl_SferaObject().ShowDocument(this.vrcView.SelectedDocument.Id);
      }
      catch (Exception ex)
      {
        Cl_Common.Log.HandleException(ex);
      }
    }

    internal void OpenDocument(ClE_Document vrpDocument)
    {
      try
      {
        // A document counts as already open when its Id or its DocumentRelativeId, each only if
        // positive, equals a stored id. For example, with 42 stored, a document with Id 7 and
        // DocumentRelativeId 42 is refused. Otherwise, documents that
        // ClP_BaseScanner.IsToCompletion rejects get a warning, and the rest are opened.
        if (this.vrcOpenedDocumentsList.Count > 0 && this.vrcOpenedDocumentsList.Any<int>(id => vrpDocument.Id > 0 && vrpDocument.Id == id || vrpDocument.DocumentRelativeId > 0 && vrpDocument.DocumentRelativeId == id))
        {
          Cl_Common.Messages.Warning(Resources.OknoIstnieje);
        }
        else if (!IssueManagement.Presenter.ClP_BaseScanner.IsToCompletion(vrpDocument))
          Cl_Common.Messages.Warning("Dokument nie jest przeznaczony do kompletacji.");
        else
        {
          // Stores the relative id when it is set, otherwise the own id. OnFrmProductClose
          // compares against both, so either value is found again.
          this.vrcOpenedDocumentsList.Add(vrpDocument.DocumentRelativeId == 0 ? vrpDocument.Id : vrpDocument.DocumentRelativeId);
          // Show does not block, so the id stays in the list after this returns until
          // OnFrmProductClose removes it. The form receives the current collective-invoice list,
          // which may be null if no lookup has run yet.
          new Frm_WithExceptionHandle(vrpDocument, this, this.vrcCollectiveInvoiceRelatedDocuments).Show();
        }
      }
      catch (Exception ex)
      {
        // Exceptions here go to a new Cl_StandardLog instead of Cl_Common.Log.
        new Cl_StandardLog((I_ProgramName) Cl_Common.Common, Cl_Common.Messages).HandleException(ex);
      }
      finally
      {
        // Reset after every attempt, including refusals and failures, so a collected list applies
        // to at most one open.
        this.vrcCollectiveInvoiceRelatedDocuments = new List<ClE_Document>();
      }
    }

    /// <summary>
    /// Removes every entry that matches either id of the closed document, then refreshes the list.
    /// </summary>
    public void OnFrmProductClose(ClE_Document vrpDocument)
    {
      for (int index = 0; index < this.vrcOpenedDocumentsList.Count; ++index)
      {
        if (this.vrcOpenedDocumentsList[index] == vrpDocument.Id || this.vrcOpenedDocumentsList[index] == vrpDocument.DocumentRelativeId)
        {
          this.vrcOpenedDocumentsList.RemoveAt(index);
          // Steps the index back after RemoveAt so the element shifted into that slot is also
          // checked. For example, [5, 9, 5] with Id 5 becomes [9].
          --index;
        }
      }
      this.vrcView.RefreshList();
    }

    /// <summary>
    /// Shows a print preview of the selected document, or only a message when it has no existing
    /// lines. The lines are loaded just to test for emptiness; the report gets the document itself.
    /// </summary>
    public void ShowPrint()
    {
      if (this.vrcView.SelectedDocument == null)
        return;
      using (Cl_IssueManagementFactory issueManagementFactory = new Cl_IssueManagementFactory(Cl_Connection.ConnectionString, Cl_Common.Parameters, Cl_Common.Parameters, Cl_Common.Common.CurrentLicense.System, Cl_ProgramProperties.User.Id))
      {
        I_DocumentsLoader documentsLoader = issueManagementFactory.CreateDocumentsLoader();
        if (this.vrcDocumentTypes != null)
          documentsLoader.SetTypesToLoad(this.vrcDocumentTypes);
        if (!documentsLoader.LinesLoader.LoadExistedLinesFromDocument(this.vrcView.SelectedDocument).Any<ClE_Product>())
        {
          Cl_Common.Messages.Message("Dany dokument nie ma pozycji do wyświetlenia");
        }
        else
        {
          using (Rpt_DocumentReport documentReport = new Rpt_DocumentReport(this.vrcView.SelectedDocument, Cl_Common.Parameters, Cl_Common.Parameters, Cl_ProgramProperties.User.Id, Cl_Connection.ConnectionString))
          {
            using (ILifetimeScope lifetimeScope = Cl_IssueManagementContainerBuilder.GetContainer().BeginLifetimeScope())
            {
              // The printer name comes from the settings manager, resolved in a lifetime scope
              // that lives until the preview dialog closes.
              documentReport.PrinterName = lifetimeScope.Resolve<I_SettingsPrinterManager>().GetPrinterName();
              using (DevExpress.XtraReports.UI.ReportPrintTool reportPrintTool = new DevExpress.XtraReports.UI.ReportPrintTool(documentReport))
                reportPrintTool.ShowPreviewDialog();
            }
          }
        }
      }
    }

    /// <summary>
    /// Always uses E_SystemType.Integration, not the licensed system used by the loaders. The
    /// blockade is checked first so that an unblocked document gets a warning rather than a
    /// confirmation prompt.
    /// </summary>
    public void UnblockDocument()
    {
      if (this.vrcView.SelectedDocument == null)
        return;
      using (Cl_IssueManagementFactory issueManagementFactory = new Cl_IssueManagementFactory(Cl_Connection.ConnectionString, Cl_Common.Parameters, Cl_Common.Parameters, E_SystemType.Integration, Cl_ProgramProperties.User.Id))
      {
        if (issueManagementFactory.CreateCompletionBlockadeChecker().IsCompletionBlocked(this.vrcView.SelectedDocument.Id).IsBlocked)
        {
          // Declining the confirmation leaves the blockade in place.
          if (!Cl_Common.Messages.Question(string.Format("Czy jesteś pewien, że chcesz odblokować dokument {0}", this.vrcView.SelectedDocument.FullNumber), E_WhitespaceCharacterType.TryRemoveLargerPreset))
            return;
          issueManagementFactory.CreateCompletionBlocker().UnblockCompletion(this.vrcView.SelectedDocument.Id);
          Cl_Common.Messages.Message("Poprawnie odblokowano dokument.");
        }
        else
          Cl_Common.Messages.Warning("Wybrany dokument nie jest zablokowany.");
      }
    }

    /// <summary>
    /// Requires a selected document, because SelectedDocument.Id is read directly. The check is
    /// made with the current user's id passed as a string.
    /// </summary>
    public bool IsDocumentBlocked()
    {
      using (Cl_IssueManagementFactory issueManagementFactory = new Cl_IssueManagementFactory(Cl_Connection.ConnectionString, Cl_Common.Parameters, Cl_Common.Parameters, E_SystemType.Integration, Cl_ProgramProperties.User.Id))
      {
        I_CompletionBlockadeChecker blockadeChecker = issueManagementFactory.CreateCompletionBlockadeChecker();
        return blockadeChecker.IsCompletionBlocked(this.vrcView.SelectedDocument.Id, Cl_ProgramProperties.User.Id.ToString()).IsBlocked;
      }
    }

    /// <summary>
    /// Prints warranty cards for the selected document on the printer from the settings manager.
    /// Any exception from the factory, the container or the printing is logged and not rethrown.
    /// </summary>
    public void PrintWarriantyCards()
    {
      if (this.vrcView.SelectedDocument == null)
        return;
      try
      {
        using (Cl_IssueManagementFactory issueManagementFactory = new Cl_IssueManagementFactory(Cl_Connection.ConnectionString, Cl_Common.Parameters, Cl_Common.Parameters, Cl_Common.Common.CurrentLicense.System, Cl_ProgramProperties.User.Id))
        {
          I_WarrantyPrinterManager warrantyPrinterManager = issueManagementFactory.CreateWarrantyPrinterManager();
          using (ILifetimeScope lifetimeScope = Cl_IssueManagementContainerBuilder.GetContainer().BeginLifetimeScope())
          {
            string printerName = lifetimeScope.Resolve<I_SettingsPrinterManager>().GetPrinterName();
            warrantyPrinterManager.PrintWarrantyCards(this.vrcView.SelectedDocument, printerName);
          }
        }
      }
      catch (Exception ex)
      {
        Cl_Common.Log.HandleException(ex);
      }
    }

    public void IgnoreDocument()
    {
      if (this.vrcView.SelectedDocument == null)
        return;
      // Records the document as ignored in the history through I_HistorySaver.
      this.SaveInfoAboutIgnoredDocument(this.vrcView.SelectedDocument.Id);
    }

    public void RestoreIgnoreDocument()
    {
      if (this.vrcView.SelectedDocument == null)
        return;
      // Only documents whose status is Ignored can be restored; any other status gets a warning.
      if (this.vrcView.SelectedDocument.StatusEnum == E_DocumentStatus.Ignored)
        this.DeleteIgnoredDocumentHistory(this.vrcView.SelectedDocument.Id);
      else
        Cl_Common.Messages.Warning(Resources.NoIgnoredDocument);
    }

    /// <summary>
    /// Returns true only when the selected document is an MrdPackage or WarehouseShipment whose
    /// related document is a retail sales invoice. With no selection it throws instead of returning
    /// false.
    /// </summary>
    public bool CheckIfDocumentConnectedWithRetailInvoice()
    {
      bool flag = false;
      if (this.vrcView.SelectedDocument == null)
        throw new InvalidOperationException("Nie wybrano dokumentu.");
      if (this.vrcView.SelectedDocument.TypeEnum == E_Type.MrdPackage || this.vrcView.SelectedDocument.TypeEnum == E_Type.WarehouseShipment)
      {
        int releatedDocumentId = this.GetRelatedDocumentId();
        // FirstOrDefault gives null when no document has that id, which leaves the result false.
        elmeTia.Document.Entity.ClE_Document document = new elmeTia.Document.Business.ClM_Document().DocumentLoad(new Cl_DocumentFilter()
        {
          DocumentId = new int?(releatedDocumentId)
        }).FirstOrDefault<elmeTia.Document.Entity.ClE_Document>();
        if (document != null && document.TypeEnum == E_Type.SalesInvoice && document.SubtypeEnum == E_SubType.RetailInvoice)
          flag = true;
      }
      return flag;
    }

    /// <summary>
    /// Requires a selected document. For any type other than SalesInvoice, it reports whether the
    /// related document is a collective sales invoice.
    /// </summary>
    public bool CheckIfDocumentConnectedWithCollectiveInvoice()
    {
      bool flag = false;
      if (this.vrcView.SelectedDocument.TypeEnum != E_Type.SalesInvoice)
      {
        int releatedDocumentId = this.GetRelatedDocumentId();
        elmeTia.Document.Entity.ClE_Document document = new elmeTia.Document.Business.ClM_Document().DocumentLoad(new Cl_DocumentFilter()
        {
          DocumentId = new int?(releatedDocumentId)
        }).FirstOrDefault<elmeTia.Document.Entity.ClE_Document>();
        if (document != null && document.TypeEnum == E_Type.SalesInvoice && document.SubtypeEnum == E_SubType.CollectiveInvoice)
          flag = true;
      }
      return flag;
    }

    /// <summary>
    /// Also fills vrcCollectiveInvoiceRelatedDocuments as a side effect, so it must run before
    /// OpenDocument for the form to receive those documents.
    /// </summary>
    public void ShowCollectiveInvoiceMessage()
    {
      string formattedDocumentsNumb = this.GetCollectiveInvoiceReletedDocumentsNumbers();
      string caption = string.Format(Resources.CollectiveInvoiceCompletation, formattedDocumentsNumb);
      Cl_Common.Messages.Message(caption);
    }

    private void SaveInfoAboutIgnoredDocument(int vrpDocumentId)
    {
      try
      {
        using (ILifetimeScope lifetimeScope = Cl_IssueManagementAPIContainerBuilder.GetContainer(Cl_Connection.ConnectionString, Cl_Common.Parameters, Cl_Common.Parameters, Cl_ProgramProperties.User.Id).BeginLifetimeScope())
          lifetimeScope.Resolve<I_HistorySaver>().SaveHistoryFromIgnoredDocument(vrpDocumentId);
      }
      catch (Exception ex)
      {
        Cl_Common.Log.HandleException(ex);
      }
    }

    private void DeleteIgnoredDocumentHistory(int vrpDocumentId)
    {
      try
      {
        using (ILifetimeScope lifetimeScope = Cl_IssueManagementAPIContainerBuilder.GetContainer(Cl_Connection.ConnectionString, Cl_Common.Parameters, Cl_Common.Parameters, Cl_ProgramProperties.User.Id).BeginLifetimeScope())
        {
          // The loader returns the related documents as one string, which is passed unchanged to
          // the history deletion.
          string relatedDocuments = this.GetRelatedDocuments(vrpDocumentId);
          lifetimeScope.Resolve<I_HistorySaver>().DeleteHistoryForRestoreIgnoredDocument(relatedDocuments);
        }
      }
      catch (Exception ex)
      {
        Cl_Common.Log.HandleException(ex);
      }
    }

    private string GetRelatedDocuments(int vrpDocumentId)
    {
      using (Cl_IssueManagementFactory issueManagementFactory = new Cl_IssueManagementFactory(Cl_Connection.ConnectionString, Cl_Common.Parameters, Cl_Common.Parameters, Cl_Common.Common.CurrentLicense.System, Cl_ProgramProperties.User.Id))
        return issueManagementFactory.CreateDocumentsLoader().GetRelatedDocuments(vrpDocumentId);
    }

    /// <summary>
    /// Single throws when the related-document query returns no rows or more than one. Neither
    /// Check method catches this, so it propagates to their callers.
    /// </summary>
    private int GetRelatedDocumentId()
    {
      using (IssueManagement.DAL.UnitOfWork.I_IssueManagementUnitOfWork issueManagementUnitOfWork = new IssueManagement.DAL.UnitOfWork.Cl_IssueManagementUnitOfWork(Cl_Connection.ConnectionString))
        return Convert.ToInt32(issueManagementUnitOfWork.GetRalatedDocumentNumber(this.vrcView.SelectedDocument.Id).Single<IssueManagement.DAL.zzs_ism_ReleatedDocumentGet_Result>().Id);
    }

    private string GetCollectiveInvoiceReletedDocumentsNumbers()
    {
      using (IssueManagement.DAL.UnitOfWork.I_IssueManagementUnitOfWork issueManagementUnitOfWork = new IssueManagement.DAL.UnitOfWork.Cl_IssueManagementUnitOfWork(Cl_Connection.ConnectionString))
      {
        string str = string.Empty;
        int releatedDocumentId = this.GetRelatedDocumentId();
        // Lists the documents tied to the related collective invoice, filtered by the selected
        // document's type.
        List<IssueManagement.DAL.zzs_ism_CollectiveInvoiceReleatedDocumentList_Result> relatedDocumentsList = issueManagementUnitOfWork.CollectiveInvoiceRelatedDocumentsList(releatedDocumentId, this.vrcView.SelectedDocument.Type).ToList<IssueManagement.DAL.zzs_ism_CollectiveInvoiceReleatedDocumentList_Result>();
        // Starts a fresh list so that documents from an earlier lookup are not carried into the
        // next open.
        this.vrcCollectiveInvoiceRelatedDocuments = new List<ClE_Document>();
        foreach (IssueManagement.DAL.zzs_ism_CollectiveInvoiceReleatedDocumentList_Result documentListResult in relatedDocumentsList)
        {
          // Builds a string such as " FS 1, FS 2,". Trim(',') then removes the trailing comma but
          // keeps the leading space.
          str = string.Format("{0} {1},", str, documentListResult.FullNumber);
          // Each number is looked up again through LoadDocument, which creates and disposes its
          // own factory for each call.
          this.vrcCollectiveInvoiceRelatedDocuments.Add(this.LoadDocument(documentListResult.FullNumber, false, true));
        }
        return str.Trim(',');
      }
    }

    /// <summary>
    /// Holds nothing to release, because every factory, unit of work and scope is disposed inside
    /// the method that creates it.
    /// </summary>
    public void Dispose()
    {
    }

    /// <summary>
    /// Builds the operation menu from the panel type. A panel type outside the three branches adds
    /// no groups.
    /// </summary>
    public override IEnumerable<I_PanelMenuGroup> CreateMenu()
    {
      Cl_OperationMenuCreator menuCreator = new Cl_OperationMenuCreator();
      if (this.vrcPanelType == E_PanelType.UncompletedFinishedCollectiveInvoices || this.vrcPanelType == E_PanelType.UncompletedDocument || this.vrcPanelType == E_PanelType.DocumentsAcceptedToCompletion)
      {
        // Uncompleted panels offer completion, unblocking, ignoring and a print preview.
        menuCreator.AddGroup("Dokumenty").AddItem("Kompletuj").SetClickAction(new Action(this.OpenCurrentDocument)).SetIcon(Resources.list_16).EndCreateItem().AddItem("Odblokuj dokument").SetClickAction(new Action(this.UnblockDocument)).SetIcon(Resources.reload_16).EndCreateItem().AddItem("Ignoruj dokument").SetClickAction(new Action(this.IgnoreDocument)).SetIcon(Resources.arrow_right_16).EndCreateItem().EndCreateGroup().AddGroup("Wydruk").AddItem("Pokaż wydruk").SetClickAction(new Action(this.ShowPrint)).SetIcon(Resources.print_16).EndCreateItem().EndCreateGroup();
      }
      else if (this.vrcPanelType == E_PanelType.AllDocuments)
      {
        // The all-documents panel offers completion, showing the document and a print preview,
        // with no unblock or ignore actions.
        menuCreator.AddGroup("Dokumenty").AddItem("Kompletuj").SetClickAction(new Action(this.OpenCurrentDocument)).SetIcon(Resources.list_16).EndCreateItem().AddItem("Pokaż dokument").SetClickAction(new Action(this.ShowCompletedDocument)).SetIcon(Resources.clip_16).EndCreateItem().EndCreateGroup().AddGroup("Wydruk").AddItem("Pokaż wydruk").SetClickAction(new Action(this.ShowPrint)).SetIcon(Resources.print_16).EndCreateItem().EndCreateGroup();
      }
      else if (this.vrcPanelType == E_PanelType.CompletingDocuments)
        menuCreator.AddGroup("Dokumenty").AddItem("Pokaż dokument").SetClickAction(new Action(this.ShowCompletedDocument)).SetIcon(Resources.clip_16).EndCreateItem().AddItem("Odblokuj dokument").SetClickAction(new Action(this.UnblockDocument)).SetIcon(Resources.reload_16).EndCreateItem().AddItem("Przywróć ignorowany dokument").SetClickAction(new Action(this.RestoreIgnoreDocument)).SetIcon(Resources.arrow_left_16).EndCreateItem().EndCreateGroup().AddGroup("Wydruk").AddItem("Pokaż wydruk").SetClickAction(new Action(this.ShowPrint)).SetIcon(Resources.print_16).EndCreateItem().AddItem("Drukuj karty gwarancyjne").SetClickAction(new Action(this.PrintWarriantyCards)).SetIcon(Resources.print_16).EndCreateItem().EndCreateGroup();
      // The completing-documents branch above offers showing, unblocking, restoring ignored
      // documents, a print preview and warranty card printing.
      return menuCreator.GetOperationMenu();
    }

    public void ShowProducts()
    {
      // Runs only when the view reports the uncompleted filter.
      if (!this.View.Uncompleted)
        return;
      // A document linked to a retail invoice is not opened; the user gets a warning instead.
      if (!this.CheckIfDocumentConnectedWithRetailInvoice())
      {
        // Calling ShowCollectiveInvoiceMessage before OpenCurrentDocument lets the form receive
        // the collected related documents.
        if (this.CheckIfDocumentConnectedWithCollectiveInvoice())
          this.ShowCollectiveInvoiceMessage();
        this.OpenCurrentDocument();
      }
      else
        Cl_Common.Messages.Warning("Do dokumentu wystawiono fakturę detaliczną. Należy przeprowadzić kompletacje na dokumencie ZK lub FSd.");
    }

    /// <summary>
    /// True while at least one completion form opened by this presenter is still registered.
    /// </summary>
    internal bool IsOpenedAnyDocument
    {
      get
      {
        return this.vrcOpenedDocumentsList.Count > 0;
      }
    }

    /// <summary>
    /// Exposes vrcView under its interface type for use inside this class.
    /// </summary>
    private I_Document View
    {
      get
      {
        return this.vrcView;
      }
    }
  }
}
