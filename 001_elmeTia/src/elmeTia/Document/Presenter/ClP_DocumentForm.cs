/*
 * Turns document models into document entities by reloading each by its Id through ClM_Document
 * and passing the loaded list through four more ClM_Document calls before returning it.
 */
using System.Collections.Generic;
using System.Linq;
using elmeTia.Controls.BaseForms.Interface;
using elmeTia.Controls.BaseForms.Presenter;
using elmeTia.Document.Business;
using elmeTia.Document.Entity;
using elmeTia.Document.Model;
using elmeTia.Document.Utilities;
using elmeTia.Utilities;

namespace elmeTia.Document.Presenter
{
  public class ClP_DocumentForm : ClP_BaseListForm
  {
    public ClP_DocumentForm(I_BaseForm vrpView, I_Common vrpCommon) : base(vrpView, vrpCommon)
    {
    }

    public ClE_Document LoadEntityFromModel(Cl_DocumentModel vrpModel)
        => LoadDocument(vrpModel.Id);

    public IEnumerable<ClE_Document> LoadEntitiesFromModels(IEnumerable<Cl_DocumentModel> vrpModels)
    {
      // Lazy: each document is loaded only when the caller enumerates to it, with one full load
      // per model.
      foreach (Cl_DocumentModel vrpModel in vrpModels)
        yield return LoadDocument(vrpModel.Id);
    }

    protected ClE_Document LoadDocument(int vrpDocumentId)
    {
      ClM_Document mSqlModel = new ClM_Document();
      var documents = mSqlModel.DocumentLoad(new Cl_DocumentFilter { DocumentId = vrpDocumentId });

      mSqlModel.GetPayer(documents);
      mSqlModel.GetWarehouse(documents);
      mSqlModel.GetRecipient(documents);
      mSqlModel.GetClient(documents);

      // Null when the filter matched nothing; SingleOrDefault throws if more than one document
      // came back.
      return documents.SingleOrDefault();
    }
  }
}
