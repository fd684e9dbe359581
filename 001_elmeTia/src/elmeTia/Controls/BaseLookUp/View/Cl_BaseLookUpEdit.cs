/*
 * Abstract lookup editor configured entirely by its presenter. The constructor copies the display
 * field, value field, null text and columns from the presenter into Properties. The rows are
 * loaded later, when the control is first created outside the designer, and the presenter puts
 * them through the DataSource property.
 */
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using elmeTia.Controls.BaseForms.Interface;
using elmeTia.Controls.BaseLookUp.Presenter;
using elmeTia.Controls.Utilities;

namespace elmeTia.Controls.BaseLookUp.View
{
    /// <summary>
    /// Lista rozwijana, której kolumny i wiersze dostarcza prezenter (CreatePresenter). Wiersze
    /// wczytuje przy pierwszym pokazaniu kontrolki, po ustawieniu jej właściwości.
    /// </summary>
    public abstract class Cl_BaseLookUpEdit<T> : LookUpEdit, I_BaseList<T>
    {
        protected ClP_BaseLookUp<T> vrcPresenter;
        private bool vrcLoaded;

        protected Cl_BaseLookUpEdit()
        {
            // This runs from the base constructor, before any derived constructor body.
            // CreatePresenter must not depend on fields that a derived constructor assigns.
            vrcPresenter = CreatePresenter();
            Properties.DisplayMember = vrcPresenter.DisplayField;
            Properties.ValueMember = vrcPresenter.ValueField;
            Properties.NullText = vrcPresenter.NullTextValue;
            foreach (var vrlColumn in vrcPresenter.Columns)
                Properties.Columns.Add(new LookUpColumnInfo(vrlColumn.Key, vrlColumn.Value, 0, FormatType.None, string.Empty, true, HorzAlignment.Near));
        }

        protected abstract ClP_BaseLookUp<T> CreatePresenter();

        public List<T> DataSource
        {
            // This returns null when no data source is set or when it is not a List<T>.
            get { return Properties.DataSource as List<T>; }
            set { Properties.DataSource = value; }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // The flag makes the load run at most once per instance and keeps the designer from
            // querying data.
            if (!vrcLoaded && !Cl_Utilities.IsInDesignMode())
            {
                vrcLoaded = true;
                vrcPresenter.LoadDataSource();
            }
        }
    }
}
