/*
 * Creates, loads, saves and edits sales chances through the sphere held in vrcSfera, and returns
 * Cl_SferaSalesChance wrappers. Create and load-by-id both take SzanseSprzedazyManager from
 * vrcSfera and get a COM sales chance from it. They pass that object to LoadSalesChance(object)
 * and release the manager in a finally block. LoadSalesChance(object) builds every wrapper this
 * factory hands out: it attaches a Cl_SferaOffer and fills the offer's Positions from the COM
 * position collection. Adding and removing positions change the COM collection first and then
 * assign a new Positions list.
 */
using elmeTia.Document.Wrapper.Document;
using elmeTia.SystemInterfaces.Collection;
using elmeTia.SystemInterfaces.Document;
using elmeTia.SystemInterfaces.SalesChance;
using elmeTia.Utilities;
using elmeTia.Utilities.Sphere;
using System;
using System.Collections.Generic;

namespace elmeTia.Document.Wrapper.SalesChance
{
    public partial class Cl_SferaSalesChanceFactory : I_SalesChanceFactory
    {
        public Cl_SferaSalesChanceFactory()
        {
            // The sphere is built from Cl_ProgramProperties.SystemType only while vrcSfera is
            // still null.
            if (vrcSfera == null)
            {
                vrcSfera = new Cl_Sphere(Cl_ProgramProperties.SystemType);
            }
        }

        public I_SalesChance CreateSalesChance()
        {
            InsERT.SzanseSprzedazyManager vltSalesChanceManager = null;
            Cl_SferaSalesChance vltSferaSalesChance = null;

            try
            {
                vltSalesChanceManager = vrcSfera.SzanseSprzedazyManager;

                // DodajSzanse's result goes through the object overload, which only ever returns a
                // Cl_SferaSalesChance, so this cast holds.
                vltSferaSalesChance = (Cl_SferaSalesChance)LoadSalesChance(vltSalesChanceManager.DodajSzanse());

            }
            finally
            {
                // The manager is released even when adding or wrapping throws. The sales chance
                // itself belongs to the returned wrapper and is released when that wrapper is
                // disposed.
                Cl_ComObjectManager.ReleaseObject(vltSalesChanceManager);
            }

            return vltSferaSalesChance;
        }

        public I_SalesChance LoadSalesChance(int vrpSalesChanceId)
        {
            InsERT.SzanseSprzedazyManager vltSalesChanceManager = null;

            try
            {
                vltSalesChanceManager = vrcSfera.SzanseSprzedazyManager;

                // The return value is computed before finally runs, so the manager is released
                // only after the sales chance is wrapped.
                return LoadSalesChance(vltSalesChanceManager.WczytajSzanse(vrpSalesChanceId));

            }
            finally
            {
                Cl_ComObjectManager.ReleaseObject(vltSalesChanceManager);
            }
        }
        public I_SalesChance LoadSalesChance(object vrpSalesChance)
        {
            Cl_SferaSalesChance vltSalesChance;
            InsERT.SuPozycje vltSystemPositions = null;

            // Anything that is not an InsERT.SzansaSprzedazy, null included, goes to the
            // ArgumentException branch.
            if (vrpSalesChance is InsERT.SzansaSprzedazy)
            {
                try
                {
                    vltSalesChance = new Cl_SferaSalesChance(vrpSalesChance as InsERT.SzansaSprzedazy);
                    if (vltSalesChance.SalesChance == null)
                    {
                        throw new InvalidOperationException("Szansa sprzedaży nie istnieje");
                    }

                    // The offer wrapper is created before Oferta is checked, so Cl_SferaOffer
                    // receives whatever Oferta returns; the check below then throws when there is
                    // no offer.
                    vltSalesChance.Offer = new Cl_SferaOffer(vltSalesChance.SalesChance.Oferta);

                    if (vltSalesChance.SalesChance.Oferta == null)
                    {
                        throw new InvalidOperationException("Oferta szansy sprzedaży nie istnieje");
                    }

                    I_Offer vltOffer = vltSalesChance.Offer;

                    vltSystemPositions = ((Cl_SferaOffer)vltOffer).Offer.Pozycje;

                    List<I_DocumentPosition> vltPositions = new List<I_DocumentPosition>();
                    // The COM collection is indexed from 1 through Liczba. With Liczba 3 the loop
                    // reads items 1, 2 and 3; with Liczba 0 Positions is set to an empty list.
                    for (int i = 1; i <= vltSystemPositions.Liczba; i++)
                    {
                        Cl_SferaDocumentPosition vltPosition = new Cl_SferaDocumentPosition((InsERT.SuPozycja)vltSystemPositions[i]);
                        vltPositions.Add(vltPosition);
                    }

                    ((Cl_SferaOffer)vltOffer).Positions = vltPositions;

                    return vltSalesChance;
                }
                finally
                {
                    // Only the collection object is released here. Each SuPozycja stays referenced
                    // by its Cl_SferaDocumentPosition.
                    Cl_ComObjectManager.ReleaseObject(vltSystemPositions);
                }
            }
            else
            {
                throw new ArgumentException("Obiekt musi być typu InsERT.SzansaSprzedazy.");
            }
        }

