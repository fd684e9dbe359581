using elmeTia.SystemInterfaces.Document;
using elmeTia.SystemInterfaces.ObjectField;
using InsERT;
using System;
using System.Collections.Generic;
using System.Linq;
using elmeTia.SystemInterfaces.Collection;
using elmeTia.SystemInterfaces.OwnField;
using elmeTia.Utilities;

namespace elmeTia.Document.Wrapper.Document
{
    /// <summary>
    /// Klasa opakowująca obiekt dokumentu sfery
    /// </summary>
    class Cl_SferaDocument : I_Document
    {
        #region C O N N E C T O R  ##########################################
        /// <summary>
        /// Maps status values in both directions: the setter looks up by key, and the getter
        /// searches the values.
        /// </summary>
        private static readonly Dictionary<E_DocumentStatus, SubiektDokumentStatusEnum> vrcStatusConnector;

        static Cl_SferaDocument()
        {

            // Each Subiekt status may appear only once in this map. If two keys shared one Subiekt
            // value, the Status getter's Single call would throw for that value.
            vrcStatusConnector = new Dictionary<E_DocumentStatus, SubiektDokumentStatusEnum>
                                     {
                                         {
                                             E_DocumentStatus.Invoked,
                                             SubiektDokumentStatusEnum.gtaSubiektDokumentStatusWywolany
                                             },
                                         {
                                             E_DocumentStatus.Deffered,
                                             SubiektDokumentStatusEnum.gtaSubiektDokumentStatusOdlozony
                                         },
                                         {
                                             E_DocumentStatus.Completed,
                                             SubiektDokumentStatusEnum.gtaSubiektDokumentStatusZrealizowany
                                         },
                                         {
                                             E_DocumentStatus.Reserved,
                                             SubiektDokumentStatusEnum.gtaSubiektDokumentStatusZarezerwowany
                                         },
                                         {
                                             E_DocumentStatus.WithoutReservation,
                                             SubiektDokumentStatusEnum.gtaSubiektDokumentStatusBezRezerwacji
                                         },
                                         {
                                             E_DocumentStatus.Withdrawn,
                                             SubiektDokumentStatusEnum.gtaSubiektDokumentStatusWycofany
                                         },
                                         {
                                             E_DocumentStatus.InvokedOn,
                                             SubiektDokumentStatusEnum.gtaSubiektDokumentStatusWywolanyNa
                                         }
                                     };
        } 
        #endregion C O N N E C T O R

        #region I N T E R N A L
        /// <summary>
        /// Pobiera i ustawia obiekt dokumentu Sfery
        /// </summary>
        internal SuDokument InsertDocument { get; private set; }

        /// <summary>
        /// Pobiera i ustawia informację, czy pola dodatkowe dokumentu zostały ustawione
        /// </summary>
        public bool DocumentOwnFieldsWasSet { get; set; }

        /// <summary>
        /// When true, Dispose leaves InsertDocument unreleased and still assigned. The document's
        /// COM lifetime then stays with whoever loaded it.
        /// </summary>
        public bool LoadedByInsertCOMObject { private get; set; }
        #endregion I N T E R N A L

        /// <summary>
        /// Konstruktor klasy Cl_SferaDocument
        /// </summary>
        /// <param name="vrpInsertDocument">Obiekt wejściowy dokumentu z sfery</param>
        public Cl_SferaDocument(SuDokument vrpInsertDocument)
        {         
            InsertDocument = vrpInsertDocument;
            // Both collections start empty rather than null. Positions is filled later through its
            // internal setter, and Dispose iterates over it without a null check.
            Positions = new List<I_DocumentPosition>();
            OwnFields = new Cl_BaseCollection<I_OwnField>();
        }

        #region I M P L E M E N T A T I O N  ####################################

        #region M E M B E R S  ##########################################
        /// <summary>
        /// Pobiera lub ustawia datę wystawienia dokumentu
        /// </summary>
        public DateTime IssueDate
        {
            get { return Convert.ToDateTime(InsertDocument.DataWystawienia); }
            set { InsertDocument.DataWystawienia = value; }
        }

        /// <summary>
        /// Pobiera i ustawia identyfikator wydziału (kategorii) w którym został wystawiony dokument
        /// </summary>
        public int CategoryId
        {
            get { return Convert.ToInt32(InsertDocument.KategoriaId); }
            set
            {
                // Zero or negative ids clear the category by writing DBNull instead of storing the
                // number.
                if (value > 0)
                    InsertDocument.KategoriaId = value;
                else
                    InsertDocument.KategoriaId = DBNull.Value;
            }
        }

        /// <summary>
        /// Pobiera i ustawia imię i nazwisko osoby która wystawiła dokument
        /// </summary>
        public String PersonIssuedName
        {
            get { return Convert.ToString(InsertDocument.Wystawil); }
            set { InsertDocument.Wystawil = value; }
        }

        /// <summary>
        /// Pobiera i ustawia uwagi dokumentu
        /// </summary>
        public String Remarks
        {
            // Convert.ToString returns an empty string for both null and DBNull, so callers never
            // receive null from this getter.
            get { return Convert.ToString(InsertDocument.Uwagi); }
            set { InsertDocument.Uwagi = value; }
        }

