using System;
using System.Collections;

namespace elmeTia.Product.ComboboxHelpers
{
    /// <summary>
    /// Lista statusów produktów do filtra produktów
    /// </summary>
    public class Cl_ProductStatusList : IEnumerable
    {
        /// <summary>
        /// Pole przechowujące statusy produktów
        /// </summary>
        private readonly Cl_ProductStatus[] vrcProductStatusCollection;

        /// <summary>
        /// Konstruktor listy statusów produktów w filtrze produktów
        /// </summary>
        public Cl_ProductStatusList()
        {
            // -1 is the "any" status, so 0 stays free to mean zero stock; the other codes must
            // match the values the filter sends to the query.
            this.vrcProductStatusCollection = new[]
                                              {
                                                  new Cl_ProductStatus(-1, "(dowolny)"),
                                                  new Cl_ProductStatus(0, "Zerowy"),
                                                  new Cl_ProductStatus(1, "Niezerowy"),
                                                  new Cl_ProductStatus(2, "Poniżej minimalnego"),
                                                  new Cl_ProductStatus(3, "Powyżej minimalnego")
                                              };
        }

        /// <summary>
        /// Metoda pobiera enumerator
        /// </summary>
        /// <returns>Metoda do przetwarzania kolekcji <see cref="ProductStatusEnumerator"/></returns>
        public IEnumerator GetEnumerator()
        {
            // A new enumerator on each call lets the combo enumerate the list more than once.
            return new ProductStatusEnumerator(this.vrcProductStatusCollection);
        }

        /// <summary>
        /// Klasa Enumerator określonego typu danych
        /// </summary>
        private class ProductStatusEnumerator : IEnumerator, IEnumerable
        {
            /// <summary>
            /// Pole przechowujące listę statusów produktu
            /// </summary>
            private readonly Cl_ProductStatus[] vrcProductStatusList;

            /// <summary>
            /// Pole przechowujące aktualną pozycję w Enumeratorze
            /// </summary>
            private int vrlPosition = -1;

            /// <summary>
            /// Konstruktor listy statusów produktów w filtrze produktów
            /// </summary>
            /// <param name="vrpProductStatusList">Parametr lista statusów produktów</param>
            public ProductStatusEnumerator(Cl_ProductStatus[] vrpProductStatusList)
            {
                // The array is shared with the list, not copied; the list never changes it after
                // construction.
                this.vrcProductStatusList = vrpProductStatusList;
            }

            /// <summary>
            /// Metoda pobiera Enumerator
            /// </summary>
            /// <returns>Zwraca obiekt <see cref="IEnumerator"/></returns>
            public IEnumerator GetEnumerator()
            {
                // Returns itself, so enumerating this object again continues from the current
                // position unless Reset is called.
                return this;
            }

            /// <summary>
            /// Metoda przenosi pozycję enumeratora na nową lokację.
            /// </summary>
            /// <returns>true, jeśli pozycja mieści się w kolekcji</returns>
            public bool MoveNext()
            {
                this.vrlPosition++;
                // False once the position reaches the length; for five statuses positions 0 to 4
                // are valid.
                return this.vrlPosition < this.vrcProductStatusList.Length;
            }

            /// <summary>
            /// Metoda ustawia enumerator na jego początkowej pozycji albo przed pierwszym elementem w kolekcji.
            /// </summary>
            public void Reset()
            {
                // Moves back before the first item, so the next MoveNext returns the first status
                // again.
                this.vrlPosition = -1;
            }

            /// <summary>
            /// Aktualny statusy produktu.
            /// </summary>
            public object Current
            {
                get
                {
                    try
                    {
                        return this.vrcProductStatusList[this.vrlPosition];
                    }
                    catch (IndexOutOfRangeException)
                    {
                        // An index out of range becomes InvalidOperationException, so a caller
                        // reading Current at the wrong time gets the error the IEnumerator
                        // contract defines.
                        throw new InvalidOperationException();
                    }
                }
            }
        }
    }
}