        public void SaveSalesChance(I_SalesChance vrpSalesChance)
        {
            Cl_SferaSalesChance vltSalesChance = vrpSalesChance as Cl_SferaSalesChance;

            if (vltSalesChance != null)
            {
                // Zapisz persists the COM sales chance. Any other I_SalesChance implementation is
                // rejected with an exception rather than ignored.
                vltSalesChance.SalesChance.Zapisz();
            }
            else
            {
                throw new ArgumentException("Dokument musi być typu Cl_SferaSalesChance");
            }
        }

        public I_DocumentPosition AddPositionToSalesChance(I_SalesChance vrpSalesChance, int vrpSystemProductId)
        {
            Cl_SferaSalesChance vltSalesChance = vrpSalesChance as Cl_SferaSalesChance;

            if (vltSalesChance != null)
            {
                InsERT.SuPozycje vltSystemPositions = null;
                Cl_SferaDocumentPosition vltSystemPosition;
                List<I_DocumentPosition> vltPositions;

                try
                {
                    // This cast relies on LoadSalesChance having set Offer to a Cl_SferaOffer.
                    Cl_SferaOffer vltOffer = vltSalesChance.Offer as Cl_SferaOffer;
                    vltSystemPositions = vltOffer.Offer.Pozycje;

                    // Dodaj adds the product by its system id to the COM offer and returns the new
                    // row. The row is wrapped before the local list is touched.
                    vltSystemPosition = new Cl_SferaDocumentPosition((InsERT.SuPozycja)vltSystemPositions.Dodaj(vrpSystemProductId));

                    // A new list is built from the current Positions and assigned back instead of
                    // mutating the old one. With two positions, the offer ends up holding a fresh
                    // list of three.
                    vltPositions = new List<I_DocumentPosition>(vltOffer.Positions);
                    vltPositions.Add(vltSystemPosition);
                    vltOffer.Positions = vltPositions;

                    return vltSystemPosition;
                }
                finally
                {
                    Cl_ComObjectManager.ReleaseObject(vltSystemPositions);
                }
            }
            else
            {
                throw new ArgumentException("Dokument musi być typu Cl_SferaSalesChance");
            }
        }

        public void RemovePositionFromSalesChance(I_SalesChance vrpSalesChance, I_DocumentPosition vrpPosition)
        {
            Cl_SferaSalesChance vltSalesChance = vrpSalesChance as Cl_SferaSalesChance;
            Cl_SferaDocumentPosition vltSystemPosition = vrpPosition as Cl_SferaDocumentPosition;

            if (vltSalesChance != null)
            {
                if (vltSystemPosition != null)
                {
                    Cl_SferaOffer vltOffer = vltSalesChance.Offer as Cl_SferaOffer;

                    List<I_DocumentPosition> vltPositions =new List<I_DocumentPosition>( vltOffer.Positions);

                    // The row is deleted on the COM side first, so if Usun throws, Positions keeps
                    // its old list.
                    vltSystemPosition.InsertPosition.Usun();

                    // Remove matches with Equals on the wrapper. If no matching entry is in
                    // Positions, the copy is reassigned unchanged.
                    vltPositions.Remove(vrpPosition);

                    vltOffer.Positions = vltPositions;
                }
                else
                {
                    throw new ArgumentException("Pozycja musi być typu Cl_SferaDocumentPosition");
                }
            }
            else
            {
                throw new ArgumentException("Dokument musi być typu Cl_SferaSalesChance");
            }
        }

        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        public void Dispose(bool vrpDisposing)
        {
            if (!vrpDisposing)
                return;

            // Only the sphere is disposed here. Sales chances handed out keep their own COM
            // objects and are not touched.
            if (vrcSfera != null)
            {
                vrcSfera.Dispose();
            }
        }

        ~Cl_SferaSalesChanceFactory()
        {
            Dispose(false);
        }
    }
}
