/*
 * Look-up presenter for own-field definitions. Its view supplies the object type and the data
 * type, and LoadDataSource fetches the matching fields through ClM_ExtendedOwnField and hands them
 * to the view as a list. The base look-up then shows Name and stores Id.
 */
using System.Linq;
using System.Reflection;
using elmeTia.Controls.BaseForms.Interface;
using elmeTia.Controls.BaseLookUp.Presenter;
using elmeTia.Dictionary.ExtendedOwnField.Entity;
using elmeTia.Dictionary.ExtendedOwnField.Manager;
using elmeTia.Dictionary.ExtendedOwnField.Utilities;

namespace elmeTia.Dictionary.ExtendedOwnField.Presenter
{
    /// <summary>
    /// Widok listy pól własnych jednego rodzaju obiektu i typu danych.
    /// </summary>
    public interface I_ExtendedOwnFieldLookUp : I_BaseList<ClE_ExtendedOwnField>
    {
        /// <summary>
        /// Data type filter; 0 (Standard or All) means any type.
        /// </summary>
        E_ExtendedOwnFieldType FieldType { get; }

        E_ExtendedOwnFieldObjectType ObjectType { get; }
    }

    /// <summary>
    /// Lista pól własnych obiektu (ObjectType) danego typu (FieldType); pokazuje nazwę, wartością jest Id.
    /// </summary>
    public class ClP_ExtendedOwnFieldLookUpEdit : ClP_BaseLookUp<ClE_ExtendedOwnField>
    {
        public ClP_ExtendedOwnFieldLookUpEdit(I_ExtendedOwnFieldLookUp vrpView) : base(vrpView)
        {
            AddColumn(e => e.Name, "Nazwa pola");
        }

        public override void LoadDataSource()
        {
            // Cast back to the view interface that the constructor requires, to read the two
            // filters.
            var vrlView = (I_ExtendedOwnFieldLookUp)vrcView;
            // ToList materializes the query so the view gets a complete list; each call reloads it
            // from the database.
            vrcView.DataSource = new ClM_ExtendedOwnField().ExtendedFieldLoad(vrlView.ObjectType, vrlView.FieldType).ToList();
        }

        protected override PropertyInfo DisplayMember => GetProperty(e => e.Name);

        protected override PropertyInfo ValueMember => GetProperty(e => e.Id);

        protected override string NullText => "Wybierz pole własne";
    }
}
