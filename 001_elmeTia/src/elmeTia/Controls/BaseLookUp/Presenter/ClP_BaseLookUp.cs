/*
 * Holds the lookup configuration that Cl_BaseLookUpEdit reads in its constructor. This covers the
 * ordered columns, the display and value field names, and the no-selection text. Derived
 * presenters supply those members through abstract properties and add columns from property
 * expressions. LoadDataSource fills the view's rows.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using elmeTia.Controls.BaseForms.Interface;

namespace elmeTia.Controls.BaseLookUp.Presenter
{
    /// <summary>
    /// Prezenter listy rozwijanej: kolumny listy, pole wyświetlane i pole wartości, tekst braku
    /// wyboru oraz wczytanie wierszy (LoadDataSource) do widoku.
    /// </summary>
    public abstract class ClP_BaseLookUp<T>
    {
        protected I_BaseList<T> vrcView;
        private readonly List<KeyValuePair<string, string>> vrcColumns = new List<KeyValuePair<string, string>>();

        protected ClP_BaseLookUp(I_BaseList<T> vrpView)
        {
            vrcView = vrpView;
        }

        /// <summary>
        /// Kolumny listy: nazwa pola i nagłówek, w kolejności dodania.
        /// </summary>
        internal IEnumerable<KeyValuePair<string, string>> Columns => vrcColumns;
        /// <summary>
        /// A null member gives a null field name rather than an exception.
        /// </summary>
        internal string DisplayField => DisplayMember?.Name;
        internal string ValueField => ValueMember?.Name;
        internal string NullTextValue => NullText;

        public abstract void LoadDataSource();

        protected void AddColumn(PropertyInfo vrpProperty, string vrpCaption)
        {
            vrcColumns.Add(new KeyValuePair<string, string>(vrpProperty.Name, vrpCaption));
        }

        protected void AddColumn<TProp>(Expression<Func<T, TProp>> vrpProperty, string vrpCaption)
        {
            AddColumn(GetProperty(vrpProperty), vrpCaption);
        }

        protected PropertyInfo GetProperty<TProp>(Expression<Func<T, TProp>> vrpProperty)
        {
            // For value-type properties, the lambda cast to object is wrapped in a Convert node: x
            // => (object)x.Id gives a UnaryExpression whose Operand is the member access.
            var vrlBody = vrpProperty.Body is UnaryExpression vrlConvert ? vrlConvert.Operand : vrpProperty.Body;
            // A body that is not a member access, or a member that is a field, makes a cast here
            // throw InvalidCastException.
            return (PropertyInfo)((MemberExpression)vrlBody).Member;
        }

        protected abstract PropertyInfo DisplayMember { get; }

        protected abstract PropertyInfo ValueMember { get; }

        protected abstract string NullText { get; }
    }
}