        /// <summary>
        /// Pobiera listę pozycji dokumentu
        /// </summary>
        public IEnumerable<I_DocumentPosition> Positions
        {
            get; 
            internal set;
        }

        /// <summary>
        /// Pobiera i ustawia identyfikator klienta dokumentu zakupowego
        /// </summary>
        public int CustomerId
        {
            get { return Convert.ToInt32(InsertDocument.KontrahentId); }
            set { InsertDocument.KontrahentId = value; }
        }

        /// <summary>
        /// Pobiera i ustawia identyfikator odbiorcy dokumentu sprzedażowego w procesach EDI
        /// </summary>
        public int RecipientId
        {
            get { return Convert.ToInt32(InsertDocument.OdbiorcaId); }
            set { InsertDocument.OdbiorcaId = value; }
        }

        /// <summary>
        /// Pobiera typ dokumentu
        /// </summary>
        public E_DocumentType DocumentType { get; internal set; }

        /// <summary>
        /// Pobiera podtyp dokumentu
        /// </summary>
        public E_DocumentSubtype DocumentSubtype { get; internal set; }

        /// <summary>
        /// Pobiera identyfikator dokumentu
        /// </summary>
        public int Id
        {
            get
            {
                int ret = 0;
                try
                {
                    // Any failure to convert the identifier is swallowed, so 0 here only means no
                    // readable id could be obtained.
                    ret = Convert.ToInt32(InsertDocument.Identyfikator);
                }
                catch
                {
                }
                return ret;
            }
        }

        /// <summary>
        /// Pobiera i ustawia status dokumentu. W zakresie predefiniowanych wartości typu 
        /// <see cref="E_DocumentStatus" />
        /// </summary>
        /// <exception cref="System.Exception">
        /// Jeżeli standardowy proces wykonywania polecenia zostanie zaburzony przez inny wyjątek systemowy 
        /// lub operację
        /// </exception>
        /// <exception cref="System.InvalidOperationException">
        /// Jeżeli SubiektDokumentStatusEnum jest niepredefiniowany
        /// </exception>
        public E_DocumentStatus Status
        {
            get
            {
                // Single throws InvalidOperationException when the stored status matches no entry
                // in the map. Both sides are compared as int because the COM property comes back
                // as an untyped object.
                return vrcStatusConnector.Single(c => (int) c.Value == Convert.ToInt32(InsertDocument.StatusDokumentu))
                                         .Key;
            }
            // An E_DocumentStatus value that is missing from the map makes the indexer throw
            // KeyNotFoundException, and nothing is written to the COM object.
            set { InsertDocument.StatusDokumentu = (int) vrcStatusConnector[value]; }
        }

        /// <summary>
        /// Pobiera listę dokumentów, które zostały do wystawienia tego dokumentu
        /// </summary>
        public int[] SourceDocuments
        {
            // Returns the array exposed by the COM object as it stands, without copying or
            // checking it.
            get { return InsertDocument.DokumentyZrodlowe; }
        }

        /// <summary>
        /// Pobiera i ustawia datę terminu realizacji 
        /// </summary>
        public DateTime DueDate
        {
            get { return Convert.ToDateTime(InsertDocument.TerminRealizacji); }
            set { InsertDocument.TerminRealizacji = value; }
        }

        /// <summary>
        /// Pobiera listę pól dodatkowych dokumentu
        /// </summary>
        public Cl_BaseCollection<I_OwnField> OwnFields {get; internal set; }

        /// <summary>
        /// Pobiera identyfikator magazynu dokumentu
        /// </summary>
        public int WarehouseId
        {
            get
            {
                return Convert.ToInt32(InsertDocument.MagazynNadawczyId);
            }
        }

        /// <summary>
        /// Pobiera symbol dokumentu
        /// </summary>
        public String FullNumber
        {
            // This getter calls ToString directly, so a null number throws. The other text getters
            // use Convert.ToString, which returns an empty string for null.
            get { return InsertDocument.NumerPelny.ToString(); }
        }
        
        /// <summary>
        /// Pobiera i ustawia numer oryginalny dokumentu
        /// </summary>
        /// <remarks>Jest to numer, z którym dokument przyszedł od kontrahenta</remarks>
        public String OriginalNumber
        {
            get { return Convert.ToString(InsertDocument.NumerOryginalny); }
            set { InsertDocument.NumerOryginalny = value; }
        }

        /// <summary>
        /// Pobiera i ustawia symbol waluty dokumentu
        /// </summary>
        public String CurrencySymbol
        {
            get { return Convert.ToString(InsertDocument.WalutaSymbol); }
            set { InsertDocument.WalutaSymbol = value; }
        }

        /// <summary>
        /// Pobiera listę pól obiektowych - możliwych do uzyskania w obiektach sfery
        /// </summary>
        public I_ObjectField DocumentField
        {
            get
            {
                // Created once on first access and reused afterwards. It wraps the same SuDokument
                // instance this wrapper holds.
                if (vrcObjectField == null)
                    vrcObjectField = new Cl_ObjectFields<SuDokument>(InsertDocument);

                return vrcObjectField;
            }
        }

