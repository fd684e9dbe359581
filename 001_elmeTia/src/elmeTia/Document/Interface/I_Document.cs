using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using elmeTia.Controls.BaseForms.Interface;
using elmeTia.Document.Model;
using elmeTia.Document.Utilities;

namespace elmeTia.Document.Interface
{
    public interface I_Document : I_BaseList<Cl_DocumentModel>
    {
        /// <summary>
        /// Read-only prefilter, applied in addition to the settable date, type and warehouse
        /// filters below.
        /// </summary>
        Cl_DocumentFilter Prefilter{get;}
        /// <summary>
        /// A single Type alongside the Types collection; the two are separate members.
        /// </summary>
        E_Type Type { get; }
        /// <summary>
        /// Data od
        /// </summary>
        DateTime? DateFrom { get; set; }

        /// <summary>
        /// Data do
        /// </summary>
        DateTime? DateTo { get; set; }

        /// <summary>
        /// Typ dokumentu
        /// </summary>
        Collection<E_Type> Types { get; set; }

        /// <summary>
        /// Id wybranych magazynów
        /// </summary>
        IEnumerable<int> Warehouses { get; set; }
    }
}
