/*
 * Supplies a fixed five-entry list of product kinds for binding, through a non-generic enumerable.
 * The constructor builds the array once, and each GetEnumerator call passes that same array to a
 * new private enumerator, which walks it by index from before the first element.
 */
using System;
using System.Collections;
using elmeTia.Product.Utilities;

namespace elmeTia.Product.ComboboxHelpers
{
    public class Cl_ProductKindList : IEnumerable
    {
        private readonly Cl_ProductKind[] vrcProductTypeCollection;

        public Cl_ProductKindList()
        {
            // The first entry has id 0; each of the other ids comes from converting an
            // E_ProductType member to int.
            vrcProductTypeCollection = new[]
                                      {
										  new Cl_ProductKind(0, "(dowolny)"),
                                          new Cl_ProductKind(Convert.ToInt32(E_ProductType.Package), "Opakowanie"),
                                          new Cl_ProductKind(Convert.ToInt32(E_ProductType.Product), "Towar"),
                                          new Cl_ProductKind(Convert.ToInt32(E_ProductType.Service), "Usługa"),
										  new Cl_ProductKind(Convert.ToInt32(E_ProductType.Set), "Komplet")
                                      };
        }

        public IEnumerator GetEnumerator()
        {
            return new ProductTypeEnumerator(vrcProductTypeCollection);
        }

        private class ProductTypeEnumerator : IEnumerator, IEnumerable
        {
            private readonly Cl_ProductKind[] vrcProductTypeList;

            /// <summary>
            /// Starting at -1 puts the cursor before the first element, so the first MoveNext lands
            /// on index 0.
            /// </summary>
            private int vrlPosition = -1;

            public ProductTypeEnumerator(Cl_ProductKind[] vrpProductTypeList)
            {
                this.vrcProductTypeList = vrpProductTypeList;
            }

            /// <summary>
            /// Returns itself, so enumerating it again continues from the current position instead
            /// of restarting.
            /// </summary>
            public IEnumerator GetEnumerator()
            {
                return this;
            }

            public bool MoveNext()
            {
                vrlPosition++;
                // Returns false once the index passes the end, for example at index 5 with five
                // entries.
                return (vrlPosition < vrcProductTypeList.Length);
            }

            public void Reset()
            {
                vrlPosition = -1;
            }

            public object Current
            {
                get
                {
                    // Reading Current before MoveNext or after the end indexes out of range; the
                    // catch turns that into InvalidOperationException.
                    try
                    {
                        return vrcProductTypeList[vrlPosition];
                    }
                    catch (IndexOutOfRangeException)
                    {
                        throw new InvalidOperationException();
                    }
                }
            }
        }
    }
}