        /// <summary>
        /// Pobiera i ustawia identyfikator magazynu nadawczego
        /// </summary>
        /// <remarks>
        /// Cecha dostępna tylko dla niektórych typów dokumentu
        /// </remarks>
        /// <exception cref="System.ArgumentException">Jeżeli typ dokumentu nie obsługuje tej cechy</exception>
        /// <exception cref="System.InvalidOperationException">
        /// Przy każdej próbie ustawienia - magazyn nadawczy ustawia się w obiekcie Sfery
        /// </exception>
        public int SourceWarehouseId
        {
            get {
                // Only Invoice and WM documents expose a source warehouse. Every other type throws
                // ArgumentException, even though WarehouseId reads the same COM field with no type
                // check.
                if (DocumentType == E_DocumentType.Invoice
                    || DocumentType == E_DocumentType.WM)
                    return Convert.ToInt32(InsertDocument.MagazynNadawczyId);

                throw new ArgumentException("Pole jest niedostępne dla tego typu dokumentu.");
            }
            // Always throws. The source warehouse can be changed only on the Sfera object itself.
            set => throw new InvalidOperationException(
                    "Magazyn nadawczy należy ustawiać poprzez pole magazynu w obiekcie Sfery"
                );
        }

        /// <summary>
        /// Pobiera i ustawia identyfikator magazynu odbiorczego (MM)
        /// </summary>
        /// <remarks>
        /// Cecha dostępna tylko dla niektórych typów dokumentu
        /// </remarks>
        /// <exception cref="System.ArgumentException">Jeżeli typ dokumentu nie obsługuje tej cechy</exception>
        public int DestinationWarehouseId
        {
            get
            {
                if (DocumentType == E_DocumentType.Invoice
                    || DocumentType == E_DocumentType.WM)
                    return Convert.ToInt32(InsertDocument.MagazynOdbiorczyId);

                throw new ArgumentException("Pole jest niedostępne dla tego typu dokumentu.");
            }
            set
            {
                // The same type rule as the getter applies: writing the destination warehouse on
                // any other document type throws before the COM object is touched.
                if (DocumentType == E_DocumentType.Invoice
                    || DocumentType == E_DocumentType.WM)
                    InsertDocument.MagazynOdbiorczyId = value;
                else
                    throw new ArgumentException("Pole jest niedostępne dla tego typu dokumentu.");
            }
        }

        /// <summary>
        /// Pobiera i ustawia włączenie automatycznego przeliczania dokumentu
        /// </summary>
        public bool AutoRecalculation
        {
            get { return InsertDocument.AutoPrzeliczanie; }
            set { InsertDocument.AutoPrzeliczanie = value; }
        }

        /// <summary>
        /// Pobiera i ustawia kurs waluty dokumentu
        /// </summary>
        public decimal CurrencyRate
        {
            get { return Convert.ToDecimal(InsertDocument.WalutaKurs); }
            set { InsertDocument.WalutaKurs = value; }
        }

        /// <summary>
        /// Pobiera i ustawia datę kursu waluty dokumentu
        /// </summary>
        public DateTime CurrencyRateDate
        {
            get { return Convert.ToDateTime(InsertDocument.WalutaDataKursu); }
            set { InsertDocument.WalutaDataKursu = value; }
        }
        #endregion M E M B E R S

        #endregion I M P L E M E N T A T I O N 
        #region I ' M  D I S P O S A B L E   ########################################

        /// <summary>
        /// Zwalnia zasoby nie zarządzane i prywatne obiekty
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // The finalizer has nothing left to do once the wrapper is disposed.
            GC.SuppressFinalize(this);
        }

        protected void Dispose(Boolean vrpDisposing)
        {
            if (!vrpDisposing)
                return;

            // Positions are disposed before the document's own COM object is handled. This works
            // only because the constructor always gives Positions a non-null list.
            foreach (I_DocumentPosition vrpPosition in Positions)
                vrpPosition.Dispose();

            // The COM object is released only when this wrapper is responsible for it, as set
            // through LoadedByInsertCOMObject.
            if (!LoadedByInsertCOMObject)
            {
                Cl_ComObjectManager.ReleaseObject(InsertDocument);
                // The reference is dropped once released, so the wrapper no longer points at the
                // COM object.
                InsertDocument = null;
            }
        }

        #region F I E L D S  ########################################
        private I_ObjectField vrcObjectField;
        #endregion F I E L D S

        #region D E s T R U C T O R   ########################################

        /// <summary>
        /// Destruktor instancji <see cref="Cl_SferaDocument"/> 
        /// </summary>
        ~Cl_SferaDocument()
        {
            // Positions and the COM object are left to their own finalizers for instances that
            // were never disposed explicitly.
            Dispose(false);
        }

        #endregion D E s T R U C T O R

        #endregion I ' M  D I S P O S A B L E
    }
}
