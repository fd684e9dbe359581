/*
 * Wraps COM document objects from the InsERT library behind the I_Document interface, so callers
 * can create, load, edit, save, print and delete documents through one factory. Each create or
 * load path gets a COM document from the sphere or its document manager and wraps it in
 * Cl_SferaDocument. The path then copies type and subtype from the COM object, wraps its lines and
 * reads the document's and lines' own-field values into Cl_SferaOwnField collections. Every
 * document it creates or loads is queued in a list that Dispose works through, and the sphere is
 * disposed with it only when DisposeSphere is set. Own-field definitions are cached per object
 * type in a shared list, so each type is fetched from the manager the first time it is needed.
 */
#region Using directives

using InsERT;
using elmeTia.SystemInterfaces.Document;
using elmeTia.Utilities;
using elmeTia.Utilities.Log.ExceptionHandler;
using elmeTia.Utilities.Sphere;
using elmeTia.Utilities.Sphere.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

#endregion Using directives

namespace elmeTia.Document.Wrapper.Document
{
    /// <summary>
    /// Fabryka dokumentów
    /// </summary>
    public partial class Cl_SferaDocumentFactory :
        I_DocumentFactory,
        IDisposable
    {
        #region Private members

        /// <summary>
        /// Receives exceptions caught while own fields are read, so a failed read is logged rather
        /// than thrown to the caller.
        /// </summary>
        private readonly Cl_EventLogHandler vrcEventLogHandler;
        /// <summary>
        /// Every document wrapper that the create and load methods return is added here, and
        /// Dispose(true) disposes each entry and then empties the list. The caller does not need to
        /// dispose these wrappers, but they stay alive for as long as the factory does.
        /// </summary>
        private readonly ICollection<IDisposable> vrcObjectsToDispose;
        /// <summary>
        /// Cache of own-field definitions for every object type loaded so far, mixed in one list
        /// and told apart by their ObjectType value. GetExtendedFieldList fills and filters it.
        /// </summary>
        private readonly List<Dictionary.ExtendedOwnField.Entity.ClE_ExtendedOwnField> vrcExtendedOwnFiledList;
        /// <summary>
        /// Initialised by both constructors but not read or written by any method of this class.
        /// </summary>
        private readonly List<int> vrcExtendedOwnFieldTypeLoadedList;

        #endregion Private members

        #region Public constructors

        /// <summary>
        /// Konstruktor podstawowy
        /// </summary>
        public Cl_SferaDocumentFactory()
        {
            vrcObjectsToDispose = new List<IDisposable>();
            // A sphere is created only when none is held yet, and in that case DisposeSphere is
            // set so that Dispose also frees the sphere this constructor made.
            if (vrcSfera == null)
            {
                vrcSfera =
                    new Cl_Sphere(elmeTia.Utilities.Cl_ProgramProperties.SystemType);

                DisposeSphere = true;
            }

            vrcEventLogHandler =
                new Cl_EventLogHandler(new Utilities.Cl_ProgramName());

            vrcExtendedOwnFiledList =
                new List<Dictionary.ExtendedOwnField.Entity.ClE_ExtendedOwnField>();

            vrcExtendedOwnFieldTypeLoadedList =
                new List<int>();
        }

        /// <summary>
        /// Parametryzowany konstruktor fabryki dla dokumentu Sfery.
        /// </summary>
        /// <param name="vrpSphere">Obiekt Sfery, ktorą służy dokumentowi.</param>
        public Cl_SferaDocumentFactory(Cl_Sphere vrpSphere)
        {
            vrcObjectsToDispose = new List<IDisposable>();
            // The caller's sphere is used as given, and DisposeSphere keeps its default of false.
            // Dispose therefore leaves this sphere alone unless the caller sets DisposeSphere.
            vrcSfera = vrpSphere;

            vrcEventLogHandler =
                new Cl_EventLogHandler(new Utilities.Cl_ProgramName());

            vrcExtendedOwnFiledList =
                new List<Dictionary.ExtendedOwnField.Entity.ClE_ExtendedOwnField>();

            vrcExtendedOwnFieldTypeLoadedList =
                new List<int>();
        }
        #endregion Public constructors

        #region Public methods

        /// <summary>
        /// Dodaje nowy dokument zamówienia od klienta
        /// </summary>
        public virtual I_Document CreateSalesOrder(int vrpWarehouseId = 0)
        {
            // A warehouse id of 0, the default, leaves the sphere's current warehouse unchanged
            // (see SetWarehouseOnShpere).
            return
                CreateDocument(E_SphereDocumentType.SalesOrder, E_SphereDocumentSubtype.Standard, vrpWarehouseId);
        }

        /// <summary>
        /// Dodaje nowy dokument cześciowia faktura koncowa
        /// </summary>
        public virtual I_Document CreatePartialFinalSalesInvoice(int vrpWarehouseId = 0)
        {
            return
                CreateDocument(E_SphereDocumentType.SalesInvoice, E_SphereDocumentSubtype.PartialFinal, vrpWarehouseId);
        }

        /// <summary>
        /// Dodaje nowy dokument przesunięcia międzymagazynowego
        /// </summary>
        public I_Document CreateWarehouseTransfer(int vrpSourceWarehouseId, int vrpDestinationWarehouseId)
        {
            // The source warehouse must be set on the sphere before AddDocument, because the new
            // document is created against the sphere's current warehouse. The destination only
            // goes onto the wrapper afterwards.
            SetWarehouseOnShpere(vrpSourceWarehouseId);

            var vrlDocument =
                 new Cl_SferaDocument(vrcSfera.AddDocument(E_SphereDocumentType.WarehouseTransfer,
                                                           E_SphereDocumentSubtype.Standard));

            // Type and subtype are read back from the COM object rather than taken from the
            // requested enum values. IsDocumentInvoiceReturn and later line handling depend on
            // these fields.
            vrlDocument.DocumentType = (E_DocumentType)vrlDocument.InsertDocument.Typ;
            vrlDocument.DocumentSubtype = (E_DocumentSubtype)vrlDocument.InsertDocument.Podtyp;
            vrlDocument.DestinationWarehouseId = vrpDestinationWarehouseId;

            // Own-field values are read with ValueChanged false, so freshly read values are not
            // marked as edits.
            GetDocumentOwnFields(vrlDocument, false);

            // Registered so that the factory's Dispose releases this wrapper. Callers should not
            // expect it to outlive the factory.
            vrcObjectsToDispose.Add(vrlDocument);

            return vrlDocument;
        }

        /// <summary>
        /// Dodaje nowy dokument zapotrzebowania magazynu
        /// </summary>
        public I_Document CreateWarehouseOrder(int vrpOrdererWarehouseId, int vrpRealizationWarehouseId)
        {
            // The ordering warehouse is put on the sphere, and the realisation warehouse is kept
            // on the wrapper's DestinationWarehouseId, in the same way CreateWarehouseTransfer
            // does it.
            SetWarehouseOnShpere(vrpOrdererWarehouseId);

            var vrlDocument =
                 new Cl_SferaDocument(vrcSfera.AddDocument(E_SphereDocumentType.WarehouseOrder,
                                                           E_SphereDocumentSubtype.Standard));

            vrlDocument.DocumentType = (E_DocumentType)vrlDocument.InsertDocument.Typ;
            vrlDocument.DocumentSubtype = (E_DocumentSubtype)vrlDocument.InsertDocument.Podtyp;
            vrlDocument.DestinationWarehouseId = vrpRealizationWarehouseId;

            GetDocumentOwnFields(vrlDocument, false);

            vrcObjectsToDispose.Add(vrlDocument);

            return vrlDocument;
        }

        /// <summary>
        /// Dodaje nowy dowolny dokument wg podanego rozszerzenia
        /// </summary>
        public I_Document CreateDefinableDocument(int vrpDefinableDocumentId, int vrpWarehouseId = 0)
        {
            // Declared outside the try so the finally block can release the manager even if
            // SetWarehouseOnShpere or DodajDokumentDefiniowalny throws.
            SuDokumentyManager vrlDocumentManager = null;

            try
            {
                // The warehouse is set before the manager is fetched. If this throws, the finally
                // still runs with the manager variable still null.
                SetWarehouseOnShpere(vrpWarehouseId);
                vrlDocumentManager = vrcSfera.SuDokumentyManager;

                var vrlDocument =
                new Cl_SferaDocument(vrlDocumentManager.DodajDokumentDefiniowalny(vrpDefinableDocumentId));

                vrlDocument.DocumentType = (E_DocumentType)vrlDocument.InsertDocument.Typ;
                vrlDocument.DocumentSubtype = (E_DocumentSubtype)vrlDocument.InsertDocument.Podtyp;

                GetDocumentOwnFields(vrlDocument, false);

                vrcObjectsToDispose.Add(vrlDocument);

                return vrlDocument;
            }
            finally
            {
                // Runs on both the return path and the exception path. The document already
                // wrapped keeps its own reference, so releasing the manager here does not touch
                // the returned wrapper.
                Cl_ComObjectManager.ReleaseObject(vrlDocumentManager);
            }
        }

        /// <summary>
        /// Wyświetlenie dokumentu na podstawie jego ID.
        /// </summary>
        public void ShowDocument(int vrpDocumentId, bool vrpShowOnly = true)
        {
            // LoadDocument returns null when no document has this id, and then nothing is shown
            // and nothing is thrown.
            if (LoadDocument(vrpDocumentId) is Cl_SferaDocument vrlDocument)
            {
                // Pending own-field values are written to the COM object before it is displayed,
                // so the window shows them.
                SaveOwnFields(vrlDocument);

                vrlDocument.InsertDocument.Wyswietl(vrpShowOnly);
                // This is a temporary load used only for display, so it is disposed at once. It is
                // still in vrcObjectsToDispose from LoadDocument, and the factory's Dispose
                // reaches it there as well.
                vrlDocument.Dispose();
            }
        }

        /// <summary>
        /// Wyświetlenie dokumentu bezpośrednio z dokumentu
        /// </summary>
        public void ShowDocument(I_Document vrpDocument, bool vrpShowOnly = true)
        {
            // Unlike the id overload, this keeps the caller's wrapper alive and refreshes it
            // afterwards, since the user may have changed the document in the displayed window.
            if (vrpDocument is Cl_SferaDocument vrlDocument)
            {
                SaveOwnFields(vrlDocument);
                vrlDocument.InsertDocument.Wyswietl(vrpShowOnly);

                // GetPositions starts from the positions already held and appends a wrapper for
                // every line in the COM collection. The result replaces the Positions list.
                vrlDocument.Positions = GetPositions(vrlDocument);

                // Values are read back with ValueChanged true, so values that may have been edited
                // in the window count as changed for a later SaveOwnFields.
                GetDocumentOwnFields(vrlDocument, true);
                // The document's ObiektId doubles as the own-field object type, and
                // GetPositionType maps it to the matching line type.
                GetPositionsOwnFields(vrlDocument.Positions, (Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType)vrlDocument.InsertDocument.ObiektId, true);
            }
            else
            {
                throw new ArgumentException("Dokument musi być typu Cl_SferaDocument");
            }
        }

        /// <summary>
        /// Dodaje pozycję dokumentu
        /// </summary>
        public I_DocumentPosition AddPositionToDocument(I_Document vrpDocument, int vrpSystemProductId)
        {
            // Only the Cl_SferaDocument wrapper exposes the COM object that lines are added to, so
            // any other I_Document implementation is rejected.
            if (vrpDocument is Cl_SferaDocument vrlDocument)
            {
                // CreateLine adds the line to the COM document straight away and picks the
                // correction-line wrapper or the plain wrapper by document type.
                var vrlNewPosition =
                    CreateLine(vrlDocument, vrpSystemProductId);

                // The Positions list is copied and then reassigned instead of being changed in
                // place, so the document's Positions setter always receives a new list.
                var vrlPositionsList =
                    new List<I_DocumentPosition>(vrlDocument.Positions);

                var vrlDocumentObjectId = vrlDocument.InsertDocument.ObiektId;

                // Own fields are read only for the new line. This throws ArgumentException when
                // the document's ObiektId has no line type in GetPositionType, and by then the COM
                // line already exists but is not yet in Positions.
                GetPositionsOwnFields(new List<I_DocumentPosition> { vrlNewPosition }, (Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType)vrlDocumentObjectId, false);

                vrlPositionsList.Add(vrlNewPosition);

                vrlDocument.Positions = vrlPositionsList;

                return vrlNewPosition;
            }
            else
            {
                throw new ArgumentException("Dokument musi być typu Cl_SferaDocument");
            }
        }

        /// <summary>
        /// Chooses how a new COM line is wrapped. The cast inside each branch must match the kind
        /// of line that Dodaj returns for that document type.
        /// </summary>
        private I_DocumentPosition CreateLine(Cl_SferaDocument vrpDocument, int vrpProductId)
        {
            if (IsDocumentInvoiceReturn(vrpDocument))
            {
                return CreateSalesReturnLine(vrpDocument, vrpProductId);
            }
            else
            {
                return CreateDocumentLine(vrpDocument, vrpProductId);
            }
        }

        /// <summary>
        /// The Pozycje collection is fetched and released around a single Dodaj call. The returned
        /// line is wrapped before the collection is released, so the wrapper keeps its own
        /// reference.
        /// </summary>
        private I_DocumentPosition CreateDocumentLine(Cl_SferaDocument vrpDocument, int vrpProductId)
        {
            SuPozycje vrlPositions = null;
            try
            {
                vrlPositions = vrpDocument.InsertDocument.Pozycje;
                return new Cl_SferaDocumentPosition((SuPozycja)vrlPositions.Dodaj(vrpProductId));
            }
            finally
            {
                Cl_ComObjectManager.ReleaseObject(vrlPositions);
            }
        }

        /// <summary>
        /// Same as CreateDocumentLine, but the result of Dodaj is cast to SuPozycjaKorekty and
        /// wrapped as Cl_SferaInvoiceReturnLine.
        /// </summary>
        private I_DocumentPosition CreateSalesReturnLine(Cl_SferaDocument vrpDocument, int vrpProductId)
        {
            SuPozycje vrlPositions = null;
            try
            {
                vrlPositions = vrpDocument.InsertDocument.Pozycje;
                return new Cl_SferaInvoiceReturnLine((SuPozycjaKorekty)vrlPositions.Dodaj(vrpProductId));
            }
            finally
            {
                Cl_ComObjectManager.ReleaseObject(vrlPositions);
            }
        }

        /// <summary>
        /// Decides between correction-line and plain-line handling in CreateLine, LoadDocument and
        /// BasedOnAnotherDocument. It uses the wrapper's DocumentType, so that field must be set
        /// before any of those run. Any type other than the three listed here counts as a plain
        /// document.
        /// </summary>
        private bool IsDocumentInvoiceReturn(I_Document vrpDocument)
        {
            return
                vrpDocument.DocumentType == E_DocumentType.B2BZaliczkowa ||
                vrpDocument.DocumentType == E_DocumentType.B2BSprzedaży ||
                vrpDocument.DocumentType == E_DocumentType.B2BKorekta;
        }

        /// <summary>
        /// Usuwa pozycję dokumentu
        /// </summary>
        public void RemovePositionFromDocument(I_Document vrpDocument, I_DocumentPosition vrpPosition)
        {
            // Both arguments are cast softly first so each wrong type can be reported with its own
            // message. The document is checked before the position.
            var vrlDocument =
                vrpDocument as Cl_SferaDocument;

            var vrlPosition =
                vrpPosition as Cl_SferaDocumentPosition;

            if (vrlDocument != null)
            {
                if (vrlPosition != null)
                {
                    var vrlPositionsList =
                        new List<I_DocumentPosition>(vrlDocument.Positions);

                    SuPozycja vrlPosInsert = null;

                    try
                    {
                        // The COM line is taken from the wrapper, and the finally releases this
                        // reference whether or not Usun succeeds.
                        vrlPosInsert =
                            vrlPosition.InsertPosition;

                        // The line is deleted in the COM document first. If Usun throws, the
                        // Positions list stays unchanged and keeps matching the COM document.
                        vrlPosInsert.Usun();
                    }
                    finally
                    {
                        Cl_ComObjectManager.ReleaseObject(vrlPosInsert);
                    }

                    // List.Remove uses the list's equality, so the same wrapper instance that is
                    // held in Positions has to be passed in. If it is not found, the list is
                    // reassigned unchanged.
                    vrlPositionsList.Remove(vrpPosition);

                    vrlDocument.Positions = vrlPositionsList;
                }
                else
                {
                    throw new ArgumentException("Pozycja musi być typu Cl_SferaDocumentPosition");
                }
            }
            else
            {
                throw new ArgumentException("Dokument musi być typu Cl_SferaDocument");
            }
        }

        /// <summary>
        /// Wczytanie obiektu na podstawie jego ID.
        /// </summary>
        public I_Document LoadDocument(int vrpDocumentId)
        {
            // Released in finally on every path, including the early return when no document is
            // found.
            SuDokumentyManager vrlDocManager = null;

            try
            {
                vrlDocManager =
                    vrcSfera.SuDokumentyManager;

                object vrlDocumentObject =
                    vrlDocManager.Wczytaj(vrpDocumentId);

                // A null from Wczytaj means no document has this id, and the method then returns
                // null instead of throwing.
                if (vrlDocumentObject == null)
                {
                    return null;
                }
                else
                {
                    // The object overload does the wrapping, reads the lines and own fields, and
                    // registers the wrapper for disposal. Because the result of Wczytaj is an
                    // SuDokument, the as-cast gives a non-null wrapper.
                    Cl_SferaDocument vrlDocument =
                        LoadDocument(vrlDocumentObject) as Cl_SferaDocument;

                    // Overrides the true set by the object overload, which marks this document as
                    // loaded by id here rather than passed in from outside.
                    vrlDocument.LoadedByInsertCOMObject = false;

                    return vrlDocument;
                }
            }
            finally
            {
                Cl_ComObjectManager.ReleaseObject(vrlDocManager);
            }
        }

        /// <summary>
        /// Załadowanie zewnętrznego obiektu
        /// </summary>
        public I_Document LoadDocument(object vrpDocument)
        {
            // A non-SuDokument argument is rejected with ArgumentException. A null argument also
            // fails this test and takes the same path.
            if (vrpDocument is SuDokument)
            {
                var vrlDocument = new Cl_SferaDocument(vrpDocument as SuDokument);
                // Marked as wrapping an outside COM object. LoadDocument(int) switches this back
                // to false.
                vrlDocument.LoadedByInsertCOMObject = true;

                // Guards against a wrapper whose InsertDocument is null after construction, before
                // any of its properties are read.
                if (vrlDocument.InsertDocument == null)
                {
                    throw new InvalidOperationException("Dokument nie istnieje");
                }

                vrlDocument.DocumentType = (E_DocumentType)((SuDokument)vrpDocument).Typ;
                vrlDocument.DocumentSubtype = (E_DocumentSubtype)((SuDokument)vrpDocument).Podtyp;

                IEnumerable<I_DocumentPosition> vrlPositionsList = null;

                // The type must already be set, because IsDocumentInvoiceReturn reads DocumentType
                // to choose between SuPozycjaKorekty and SuPozycja wrappers.
                if (IsDocumentInvoiceReturn(vrlDocument))
                {
                    vrlPositionsList = GetInvoiceReturnLines(vrlDocument);
                }
                else
                {
                    vrlPositionsList = GetPositions(vrlDocument);
                }

                vrlDocument.Positions = vrlPositionsList;

                // ObiektId acts as the own-field object type for both the document and, through
                // GetPositionType, its lines.
                var vrlDocumentObjectId = ((SuDokument)vrpDocument).ObiektId;
                GetDocumentOwnFields(vrlDocument, false);
                // This throws ArgumentException when the document has at least one line and
                // ObiektId has no line type in GetPositionType. The wrapper is then never
                // registered for disposal.
                GetPositionsOwnFields(vrlDocument.Positions, (Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType)vrlDocumentObjectId, false);

                vrcObjectsToDispose.Add(vrlDocument);

                return vrlDocument;
            }
            else
            {
                throw new ArgumentException("Obiekt musi być typu InsERT.SuDokument");
            }
        }

        /// <summary>
        /// The COM collection is 1-based: with Liczba = 3 the loop reads items 1, 2 and 3. The
        /// result starts with whatever Positions already held, and each COM line is appended after
        /// it.
        /// </summary>
        private IEnumerable<I_DocumentPosition> GetInvoiceReturnLines(Cl_SferaDocument vrpDocument)
        {
            SuPozycje vrlPositions = null;
            try
            {
                vrlPositions = vrpDocument.InsertDocument.Pozycje;
                var vrlDocLinesList =
                           new List<I_DocumentPosition>(vrpDocument.Positions);

                // When Liczba is 0 the loop body never runs, and the result is just a copy of the
                // existing positions.
                for (int i = 1; i <= vrlPositions.Liczba; i++)
                {
                    var vrlLine = new Cl_SferaInvoiceReturnLine((SuPozycjaKorekty)vrlPositions[i]);
                    vrlDocLinesList.Add(vrlLine);
                }

                return vrlDocLinesList;
            }
            finally
            {
                Cl_ComObjectManager.ReleaseObject(vrlPositions);
            }
        }

        /// <summary>
        /// Static because it uses only the document passed in. It matches GetInvoiceReturnLines
        /// except that each line is cast to SuPozycja and wrapped as Cl_SferaDocumentPosition.
        /// </summary>
        private static List<I_DocumentPosition> GetPositions(Cl_SferaDocument vrpDocument)
        {
            
            SuPozycje vrlPositions = null;
            try
            {
                vrlPositions = vrpDocument.InsertDocument.Pozycje;
                var vrlDocLinesList =
                           new List<I_DocumentPosition>(vrpDocument.Positions);

                // Indexes from 1 to Liczba inclusive, following the 1-based COM collection.
                for (int i = 1; i <= vrlPositions.Liczba; i++)
                {
                    var vrlLine = new Cl_SferaDocumentPosition((SuPozycja)vrlPositions[i]);
                    vrlDocLinesList.Add(vrlLine);
                }

                return vrlDocLinesList;
            }
            finally
            {
                Cl_ComObjectManager.ReleaseObject(vrlPositions);
            }
        }

        /// <summary>
        /// Zapisanie dokumentu
        /// </summary>
        public void SaveDocument(I_Document vrpDocument)
        {
            // SaveOwnFields runs first so own-field values are written into the COM object before
            // Zapisz saves it. The reverse order would save the document without them.
            if (vrpDocument is Cl_SferaDocument vrlDocument)
            {
                SaveOwnFields(vrlDocument);

                vrlDocument.InsertDocument.Zapisz();
            }
            else
            {
                throw new ArgumentException("Dokument musi być typu Cl_SferaDocument");
            }
        }

        /// <summary>
        /// Symulacja zapisania dokumentu
        /// </summary>
        public void SimulationSaveDocument(I_Document vrpDocument)
        {
            // Follows the same order as SaveDocument, writing own fields before the call, but
            // calls ZapiszSymulacja instead of Zapisz.
            if (vrpDocument is Cl_SferaDocument vrlDocument)
            {
                SaveOwnFields(vrlDocument);

                vrlDocument.InsertDocument.ZapiszSymulacja();
            }
            else
            {
                throw new ArgumentException("Dokument musi być typu Cl_SferaDocument");
            }
        }

        /// <summary>
        /// Usunięcie dokumentu
        /// </summary>
        public void DeleteDocument(I_Document vrpDocument)
        {
            if (vrpDocument is Cl_SferaDocument vrlDocument)
            {
                // Usun is called with false. The wrapper is not removed from vrcObjectsToDispose,
                // so Dispose still reaches it later.
                vrlDocument.InsertDocument.Usun(false);
            }
            else
            {
                throw new ArgumentException("Dokument musi być typu Cl_SferaDocument");
            }
        }

        /// <summary>
        /// Metoda Dispose.
        /// </summary>
        /// <param name="vrpDisposing">Zwolnienie obiektów zarządzanych</param>
        protected void Dispose(bool vrpDisposing)
        {
            // A finalizer run passes false and returns here at once, so the COM wrappers and the
            // sphere are released only through an explicit Dispose call.
            if (!vrpDisposing)
                return;

            // Null entries are skipped. Each wrapper is disposed once for every time it was added
            // to the list.
            foreach (IDisposable vrlObject in vrcObjectsToDispose)
            {
                if (vrlObject != null)
                {
                    vrlObject.Dispose();
                }
            }

            // Clearing the list means a second Dispose call does not dispose these wrappers again.
            vrcObjectsToDispose.Clear();

            // The sphere is disposed only when DisposeSphere is true. The default constructor sets
            // it when it creates the sphere itself, and callers may also set it.
            if (vrcSfera != null && DisposeSphere)
            {
                vrcSfera.Dispose();
            }
        }

        /// <summary>
        /// Zwolnienie zasobów
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // With the managed clean-up already done, the finalizer does not need to run.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Destruktor.
        /// </summary>
        ~Cl_SferaDocumentFactory()
        {
            // Runs with false, which does nothing in Dispose(bool).
            Dispose(false);
        }


        #endregion Public methods

        #region Private methods

        /// <summary>
        /// The shared path behind the simple Create methods: set the warehouse, add the COM
        /// document, copy its type and subtype, read own fields, and register the wrapper for
        /// disposal.
        /// </summary>
        private I_Document CreateDocument(E_SphereDocumentType vrpDocumentType, E_SphereDocumentSubtype vrpDocumentSubtype, int vrpWarehouseId)
        {
            // This has to happen before AddDocument, because the document takes the sphere's
            // warehouse at creation. A value of 0 or less leaves the current warehouse in place.
            SetWarehouseOnShpere(vrpWarehouseId);

            var vrlDocument =
                   new Cl_SferaDocument(vrcSfera.AddDocument(vrpDocumentType, vrpDocumentSubtype));

            // Read back from the COM object, so the wrapper reports the type the COM layer
            // actually created and not the requested sphere enum.
            vrlDocument.DocumentType = (E_DocumentType)vrlDocument.InsertDocument.Typ;
            vrlDocument.DocumentSubtype = (E_DocumentSubtype)vrlDocument.InsertDocument.Podtyp;

            // Reading own fields needs ObiektId from the new COM document, so it comes after
            // AddDocument. A failure here is logged and leaves DocumentOwnFieldsWasSet false
            // instead of throwing.
            GetDocumentOwnFields(vrlDocument, false);

            vrcObjectsToDispose.Add(vrlDocument);
            return
                vrlDocument;
        }

        #endregion Private methods
/// <summary>
        /// Dodaje nowy dokument zamowienia zakupu.
        /// </summary>
        /// <returns>Interfejs dokumentu zamowienia zakupu.</returns>
        public I_Document CreatePucharseOrder(int vrpWarehouseId = 0)
        {
            // Thin wrapper over CreateDocument with the PurchaseOrder type and Standard subtype.
            return
                CreateDocument(E_SphereDocumentType.PurchaseOrder, E_SphereDocumentSubtype.Standard, vrpWarehouseId);
        }

		/// <summary>
        /// Dodaje nowy dokument wydania z magazynu.
        /// </summary>
        /// <returns>Interfejs dokumentu wydania z magazynu.</returns>
        public I_Document CreateWarehouseShipment(int vrpWarehouseId = 0)
        {
            return
                CreateDocument(E_SphereDocumentType.WarehouseShipment, E_SphereDocumentSubtype.Standard, vrpWarehouseId);
        }

		/// <summary>
        /// Dodaje nowy dokument wydania z magazynu.
        /// </summary>
        /// <returns>Interfejs dokumentu wydania z magazynu.</returns>
        public I_Document CreateWarehouseShipmentWithVat(int vrpWarehouseId = 0)
        {
            return
                CreateDocument(E_SphereDocumentType.WarehouseShipment, E_SphereDocumentSubtype.WithVat, vrpWarehouseId);
        }

		/// <summary>
        /// Dodaje nowy dokument faktury sprzedazy.
        /// </summary>
        /// <returns>Interfejs dokumentu faktury sprzedazy.</returns>
        public I_Document CreateSalesInvoice(int vrpWarehouseId = 0)
        {
            return
                CreateDocument(E_SphereDocumentType.SalesInvoice, E_SphereDocumentSubtype.Standard, vrpWarehouseId);
        }

		/// <summary>
        /// Dodaje nowy dokument faktury sprzedazy z paragonu.
        /// </summary>
        /// <returns>Interfejs dokumentu faktury sprzedazy.</returns>
        public I_Document CreateRetailSalesInvoice(int vrpWarehouseId = 0)
        {
            return
                CreateDocument(E_SphereDocumentType.SalesInvoice, E_SphereDocumentSubtype.Retail, vrpWarehouseId);
        }

		/// <summary>
        /// Dodaje nowy dokument uproszczona faktura sprzedazy.
        /// </summary>
        /// <returns>Interfejs dokumentu uproszczona faktura sprzedazy.</returns>
        public I_Document CreateBillOfSale(int vrpWarehouseId = 0)
        {
            return
                CreateDocument(E_SphereDocumentType.BillOfSale, E_SphereDocumentSubtype.Standard, vrpWarehouseId);
        }

        /// <summary>
        /// Dodaje nowy dokument imienny uproszczona faktura sprzedazy.
        /// </summary>
        /// <returns>Interfejs dokumentu uproszczona faktura sprzedazy.</returns>
        public I_Document CreateNamedBillOfSale(int vrpWarehouseId = 0)
        {
            return
                CreateDocument(E_SphereDocumentType.NamedBillOfSale, E_SphereDocumentSubtype.WithVat, vrpWarehouseId);
        }

		/// <summary>
        /// Na podstawie innego dokumentu.
        /// </summary>
        public void BasedOnAnotherDocument(I_Document vrlChildDocument, int vrpBaseDocumentId)
        {
            // Any I_Document other than Cl_SferaDocument is rejected with
            // InvalidOperationException, unlike the ArgumentException used by the methods above.
            if (vrlChildDocument is Cl_SferaDocument vrlChild)
            {
                // NaPodstawie adds lines to the COM document from the base document, and the lines
                // are re-read only after it returns.
                vrlChild.InsertDocument.NaPodstawie(vrpBaseDocumentId);

                SuPozycje vrlPositions = null;

                try
                {
                    vrlPositions = vrlChild.InsertDocument.Pozycje;
                    // Lines from NaPodstawie follow those already held; only they are wrapped and
                    // appended. The document's own fields are not read again here, only those of the lines.
                    var vrlDocLinesList = new List<I_DocumentPosition>(vrlChild.Positions);

                    // Starts after the positions already held. For example, with 2 held lines and
                    // Liczba = 5, items 3, 4 and 5 are wrapped. If Liczba does not exceed the held
                    // count, nothing is added.
                    for (int i = vrlDocLinesList.Count + 1; i <= vrlPositions.Liczba; i++)
                    {
                        I_DocumentPosition vrlLine = null;

                        // Checked for each line but always has the same result for one document,
                        // and it chooses the same wrapper and cast as CreateLine.
                        if (IsDocumentInvoiceReturn(vrlChild))
                        {
                            vrlLine = new Cl_SferaInvoiceReturnLine((SuPozycjaKorekty)vrlPositions[i]);
                        }
                        else
                        {
                            vrlLine = new Cl_SferaDocumentPosition((SuPozycja)vrlPositions[i]);
                        }
                        vrlDocLinesList.Add(vrlLine);
                    }

                    var vrlDocumentObjectId = vrlChild.InsertDocument.ObiektId;
                    // Own fields are read for the whole combined list, so held lines that are
                    // Cl_SferaDocumentPosition get fresh values with ValueChanged false as well.
                    GetPositionsOwnFields(vrlDocLinesList, (Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType)vrlDocumentObjectId, false);

                    // Positions is assigned only after own fields are read. If
                    // GetPositionsOwnFields throws, the child keeps its old list while the COM
                    // document already holds the new lines.
                    vrlChild.Positions = vrlDocLinesList;
                }
                finally
                {
                    Cl_ComObjectManager.ReleaseObject(vrlPositions);
                }
            }
            else
            {
                throw new InvalidOperationException("Dokument musi być typu Cl_SferaDocument");
            }
        }

		/// <summary>
        /// Dodaje nowy dokument przyjecia magazynowego.
        /// </summary>
        /// <returns>Interfejs dokumentu przyjecia magazynowego.</returns>
        public I_Document CreateWarehouseReceipt(int vrpWarehouseId = 0)
        {
            return
                CreateDocument(E_SphereDocumentType.WarehouseReceipt, E_SphereDocumentSubtype.Standard, vrpWarehouseId);
        }

		/// <summary>
        /// Dodaje nowy dokument przyjecia magazynowego.
        /// </summary>
        /// <returns>Interfejs dokumentu przyjecia magazynowego.</returns>
        public I_Document CreateWarehouseReceiptWithVat(int vrpWarehouseId = 0)
        {
            return
                CreateDocument(E_SphereDocumentType.WarehouseReceipt, E_SphereDocumentSubtype.WithVat, vrpWarehouseId);
        }

		/// <summary>
        /// Dodaje nowy dokument przyjecia zewnetrznego.
        /// </summary>
        /// <returns>Interfejs dokumentu przyjecia zewnetrznego.</returns>
        public I_Document CreateReceiveNote(int vrpWarehouseId = 0)
        {
            return
                CreateDocument(E_SphereDocumentType.ReceiveNote, E_SphereDocumentSubtype.Standard, vrpWarehouseId);
        }

		/// <summary>
        /// Dodaje nowy dokument przyjecia wewnetrznego.
        /// </summary>
        /// <returns>Interfejs dokumentu przyjecia wewnetrznego.</returns>
        public I_Document CreateIssueNote(int vrpWarehouseId = 0)
        {
            return
                CreateDocument(E_SphereDocumentType.IssueNote, E_SphereDocumentSubtype.Standard, vrpWarehouseId);
        }
#region Private Methods

        private IEnumerable<Dictionary.ExtendedOwnField.Entity.ClE_ExtendedOwnField> GetExtendedFieldList(Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType vrpObjectType)
        {
            // Loads definitions only when the cache has none for this type. If a load returns
            // nothing for a type, that type is fetched again on the next call.
            if (!vrcExtendedOwnFiledList.Any(f => f.ObjectType == (int)vrpObjectType))
            {
                // A new manager is made for each load, and the results are appended to the shared
                // cache. Only Standard field definitions are requested.
                var vrlExtendedFieldManager = new Dictionary.ExtendedOwnField.Manager.ClM_ExtendedOwnField();
                vrcExtendedOwnFiledList.AddRange(vrlExtendedFieldManager.ExtendedFieldLoad(vrpObjectType, Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldType.Standard));
            }

            // Filtered lazily. The callers enumerate the result right away, within the same call.
            return vrcExtendedOwnFiledList.Where(f => f.ObjectType == (int)vrpObjectType);
        }

        /// <summary>
        /// Builds the document's own-field collection from the definitions cached for its ObiektId.
        /// The document's OwnFields is replaced even after a failure, in which case it holds the
        /// fields built before the exception.
        /// </summary>
        private void GetDocumentOwnFields(Cl_SferaDocument vrpDocument, bool vrpValuesChanged)
        {
            var vrlOwnFieldList = new List<SystemInterfaces.OwnField.I_OwnField>();
            // Called outside the try, so a failure while loading definitions is not logged here
            // and goes to the caller.
            var vrlExtendedFieldList = GetExtendedFieldList((Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType)vrpDocument.InsertDocument.ObiektId);

            try
            {
                foreach (var vrlExtendedField in vrlExtendedFieldList)
                {
                    var vrlNewOwnField =
                        new Wrapper.OwnFields.Cl_SferaOwnField
                        {
                            Id = vrlExtendedField.Id,
                            Symbol = vrlExtendedField.Name,
                            IsRequired = vrlExtendedField.IsRequred,
                            Value = GetOwnFieldValue(vrpDocument, vrlExtendedField),
                            ValueChanged = vrpValuesChanged
                        };

                    vrlOwnFieldList.Add(vrlNewOwnField);
                }

                // Set only after every definition has produced a field.
                vrpDocument.DocumentOwnFieldsWasSet = true;
            }
            catch (Exception vrlException)
            {
                // The exception is logged and not rethrown, so the create or load that called this
                // still returns a document. Callers can check DocumentOwnFieldsWasSet.
                vrpDocument.DocumentOwnFieldsWasSet = false;
                vrcEventLogHandler.HandleException(vrlException);
            }

            // Always assigned, so OwnFields is never left from an earlier read. With no
            // definitions for the type it becomes an empty collection.
            vrpDocument.OwnFields =
                new SystemInterfaces.Collection.Cl_BaseCollection<SystemInterfaces.OwnField.I_OwnField>(vrlOwnFieldList);
        }

        /// <summary>
        /// Fills own fields on each position using the definitions for the line type that matches
        /// the document's object type. Calls with an empty sequence return without doing anything.
        /// </summary>
        private void GetPositionsOwnFields(IEnumerable<I_DocumentPosition> vrpPositions, Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType vrpObjectType, bool vrpValuesChanged)
        {
            // Empty input returns before GetPositionType, so an unmapped document type throws only
            // when there is at least one line.
            if (vrpPositions.Count() > 0)
            {
                // Maps the document object type to its line object type, for example SalesOrder to
                // SalesOrderLine. Unmapped types give EmptyType.
                var vrlObjectPositionType = GetPositionType(vrpObjectType);
                if (vrlObjectPositionType != Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.EmptyType)
                {
                    var vrlExtendedFieldList = GetExtendedFieldList(vrlObjectPositionType);

                    foreach (var vrlPosition in vrpPositions)
                    {
                        // Positions of any other runtime type are skipped and keep whatever own
                        // fields they already had.
                        if (vrlPosition is Cl_SferaDocumentPosition)
                        {
                            var vrlCastedPosition = vrlPosition as Cl_SferaDocumentPosition;
                            var vrlPositionOwnFieldList = new List<SystemInterfaces.OwnField.I_OwnField>();

                            try
                            {
                                foreach (var vrlExtendedField in vrlExtendedFieldList)
                                {
                                    var vrlDocumentPositionId = vrlCastedPosition.InsertPosition.Id;
                                    // The line's own COM object is read by field name, and a
                                    // failed read gives null instead of an exception.
                                    var vrlValue = GetLineOwnFieldValue(vrlCastedPosition, vrlExtendedField);
                                    var vrlNewOwnField =
                                        new Wrapper.OwnFields.Cl_SferaOwnField
                                        {
                                            Id = vrlExtendedField.Id,
                                            Symbol = vrlExtendedField.Name,
                                            IsRequired = vrlExtendedField.IsRequred,
                                            Value = vrlValue,
                                            ValueChanged = vrpValuesChanged
                                        };

                                    vrlPositionOwnFieldList.Add(vrlNewOwnField);
                                }

                                // Set per line, so one line failing does not change the flag on
                                // the others.
                                vrlPosition.LineOwnFieldsWasSet = true;
                            }
                            catch (Exception vrlException)
                            {
                                vrlPosition.LineOwnFieldsWasSet = false;
                                // Logged and not rethrown, so the loop goes on with the next
                                // position.
                                vrcEventLogHandler.HandleException(vrlException);
                            }

                            // Assigned even after a failure, with the fields collected up to that
                            // point.
                            vrlCastedPosition.OwnFields =
                                new SystemInterfaces.Collection.Cl_BaseCollection<SystemInterfaces.OwnField.I_OwnField>(vrlPositionOwnFieldList);
                        }
                    }
                }
                else
                {
                    // Thrown only for non-empty input whose type GetPositionType does not map.
                    // Callers such as AddPositionToDocument and LoadDocument let it propagate.
                    throw new ArgumentException("Podany typ dokumentu jest nieobsługiwany.");
                }
            }
        }

        /// <summary>
        /// The value is read through the COM document's indexer using the definition's Name. Any
        /// exception, such as a name the document does not know, is swallowed and gives null.
        /// </summary>
        private object GetOwnFieldValue(Cl_SferaDocument vrpDocument, Dictionary.ExtendedOwnField.Entity.ClE_ExtendedOwnField vrpOwnField)
        {
            try
            {
                return vrpDocument.InsertDocument[vrpOwnField.Name];
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// The line-level version of GetOwnFieldValue, reading the COM line's indexer by name and
        /// giving null on any exception.
        /// </summary>
        private object GetLineOwnFieldValue(Cl_SferaDocumentPosition vrpDocumentLine, Dictionary.ExtendedOwnField.Entity.ClE_ExtendedOwnField vrpOwnField)
        {
            try
            {
                return vrpDocumentLine.InsertPosition[vrpOwnField.Name];
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// One-to-one table from a document object type to the object type of its lines. A missing
        /// entry makes GetPositionsOwnFields throw for documents of that type once they have lines.
        /// </summary>
        private Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType GetPositionType(Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType vrpObjectType)
        {
            var vrlPositionType = Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.EmptyType;

            switch (vrpObjectType)
            {
                case Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.DefinedDocument:
                    vrlPositionType = Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.DefinedDocumentLine;
                    break;

                case Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.SalesOrder:
                    vrlPositionType = Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.SalesOrderLine;
                    break;

                case Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.WarehouseTransfer:
                    vrlPositionType = Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.WarehouseTransferLine;
                    break;

                case Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.WarehouseOrder:
                    vrlPositionType = Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.WarehouseOrderLine;
                    break;

                case Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.PartialFinalSalesInvoice:
                    vrlPositionType = Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.PartialFinalSalesInvoiceLine;
                    break;

                case Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.PurchaseOrder:
                    vrlPositionType = Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.PurchaseOrderLine;
                    break;

                case Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.WarehouseShipment:
                    vrlPositionType = Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.WarehouseShipmentLine;
                    break;

                case Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.WarehouseShipmentWithVat:
                    vrlPositionType = Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.WarehouseShipmentWithVatLine;
                    break;

                case Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.SalesInvoice:
                    vrlPositionType = Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.SalesInvoiceLine;
                    break;

                case Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.RetailSalesInvoice:
                    vrlPositionType = Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.RetailSalesInvoiceLine;
                    break;

                case Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.SalesInvoiceReturn:
                    vrlPositionType = Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.SalesInvoiceReturnLine;
                    break;

                case Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.BillOfSale:
                    vrlPositionType = Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.BillOfSaleLine;
                    break;

                case Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.NamedBillOfSale:
                    vrlPositionType = Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.NamedBillOfSalesLine;
                    break;

                case Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.WarehouseReceipt:
                    vrlPositionType = Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.WarehouseReceiptLine;
                    break;

                case Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.WarehouseReceiptWithVat:
                    vrlPositionType = Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.WarehouseReceiptWithVatLine;
                    break;

                case Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.ReceiveNote:
                    vrlPositionType = Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.ReceiveNoteLine;
                    break;

                case Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.IssueNote:
                    vrlPositionType = Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.IssueNoteLine;
                    break;

                case Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.PurchaseInvoice:
                    vrlPositionType = Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.PurchaseInvoiceLine;
                    break;

                case Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.PurchaseInvoiceReturn:
                    vrlPositionType = Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.PurchaseInvoiceReturnLine;
                    break;

                case Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.AdvanceSalesInvoice:
                    vrlPositionType = Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.AdvanceSalesInvoiceLine;
                    break;

                case Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.AdvanceSalesInvoiceReturn:
                    vrlPositionType = Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.AdvanceSalesInvoiceReturnLine;
                    break;

                case Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.FinalSalesInvoice:
                    vrlPositionType = Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.FinalSalesInvoiceLine;
                    break;

                case Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.ProformaInvoice:
                    vrlPositionType = Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.ProformaInvoiceLine;
                    break;

                case Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.BillOfSaleReturn:
                    vrlPositionType = Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.BillOfSaleReturnLine;
                    break;

                case Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.InventorySheet:
                    vrlPositionType = Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.InventorySheetLine;
                    break;

                case Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.ExportSalesInvoice:
                    vrlPositionType = Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.ExportSalesInvoiceLine;
                    break;

                case Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.ExportSalesInvoiceReturn:
                    vrlPositionType = Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.ExportSalesInvoiceReturnLine;
                    break;

                case Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.IntraCommunitySupply:
                    vrlPositionType = Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.IntraCommunitySupplyLine;
                    break;

                case Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.IntraCommunityAcquisition:
                    vrlPositionType = Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.IntraCommunityAcquisitionLine;
                    break;

                case Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.MarginSalesInvoice:
                    vrlPositionType = Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.MarginSalesInvoiceLine;
                    break;

                case Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.AdvancePurchaseInvoice:
                    vrlPositionType = Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.AdvancePurchaseInvoiceLine;
                    break;

                case Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.ImportPurchaseInvoice:
                    vrlPositionType = Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.ImportPurchaseInvoiceLine;
                    break;

                case Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.SalesOffer:
                    vrlPositionType = Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.SalesOfferLine;
                    break;

                case Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.WarehouseReturn:
                    vrlPositionType = Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.WarehouseReturnLine;
                    break;

                case Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.InternalOrder:
                    vrlPositionType = Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.InternalOrderLine;
                    break;

                // Every type not listed above, line types included, maps to EmptyType.
                default:
                    vrlPositionType = Dictionary.ExtendedOwnField.Utilities.E_ExtendedOwnFieldObjectType.EmptyType;
                    break;
            }

            return vrlPositionType;
        }

#endregion Private Methods
/// <summary>
        /// Metoda wyświetla podgląd dokumentu na podstawie wskazanego typu dokumentu.
        /// </summary>
        /// <param name="vrpShowUI">Wartość logiczna sterująca sposobem wywołania podglądu.</param>
        public void PrintDocument(I_Document vrpDocument, bool vrpShowUI = true)
        {
            if (vrpDocument is Cl_SferaDocument vrlDoc)
            {
                // Drukuj receives the show-UI flag unchanged. Any other I_Document type is
                // rejected with InvalidOperationException.
                vrlDoc.InsertDocument.Drukuj(vrpShowUI);
            }
            else
            {
                throw new InvalidOperationException("Dokument musi być typu Cl_SferaDocument");
            }
        }

        /// <summary>
        /// Metoda drukuje dokument wg wzorca na podstawie wskazanego typu dokumentu.
        /// </summary>
        /// <param name="vrpTemplateId">Identyfikator wzorca wydruku z tabeli WzorceWydrukow</param>
        public void PrintDocumentByTemplate(I_Document vrpDocument, int vrpTemplateId)
        {
            if (vrpDocument is Cl_SferaDocument vrlDoc)
            {
                // The print settings for the given template are fetched first and then passed to
                // DrukujWgUstawien. The two calls have to stay in this order.
                var vrlDrukowania = vrlDoc.InsertDocument.PodajUstawieniaDrukowania(vrpTemplateId);
                vrlDoc.InsertDocument.DrukujWgUstawien(vrlDrukowania);
            }
            else
            {
                throw new InvalidOperationException("Dokument musi być typu Cl_SferaDocument");
            }
        }

        /// <summary>
        /// Metoda zapisuje plik w formie wydruku do postaci PDF.
        /// </summary>
        /// <param name="vrpFilePath">Ścieżka pliku docelowego, do którego zostanie zapisany wydruk. </param>
        public void PrintDocumentToPDF(I_Document vrpDocument, string vrpFilePath)
        {
            if (vrpDocument is Cl_SferaDocument vrlDoc)
            {
                // The file type is always PDF, and the path is passed through unchecked.
                vrlDoc.InsertDocument.DrukujDoPliku(vrpFilePath, TypPlikuEnum.gtaTypPlikuPDF);
            }
            else
            {
                throw new InvalidOperationException("Dokument musi być typu Cl_SferaDocument");
            }
        }

        /// <summary>
        /// Metoda zapisuje plik w formie wydruku wg wzorca do postaci PDF.
        /// </summary>
        /// <param name="vrpTemplateId">Identyfikator wzorca wydruku z tabeli WzorceWydrukow</param>
        /// <param name="vrpFilePath">Ścieżka pliku docelowego, do którego zostanie zapisany wydruk. </param>
        public void PrintDocumentByTemplateToPDF(I_Document vrpDocument, int vrpTemplateId, string vrpFilePath)
        {
            if (vrpDocument is Cl_SferaDocument vrlDoc)
            {
                // Combines template selection and PDF output in one COM call instead of the
                // two-step settings route used by PrintDocumentByTemplate.
                vrlDoc.InsertDocument.DrukujDoPlikuWgWzorca(vrpTemplateId, vrpFilePath, TypPlikuEnum.gtaTypPlikuPDF);
            }
            else
            {
                throw new InvalidOperationException("Dokument musi być typu Cl_SferaDocument");
            }
        }

        /// <summary>
        /// Metoda przelicza dokument
        /// </summary>
        public void RecalculateDocument(I_Document vrpDocument)
        {
            if (vrpDocument is Cl_SferaDocument vrlDoc)
            {
                // Przelicz acts only on the COM object, and no positions or own fields on the
                // wrapper are refreshed afterwards.
                vrlDoc.InsertDocument.Przelicz();

            }
            else
            {
                throw new InvalidOperationException("Dokument musi być typu Cl_SferaDocument");
            }
        }

        /// <summary>
        /// Moves the sphere to another warehouse only when a positive id is given that differs from
        /// the current one. For example, 0 leaves warehouse 3 in place, 3 leaves it too, and 5
        /// switches it to 5. The change persists for later documents made by this factory.
        /// </summary>
        private void SetWarehouseOnShpere(int vrpWarehouseId)
        {
            if (vrpWarehouseId > 0 && vrcSfera.WarehouseID != vrpWarehouseId)
            {
                vrcSfera.WarehouseID = vrpWarehouseId;
            }
        }

        /// <summary>
        /// Exposes the sphere this factory works through, whether it was created here or passed in.
        /// </summary>
        public Cl_Sphere Sphere { get { return vrcSfera; } }

        /// <summary>
        /// Controls whether Dispose(true) also disposes the sphere. The default constructor sets it
        /// to true when it creates the sphere, and it is false otherwise unless a caller sets it.
        /// </summary>
        public bool DisposeSphere { get; set; }
    }
}
