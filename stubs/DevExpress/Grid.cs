// Stand-in for DevExpress written for this project: the grid (GridControl over a DataGridView, GridView
// with row handles, columns, sorting, focus and hit tests) as the project's code calls it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Imitates the DevExpress grid on top of a WinForms DataGridView. GridView orders the source
    /// rows into a list whose positions serve as row handles, grouped columns first and then
    /// SortInfo. GridControl rebuilds its columns and rows from that list in a queued BeginInvoke
    /// when data, columns or sorting change. The focused row follows a BindingSource's Position in
    /// both directions, and a flag stops each side from echoing the other. Most option classes only
    /// store their flags.
    /// </summary>
    public class ControlNavigator
    {
        /// <summary>
        /// ControlNavigator holds only a Margin, and nothing here draws a navigator, whereas
        /// DevExpress can show an embedded navigator with record buttons.
        /// </summary>
        public Padding Margin { get; set; }
    }
}

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode { Default, Value, Custom }

    public class ViewRepositoryCollection : ChangeNotifyingCollection<BaseView> { }

    /// <summary>
    /// Shows the rows of DataSource through the visible columns of its MainView (a GridView). Row handles are
    /// the rows' positions on screen; the focused row follows the data source's BindingSource position.
    /// </summary>
    public class GridControl : DataGridView, ISupportInitialize
    {
        internal const int InvalidRowHandle = int.MinValue;
        private static readonly Bitmap vrsBlank = new Bitmap(1, 1);

        private object vrcDataSource;
        private BaseView vrcMainView;
        private IBindingList vrcWatched;
        private ToolTipController vrcToolTipController;
        private int vrcInit;
        private bool vrcUpdatingUi, vrcUiQueued, vrcLoaded;
        private readonly HashSet<DataGridViewColumn> vrcToggled = new HashSet<DataGridViewColumn>();

        public GridControl()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            AutoGenerateColumns = false;
            RowHeadersVisible = false;
            MultiSelect = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            BackgroundColor = SystemColors.Window;
            ShowCellToolTips = false;
            ViewCollection = new ViewRepositoryCollection();
            RepositoryItems = new RepositoryItemCollection();
            EmbeddedNavigator = new ControlNavigator();
            DataError += (s, e) => e.ThrowException = false;
        }

        public event EventHandler Load;

        public new object DataSource
        {
            get => vrcDataSource;
            set
            {
                if (vrcDataSource is BindingSource vrlOld) vrlOld.PositionChanged -= OnPositionChanged;
                if (vrcWatched != null) vrcWatched.ListChanged -= OnListChanged;
                vrcDataSource = value;
                vrcWatched = ValueHelper.GetList(value) as IBindingList;
                if (vrcWatched != null) vrcWatched.ListChanged += OnListChanged;
                if (value is BindingSource vrlNew) vrlNew.PositionChanged += OnPositionChanged;
                DataChanged(true);
            }
        }

        public BaseView MainView
        {
            get => vrcMainView;
            set
            {
                vrcMainView = value;
                if (value != null)
                {
                    value.GridControl = this;
                    if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                }
                DataChanged(true);
            }
        }

        public ViewRepositoryCollection ViewCollection { get; }
        public RepositoryItemCollection RepositoryItems { get; }
        public ControlNavigator EmbeddedNavigator { get; }

        public ToolTipController ToolTipController
        {
            get => vrcToolTipController;
            set
            {
                vrcToolTipController?.Detach(this);
                vrcToolTipController = value;
                vrcToolTipController?.Attach(this);
            }
        }

        private GridView View => vrcMainView as GridView;

        /// <summary>
        /// Any point inside the control gives the main view because this stub has no detail views;
        /// DevExpress returns whichever view lies under the point.
        /// </summary>
        public BaseView GetViewAt(Point vrpPoint) => ClientRectangle.Contains(vrpPoint) ? vrcMainView : null;

        /// <summary>Reads the data source again and shows it; a BindingSource re-reads a plain list under it first.</summary>
        public void RefreshDataSource()
        {
            (vrcDataSource as BindingSource)?.ResetBindings(false);
            DataChanged(true);
        }

        /// <summary>Shows the visible columns and rows as printable pages in a preview window.</summary>
        public void ShowPrintPreview()
        {
            var vrlView = View;
            if (vrlView == null) return;
            vrlView.EnsureRows();
            var vrlColumns = vrlView.VisibleColumns();
            var vrlPages = PageLayout.Table(vrlColumns.Select(c => c.GetCaption()).ToList(), vrlColumns.Select(c => c.Width).ToList(),
                Enumerable.Range(0, vrlView.RowCount).Select(h => vrlColumns.Select(c => c.GetDisplayText(vrlView.GetRow(h))).ToList()).ToList());
            PreviewWindow.Show(FindForm(), Name, vrlPages, () => PrintOut.Write(vrlPages, Name, null));
        }

        void ISupportInitialize.BeginInit() => vrcInit++;

        void ISupportInitialize.EndInit()
        {
            if (--vrcInit <= 0) { vrcInit = 0; DataChanged(true); }
        }

        internal bool Initializing => vrcInit > 0 || (View?.Initializing ?? false);

        internal IList GetList() => ValueHelper.GetList(vrcDataSource);

        internal PropertyDescriptorCollection GetItemProperties()
        {
            if (vrcDataSource is ITypedList vrlTyped) return vrlTyped.GetItemProperties(null);
            var vrlList = GetList();
            if (vrlList is ITypedList vrlTypedList) return vrlTypedList.GetItemProperties(null);
            return vrlList.Count > 0 && vrlList[0] != null ? TypeDescriptor.GetProperties(vrlList[0]) : PropertyDescriptorCollection.Empty;
        }

        /// <summary>Marks the rows (or only the layout) stale and redraws when the control can.</summary>
        internal void DataChanged(bool vrpRows)
        {
            if (vrpRows) View?.InvalidateRows();
            if (Initializing) return;
            if (IsHandleCreated && !vrcUiQueued)
            {
                vrcUiQueued = true;
                // An error here goes where WinForms sends one from a BeginInvoke (Mono would keep it unseen).
                BeginInvoke((Action)(() =>
                {
                    vrcUiQueued = false;
                    try { RebuildUi(); }
                    catch (Exception vrlError) { Application.OnThreadException(vrlError); }
                }));
            }
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged && View != null && !View.RowsInvalid)
            {
                int vrlHandle = View.GetRowHandle(e.NewIndex);
                if (vrlHandle >= 0) UpdateRow(vrlHandle);
                return;
            }
            DataChanged(true);
        }

        private void OnPositionChanged(object sender, EventArgs e)
        {
            if (vrcUpdatingUi || View == null) return;
            View.FocusFromPosition(((BindingSource)sender).Position);
        }

        internal void SyncPosition(int vrpHandle)
        {
            if (!(vrcDataSource is BindingSource vrlSource) || View == null) return;
            int vrlIndex = View.GetDataSourceRowIndex(vrpHandle);
            if (vrlIndex < 0 || vrlIndex >= vrlSource.Count || vrlSource.Position == vrlIndex) return;
            bool vrlOld = vrcUpdatingUi;
            vrcUpdatingUi = true;
            try { vrlSource.Position = vrlIndex; }
            finally { vrcUpdatingUi = vrlOld; }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            RebuildUi();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (vrcLoaded) return;
            vrcLoaded = true;
            View?.EnsureRows();
            Load?.Invoke(this, EventArgs.Empty);
        }

        private void RebuildUi()
        {
            var vrlView = View;
            if (vrlView == null || Initializing) return;
            vrlView.EnsureRows();
            vrcUpdatingUi = true;
            try
            {
                Rows.Clear();
                Columns.Clear();
                vrcToggled.Clear();
                var vrlProperties = GetItemProperties();
                foreach (var vrlColumn in vrlView.VisibleColumns())
                {
                    var vrlProperty = vrlProperties.Find(vrlColumn.FieldName ?? string.Empty, true);
                    DataGridViewColumn vrlUi;
                    if (vrlColumn.ColumnEdit is RepositoryItemImageComboBox)
                        vrlUi = new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Normal, DefaultCellStyle = { NullValue = vrsBlank } };
                    else if (vrlColumn.ColumnEdit is RepositoryItemCheckEdit || vrlProperty?.PropertyType == typeof(bool) || vrlProperty?.PropertyType == typeof(bool?))
                        vrlUi = new DataGridViewCheckBoxColumn();
                    else
                        vrlUi = new DataGridViewTextBoxColumn();
                    vrlUi.HeaderText = vrlColumn.GetCaption();
                    vrlUi.Name = vrlColumn.Name ?? vrlColumn.FieldName;
                    vrlUi.Tag = vrlColumn;
                    vrlUi.FillWeight = Math.Max(1, vrlColumn.Width);
                    vrlUi.MinimumWidth = 10;
                    vrlUi.SortMode = DataGridViewColumnSortMode.Programmatic;
                    vrlUi.ReadOnly = !vrlView.CanEdit(vrlColumn, vrlProperty);
                    if (vrlUi is DataGridViewCheckBoxColumn && !vrlUi.ReadOnly)
                    {
                        vrcToggled.Add(vrlUi);
                        vrlUi.ReadOnly = true;
                    }
                    var vrlSort = vrlView.SortInfo.FirstOrDefault(s => s.Column == vrlColumn);
                    vrlUi.HeaderCell.SortGlyphDirection = vrlSort == null ? SortOrder.None
                        : vrlSort.SortOrder == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.Ascending;
                    Columns.Add(vrlUi);
                }
                ReadOnly = !vrlView.OptionsBehavior.Editable;
                for (int h = 0; h < vrlView.RowCount; h++)
                    Rows.Add(CellValues(vrlView.GetRow(h)));
                ShowFocus();
            }
            finally { vrcUpdatingUi = false; }
        }

        private object[] CellValues(object vrpRow)
            => Columns.Cast<DataGridViewColumn>().Select(c => CellValue((GridColumn)c.Tag, vrpRow)).ToArray();

        private static object CellValue(GridColumn vrpColumn, object vrpRow)
        {
            var vrlValue = vrpColumn.GetValue(vrpRow);
            if (vrpColumn.ColumnEdit is RepositoryItemImageComboBox vrlImages) return vrlImages.GetImage(vrlValue) ?? vrsBlank;
            if (vrlValue is bool) return vrlValue;
            if (vrpColumn.ColumnEdit is RepositoryItemCheckEdit) return ValueHelper.ToBool(vrlValue);
            return vrpColumn.DisplayFormat.Format(vrlValue);
        }

        internal void UpdateRow(int vrpHandle)
        {
            if (vrpHandle < 0 || vrpHandle >= Rows.Count || View == null) return;
            bool vrlOld = vrcUpdatingUi;
            vrcUpdatingUi = true;
            try
            {
                var vrlValues = CellValues(View.GetRow(vrpHandle));
                for (int i = 0; i < vrlValues.Length; i++) Rows[vrpHandle].Cells[i].Value = vrlValues[i];
            }
            finally { vrcUpdatingUi = vrlOld; }
        }

        /// <summary>Puts the current cell on the view's focused row and scrolls it into sight.</summary>
        internal void ShowFocus()
        {
            var vrlView = View;
            if (vrlView == null || Columns.Count == 0) return;
            int vrlHandle = vrlView.FocusedRowHandle;
            if (vrlHandle < 0 || vrlHandle >= Rows.Count) return;
            bool vrlOld = vrcUpdatingUi;
            vrcUpdatingUi = true;
            try
            {
                var vrlColumn = CurrentCell?.ColumnIndex ?? 0;
                if (CurrentCell == null || CurrentCell.RowIndex != vrlHandle)
                    CurrentCell = Rows[vrlHandle].Cells[Math.Min(Math.Max(vrlColumn, 0), Columns.Count - 1)];
            }
            catch (InvalidOperationException) { }
            finally { vrcUpdatingUi = vrlOld; }
            ScrollTo(vrlHandle);
        }

        internal void ScrollTo(int vrpHandle)
        {
            if (vrpHandle < 0 || vrpHandle >= Rows.Count || !IsHandleCreated) return;
            try
            {
                if (!Rows[vrpHandle].Displayed) FirstDisplayedScrollingRowIndex = vrpHandle;
            }
            catch (InvalidOperationException) { }
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            if (!vrcUpdatingUi && CurrentCell != null && View != null) View.FocusedRowHandle = CurrentCell.RowIndex;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && View != null)
            {
                var vrlHit = HitTest(e.X, e.Y);
                if (vrlHit.RowIndex >= 0) View.FocusedRowHandle = vrlHit.RowIndex;
            }
            base.OnMouseDown(e);
        }

        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnColumnHeaderMouseClick(e);
            // In this stub, a left click sorts by the column, and a Control-click adds it to the
            // existing sort; DevExpress uses Shift-click to add a sort column and Control-click to
            // clear a column's sort.
            if (e.Button == MouseButtons.Left && e.ColumnIndex >= 0 && View != null)
                View.SortByUser((GridColumn)Columns[e.ColumnIndex].Tag, (ModifierKeys & Keys.Control) != 0);
        }

        /// <summary>Editable check-box cells are toggled here (a click or Space), the same way on every runtime.</summary>
        private void Toggle(int vrpRow, int vrpColumn)
        {
            if (vrpRow < 0 || vrpColumn < 0 || !vrcToggled.Contains(Columns[vrpColumn]) || View == null) return;
            View.SetRowCellValue(vrpRow, (GridColumn)Columns[vrpColumn].Tag, !ValueHelper.ToBool(Rows[vrpRow].Cells[vrpColumn].Value));
        }

        protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseClick(e);
            if (e.Button == MouseButtons.Left) Toggle(e.RowIndex, e.ColumnIndex);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space && CurrentCell != null && vrcToggled.Contains(Columns[CurrentCell.ColumnIndex]))
            {
                Toggle(CurrentCell.RowIndex, CurrentCell.ColumnIndex);
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellValueChanged(e);
            if (vrcUpdatingUi || e.RowIndex < 0 || e.ColumnIndex < 0 || View == null) return;
            var vrlColumn = (GridColumn)Columns[e.ColumnIndex].Tag;
            View.SetRowCellValue(e.RowIndex, vrlColumn, Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
        }

        internal GridHitInfo CalcHitInfo(Point vrpPoint)
        {
            var vrlHit = HitTest(vrpPoint.X, vrpPoint.Y);
            var vrlColumn = vrlHit.ColumnIndex >= 0 && vrlHit.ColumnIndex < Columns.Count ? (GridColumn)Columns[vrlHit.ColumnIndex].Tag : null;
            int vrlRow = vrlHit.RowIndex >= 0 && vrlHit.Type == DataGridViewHitTestType.Cell ? vrlHit.RowIndex : InvalidRowHandle;
            return new GridHitInfo(vrlRow, vrlColumn);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (vrcWatched != null) vrcWatched.ListChanged -= OnListChanged;
                if (vrcDataSource is BindingSource vrlSource) vrlSource.PositionChanged -= OnPositionChanged;
                vrcToolTipController?.Detach(this);
            }
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        private int vrcInit;
        public string Name { get; set; }
        public GridControl GridControl { get; set; }
        internal bool Initializing => vrcInit > 0;
        void ISupportInitialize.BeginInit() => vrcInit++;
        void ISupportInitialize.EndInit()
        {
            if (--vrcInit <= 0) { vrcInit = 0; GridControl?.DataChanged(true); }
        }
    }

    /// <summary>Asks the owner to compare two values of a column whose SortMode is Custom. Result is for
    /// ascending order (negative: Value1 first); the view reverses it for a descending sort.</summary>
    public class CustomColumnSortEventArgs : EventArgs
    {
        internal CustomColumnSortEventArgs(GridColumn vrpColumn, object vrpValue1, object vrpValue2, ColumnSortOrder vrpOrder)
        {
            Column = vrpColumn;
            Value1 = vrpValue1;
            Value2 = vrpValue2;
            SortOrder = vrpOrder;
        }
        public GridColumn Column { get; }
        public object Value1 { get; }
        public object Value2 { get; }
        public ColumnSortOrder SortOrder { get; }
        public int Result { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Of these flags, only Editable is read in this stub; AllowAddRows, AllowDeleteRows and
    /// AutoExpandAllGroups are stored and have no effect, unlike their DevExpress counterparts.
    /// </summary>
    public class GridOptionsBehavior
    {
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public bool AutoExpandAllGroups { get; set; }
        public bool Editable { get; set; } = true;
    }

    /// <summary>
    /// These flags are only stored, so they change nothing; DevExpress uses them to allow or forbid
    /// dragging columns, filtering, grouping and hiding columns from the user interface.
    /// </summary>
    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
    }

    /// <summary>
    /// The flag is only stored, and no master-detail rows are ever shown, unlike DevExpress, where
    /// master rows can expand into detail views.
    /// </summary>
    public class GridOptionsDetail
    {
        public bool EnableMasterViewMode { get; set; } = true;
    }

    /// <summary>
    /// No column, footer or group panel menus are shown in this stub, whatever these flags hold; in
    /// DevExpress they enable those right-click menus.
    /// </summary>
    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
    }

    /// <summary>
    /// These flags are only stored; the DataGridView's full-row selection highlight is the same
    /// either way.
    /// </summary>
    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
    }

    /// <summary>
    /// No auto filter row or group panel is drawn in this stub, though DevExpress shows both when
    /// these flags are true.
    /// </summary>
    public class GridOptionsView
    {
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
    }

    /// <summary>The rows of the grid's data source in display order (grouped columns first, then SortInfo).</summary>
    public class GridView : BaseView
    {
        private List<object> vrcRows = new List<object>();
        private List<int> vrcSourceIndex = new List<int>();
        private bool vrcRowsInvalid = true;
        private int vrcFocused;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            SortInfo = new GridColumnSortInfoCollection();
            SortInfo.Changed += () => GridControl?.DataChanged(true);
        }

        public event EventHandler StartSorting;
        public event CustomColumnSortEventHandler CustomColumnSort;

        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; }
        /// <summary>
        /// GroupCount is only stored here; row order comes from the columns' GroupIndex and does
        /// not depend on this count.
        /// </summary>
        public int GroupCount { get; set; }
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        public int RowCount { get { EnsureRows(); return vrcRows.Count; } }

        public int FocusedRowHandle
        {
            get
            {
                EnsureRows();
                return vrcRows.Count == 0 ? GridControl.InvalidRowHandle : Math.Min(Math.Max(vrcFocused, 0), vrcRows.Count - 1);
            }
            set
            {
                EnsureRows();
                if (value < 0 || value >= vrcRows.Count) return;
                vrcFocused = value;
                GridControl?.SyncPosition(value);
                GridControl?.ShowFocus();
            }
        }

        public object GetRow(int vrpRowHandle)
        {
            EnsureRows();
            return vrpRowHandle >= 0 && vrpRowHandle < vrcRows.Count ? vrcRows[vrpRowHandle] : null;
        }

        /// <summary>The handle of the row at this index of the data source list.</summary>
        public int GetRowHandle(int vrpDataSourceIndex)
        {
            EnsureRows();
            int vrlHandle = vrcSourceIndex.IndexOf(vrpDataSourceIndex);
            return vrlHandle >= 0 ? vrlHandle : GridControl.InvalidRowHandle;
        }

        internal int GetDataSourceRowIndex(int vrpRowHandle)
        {
            EnsureRows();
            return vrpRowHandle >= 0 && vrpRowHandle < vrcSourceIndex.Count ? vrcSourceIndex[vrpRowHandle] : -1;
        }

        public void SetRowCellValue(int vrpRowHandle, GridColumn vrpColumn, object vrpValue)
        {
            var vrlRow = GetRow(vrpRowHandle);
            var vrlProperty = vrpColumn?.FindProperty(vrlRow);
            if (vrlProperty == null || vrlProperty.IsReadOnly) return;
            var vrlType = Nullable.GetUnderlyingType(vrlProperty.PropertyType) ?? vrlProperty.PropertyType;
            try
            {
                if (vrpValue == null || vrpValue is DBNull || vrlType.IsInstanceOfType(vrpValue)) vrlProperty.SetValue(vrlRow, vrpValue is DBNull ? null : vrpValue);
                else if (vrpValue is string vrlText) vrlProperty.SetValue(vrlRow, vrlProperty.Converter.ConvertFromString(null, CultureInfo.CurrentCulture, vrlText));
                else vrlProperty.SetValue(vrlRow, Convert.ChangeType(vrpValue, vrlType, CultureInfo.CurrentCulture));
            }
            catch (Exception vrlError) when (vrlError is FormatException || vrlError is InvalidCastException || vrlError is NotSupportedException || vrlError is ArgumentException) { }
            GridControl?.UpdateRow(vrpRowHandle);
        }

        /// <summary>Reads the data source again, keeping the focused row.</summary>
        public void RefreshData() => GridControl?.DataChanged(true);

        public void MakeRowVisible(int vrpRowHandle) => GridControl?.ScrollTo(vrpRowHandle);

        public GridHitInfo CalcHitInfo(Point vrpPoint)
            => GridControl?.CalcHitInfo(vrpPoint) ?? new GridHitInfo(GridControl.InvalidRowHandle, null);

        internal bool RowsInvalid => vrcRowsInvalid;

        internal void InvalidateRows() => vrcRowsInvalid = true;

        internal List<GridColumn> VisibleColumns()
            => Columns.Select((c, i) => new { c, i }).Where(x => x.c.Visible)
                .OrderBy(x => x.c.VisibleIndex).ThenBy(x => x.i).Select(x => x.c).ToList();

        internal bool CanEdit(GridColumn vrpColumn, PropertyDescriptor vrpProperty)
            => OptionsBehavior.Editable && vrpColumn.OptionsColumn.AllowEdit && !vrpColumn.OptionsColumn.ReadOnly
               && vrpProperty != null && !vrpProperty.IsReadOnly && !(vrpColumn.ColumnEdit is RepositoryItemImageComboBox);

        internal void FocusFromPosition(int vrpPosition)
        {
            int vrlHandle = GetRowHandle(vrpPosition);
            if (vrlHandle < 0) return;
            vrcFocused = vrlHandle;
            GridControl?.ShowFocus();
        }

        internal void EnsureRows()
        {
            if (!vrcRowsInvalid || GridControl == null) return;
            vrcRowsInvalid = false;
            var vrlFocusedRow = vrcFocused >= 0 && vrcFocused < vrcRows.Count ? vrcRows[vrcFocused] : null;
            var vrlList = GridControl.GetList();
            // Grouped columns only order the rows in this stub and no group rows are made, so
            // every handle is a data row; DevExpress inserts group rows with negative handles.
            var vrlKeys = Columns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex)
                .Select(c => new GridColumnSortInfo(c, SortInfo.FirstOrDefault(s => s.Column == c)?.SortOrder ?? ColumnSortOrder.Ascending))
                .Concat(SortInfo.Where(s => s.Column != null && s.Column.GroupIndex < 0 && s.SortOrder != ColumnSortOrder.None))
                .ToList();
            var vrlIndex = Enumerable.Range(0, vrlList.Count).ToList();
            if (vrlKeys.Count > 0)
            {
                var vrlComparer = Comparer<int>.Create((a, b) => CompareRows(vrlList[a], vrlList[b], vrlKeys));
                vrlIndex = vrlIndex.OrderBy(i => i, vrlComparer).ToList();
            }
            vrcSourceIndex = vrlIndex;
            vrcRows = vrlIndex.Select(i => vrlList[i]).ToList();
            int vrlKept = vrlFocusedRow == null ? -1 : vrcRows.IndexOf(vrlFocusedRow);
            vrcFocused = vrlKept >= 0 ? vrlKept : Math.Max(0, Math.Min(vrcFocused, vrcRows.Count - 1));
            if (vrcRows.Count > 0) GridControl.SyncPosition(vrcFocused);
        }

        private int CompareRows(object vrpA, object vrpB, List<GridColumnSortInfo> vrpKeys)
        {
            foreach (var vrlKey in vrpKeys)
            {
                object vrlA = vrlKey.Column.GetValue(vrpA), vrlB = vrlKey.Column.GetValue(vrpB);
                int vrlResult;
                var vrlArgs = new CustomColumnSortEventArgs(vrlKey.Column, vrlA, vrlB, vrlKey.SortOrder);
                if (vrlKey.Column.SortMode == ColumnSortMode.Custom && CustomColumnSort != null)
                {
                    CustomColumnSort(this, vrlArgs);
                    vrlResult = vrlArgs.Handled ? vrlArgs.Result : CompareValues(vrlA, vrlB);
                }
                else vrlResult = CompareValues(vrlA, vrlB);
                if (vrlKey.SortOrder == ColumnSortOrder.Descending) vrlResult = -vrlResult;
                if (vrlResult != 0) return vrlResult;
            }
            return 0;
        }

        private static int CompareValues(object vrpA, object vrpB)
        {
            bool vrlNullA = vrpA == null || vrpA is DBNull, vrlNullB = vrpB == null || vrpB is DBNull;
            if (vrlNullA || vrlNullB) return vrlNullA == vrlNullB ? 0 : vrlNullA ? -1 : 1;
            if (vrpA.GetType() == vrpB.GetType() && vrpA is IComparable vrlComparable) return vrlComparable.CompareTo(vrpB);
            return string.Compare(Convert.ToString(vrpA, CultureInfo.CurrentCulture), Convert.ToString(vrpB, CultureInfo.CurrentCulture), StringComparison.CurrentCulture);
        }

        /// <summary>A click on a column header: raise StartSorting, then sort by that column (toggling its order).</summary>
        internal void SortByUser(GridColumn vrpColumn, bool vrpAdd)
        {
            if (vrpColumn == null) return;
            StartSorting?.Invoke(this, EventArgs.Empty);
            var vrlOld = SortInfo.FirstOrDefault(s => s.Column == vrpColumn);
            var vrlOrder = vrlOld?.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            var vrlNew = (vrpAdd ? SortInfo.Where(s => s.Column != vrpColumn) : Enumerable.Empty<GridColumnSortInfo>()).ToList();
            vrlNew.Add(new GridColumnSortInfo(vrpColumn, vrlOrder));
            SortInfo.Replace(vrlNew);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>
    /// This hit info carries only a row handle and a column; DevExpress's hit info also tells which
    /// part of the grid was hit, such as a header, a cell or a group row.
    /// </summary>
    public class GridHitInfo
    {
        internal GridHitInfo(int vrpRowHandle, GridColumn vrpColumn)
        {
            RowHandle = vrpRowHandle;
            Column = vrpColumn;
        }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public override string ToString() => $"GridHitInfo Row={RowHandle} Column={Column?.Name}";
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum AutoFilterCondition { Default, Contains }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool ShowInExpressionEditor { get; set; } = true;
    }

    /// <summary>
    /// AutoFilterCondition is stored only, since this stub has no auto filter row to apply it to.
    /// </summary>
    public class OptionsColumnFilter
    {
        public AutoFilterCondition AutoFilterCondition { get; set; }
    }

    /// <summary>A column: which field it shows (FieldName), how (Caption, DisplayFormat, ColumnEdit) and where (VisibleIndex).</summary>
    public class GridColumn
    {
        private string vrcCaption = string.Empty, vrcFieldName = string.Empty;
        private int vrcVisibleIndex = -1, vrcWidth = 75, vrcGroupIndex = -1;
        private RepositoryItem vrcEdit;
        private ColumnSortMode vrcSortMode;
        private PropertyDescriptor vrcProperty;
        private Type vrcPropertyOf;

        public GridColumn()
        {
            DisplayFormat = new FormatInfo();
            DisplayFormat.Changed += Changed;
        }

        internal GridView View { get; set; }

        public string Name { get; set; }
        public string Caption { get => vrcCaption; set { vrcCaption = value ?? string.Empty; Changed(); } }
        public string FieldName { get => vrcFieldName; set { vrcFieldName = value ?? string.Empty; vrcPropertyOf = null; Changed(); } }
        public int Width { get => vrcWidth; set { vrcWidth = value; Changed(); } }
        public int GroupIndex { get => vrcGroupIndex; set { vrcGroupIndex = value; View?.GridControl?.DataChanged(true); } }
        public ColumnSortMode SortMode { get => vrcSortMode; set { vrcSortMode = value; View?.GridControl?.DataChanged(true); } }
        public RepositoryItem ColumnEdit { get => vrcEdit; set { vrcEdit = value; Changed(); } }
        public FormatInfo DisplayFormat { get; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();

        public bool Visible
        {
            get => vrcVisibleIndex >= 0;
            set
            {
                if (value == Visible) return;
                vrcVisibleIndex = value ? 10000 : -1;
                Changed();
            }
        }

        public int VisibleIndex { get => vrcVisibleIndex; set { vrcVisibleIndex = value < 0 ? -1 : value; Changed(); } }

        private void Changed() => View?.GridControl?.DataChanged(false);

        internal string GetCaption()
            => vrcCaption.Length > 0 ? vrcCaption : Regex.Replace(vrcFieldName, "(?<=[a-z])(?=[A-Z])", " ");

        internal PropertyDescriptor FindProperty(object vrpRow)
        {
            if (vrpRow == null) return null;
            var vrlType = vrpRow.GetType();
            if (vrcPropertyOf != vrlType || vrpRow is ICustomTypeDescriptor)
            {
                vrcProperty = TypeDescriptor.GetProperties(vrpRow).Find(vrcFieldName, true);
                vrcPropertyOf = vrlType;
            }
            return vrcProperty;
        }

        internal object GetValue(object vrpRow) => FindProperty(vrpRow)?.GetValue(vrpRow);

        internal string GetDisplayText(object vrpRow)
        {
            var vrlValue = GetValue(vrpRow);
            if (vrcEdit is RepositoryItemImageComboBox vrlImages)
            {
                var vrlItem = vrlImages.FindItem(vrlValue);
                return vrlItem != null && !string.IsNullOrEmpty(vrlItem.Description) ? vrlItem.Description : Convert.ToString(vrlValue, CultureInfo.CurrentCulture);
            }
            if (vrlValue is bool vrlFlag) return vrlFlag ? "Tak" : "Nie";
            return DisplayFormat.Format(vrlValue);
        }
    }

    public class GridColumnCollection : ChangeNotifyingCollection<GridColumn>
    {
        private readonly GridView vrcView;
        internal GridColumnCollection(GridView vrpView)
        {
            vrcView = vrpView;
            Changed += () => vrcView.GridControl?.DataChanged(false);
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            item.View = vrcView;
            base.InsertItem(index, item);
        }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn vrpColumn, ColumnSortOrder vrpSortOrder)
        {
            Column = vrpColumn;
            SortOrder = vrpSortOrder;
        }
        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }

    public class GridColumnSortInfoCollection : ChangeNotifyingCollection<GridColumnSortInfo>
    {
        internal void Replace(IEnumerable<GridColumnSortInfo> vrpItems)
        {
            Items.Clear();
            foreach (var vrlItem in vrpItems) Items.Add(vrlItem);
            OnChanged();
        }
    }
}
