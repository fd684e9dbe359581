using System.Collections.Generic;
using elmeTia.SystemInterfaces.Document;
using elmeTia.SystemInterfaces.SalesChance;
using InsERT;

namespace elmeTia.Document.Wrapper.SalesChance
{
    /// <summary>
    /// Klasa opakowująca ofertę szansy sprzedaży Sfery.
    /// </summary>
    class Cl_SferaOffer : I_Offer
    {
        public Cl_SferaOffer(Oferta vrpOffer)
        {
            Offer = vrpOffer;
            Positions = new List<I_DocumentPosition>();
        }

        internal Oferta Offer { get; }

        /// <summary>
        /// Pozycje oferty; fabryka podmienia listę przy każdej zmianie.
        /// </summary>
        public IEnumerable<I_DocumentPosition> Positions { get; set; }
    }
}
