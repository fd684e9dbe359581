/*
 * Implements InsERT.UstawieniaWydruku as a plain holder of print options in auto-properties.
 * Related-print settings live in one field, settings, which the UstawieniaPowiazanego property and
 * the get_/set_ methods share. The methods ignore eTyp, so every related-print type reads and
 * writes the same value.
 */
namespace IssueManagement.Print.PrintDocumentSettings
{
    public class Cl_PrintSettings : InsERT.UstawieniaWydruku
    {
        #region Propreties

        public string Drukarka { get; set; }
        public bool DrukarkaDomyslSysOp { get; set; }
        public bool DrukujTylkoKopie { get; set; }
        public int IloscKopii { get; set; }
        public int StronaDo { get; set; }
        public int StronaOd { get; set; }
        public int WzorzecWydruku { get; set; }
        public bool DrukujDokumentGlowny { get; set; }

        public InsERT.UstawieniaWydrukuPowiazanego UstawieniaPowiazanego
        {
            get { return settings; }
            set { settings = value; }
        }

        #endregion Propreties

        #region Method

        /// <summary>
        /// Whatever eTyp is given, this overwrites the single stored value. Any value set earlier
        /// for another type is replaced.
        /// </summary>
        public void set_UstawieniaPowiazanego(InsERT.WydrkuPowiazanyTypEnum eTyp, InsERT.UstawieniaWydrukuPowiazanego ppUstawienia)
        {
            settings = ppUstawienia;
        }

        public InsERT.UstawieniaWydrukuPowiazanego get_UstawieniaPowiazanego(InsERT.WydrkuPowiazanyTypEnum eTyp)
        {
            return settings;
        }

        #endregion Method

        #region Fields

        /// <summary>
        /// This is null until one of the setters runs.
        /// </summary>
        private InsERT.UstawieniaWydrukuPowiazanego settings;

        #endregion Fields
    }
}
