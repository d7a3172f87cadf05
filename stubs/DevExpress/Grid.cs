// Stand-in for DevExpress XtraGrid and XtraVerticalGrid: GridControl is a DataGridView showing its DataSource
// (a DataTable or a list) through the main view's columns, the focused row handle being the row's index in the
// source; VGridControl is a two-column DataGridView showing the first record of its DataSource row by row.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : DataGridView, ISupportInitialize
    {
        private const string CheckColumn = "\u2713";
        private object _dataSource;
        private BaseView _mainView;
        private bool _initializing, _syncing, _userInput;

        public GridControl()
        {
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            RowHeadersVisible = false;
            MultiSelect = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            BackgroundColor = SystemColors.Window;
        }

        public void BeginInit() { _initializing = true; }
        public void EndInit() { _initializing = false; Rebind(); }

        /// <summary>Setting it shows the new rows and focuses the first one (FocusedRowChanged and SelectionChanged fire;
        /// with no rows, only when a row was focused before).</summary>
        public new object DataSource
        {
            get => _dataSource;
            set
            {
                _dataSource = value;
                Rebind();
                View?.SetFocused(RecordCount > 0 ? 0 : -1, RecordCount > 0);
            }
        }

        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
        public object MenuManager { get; set; }
        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();

        public BaseView MainView
        {
            get => _mainView;
            set { _mainView = value; if (value != null) value.GridControl = this; }
        }

        /// <summary>Shows the source's current content, keeping the focused row where it can.</summary>
        public void RefreshDataSource()
        {
            Rebind();
            if (View != null) View.SetFocused(Math.Min(View.FocusedRowHandle, RecordCount - 1), false);
        }

        private ColumnView View => _mainView as ColumnView;
        private bool CheckBoxSelect => _mainView is GridView g && g.OptionsSelection.MultiSelect && g.OptionsSelection.MultiSelectMode == GridMultiSelectMode.CheckBoxRowSelect;

        internal int RecordCount => (_dataSource as IListSource)?.GetList()?.Count ?? (_dataSource as IList)?.Count ?? 0;

        /// <summary>Rebuilds the grid columns from the view's visible columns (all source fields when it has none) and rebinds.</summary>
        internal void Rebind()
        {
            if (_initializing) return;
            _syncing = true;
            try
            {
                base.DataSource = null;
                Columns.Clear();
                bool editable = !(_mainView is GridView g) || g.OptionsBehavior.Editable;
                if (CheckBoxSelect) Columns.Add(new DataGridViewCheckBoxColumn { Name = CheckColumn, HeaderText = "", FillWeight = 20, ReadOnly = true });
                var columns = View?.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList() ?? new List<GridColumn>();
                foreach (GridColumn c in columns)
                {
                    Columns.Add(new DataGridViewTextBoxColumn
                    {
                        Name = c.Name, DataPropertyName = c.FieldName, HeaderText = c.Caption ?? c.FieldName,
                        FillWeight = c.Width > 0 ? c.Width : 75, SortMode = DataGridViewColumnSortMode.NotSortable, ReadOnly = !editable,
                    });
                }
                AutoGenerateColumns = columns.Count == 0;
                base.DataSource = _dataSource;
                // Columns never sort in this stub, whatever GridOptionsCustomization.AllowSort
                // says, and no filtering or grouping is offered either. DevExpress GridView lets a
                // header click sort the rows when sorting is allowed.
                foreach (DataGridViewColumn c in Columns) c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            finally { _syncing = false; }
        }

        /// <summary>Marks the focused row in the grid without raising the view's events.</summary>
        internal void ShowFocus(int handle)
        {
            _syncing = true;
            try
            {
                int column = Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Visible)?.Index ?? -1;
                if (handle >= 0 && handle < Rows.Count && column >= 0)
                {
                    if (CurrentCell?.RowIndex != handle) CurrentCell = Rows[handle].Cells[column];
                    Rows[handle].Selected = true;
                }
                else ClearSelection();
            }
            finally { _syncing = false; }
        }

        internal int[] SelectedHandles(int focused)
        {
            // Outside check-box mode only the focused row is returned, even with
            // OptionsSelection.MultiSelect on in RowSelect mode. DevExpress GetSelectedRows
            // returns every selected row in that mode.
            if (!CheckBoxSelect) return focused >= 0 ? new[] { focused } : new int[0];
            return Rows.Cast<DataGridViewRow>().Where(r => true.Equals(r.Cells[CheckColumn].Value)).Select(r => r.Index).ToArray();
        }

        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            base.OnDataBindingComplete(e);
            if (View != null) ShowFocus(View.FocusedRowHandle);
        }

        /// <summary>A row the user moves to becomes the focused row.</summary>
        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            if (!_syncing && (_userInput || ContainsFocus) && CurrentCell != null) View?.SetFocused(CurrentCell.RowIndex, false);
        }

        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            // A right click focuses the row under the mouse too (before the MouseClick that opens a context menu).
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex >= 0) CurrentCell = Rows[e.RowIndex].Cells[e.ColumnIndex];
            base.OnCellMouseDown(e);
        }

        // Mono's DataGridView moves the current cell in OnMouseDown, before OnCellMouseDown, and a click need not focus the grid.
        protected override void OnMouseDown(MouseEventArgs e) { _userInput = true; base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); _userInput = false; }
        protected override void OnKeyDown(KeyEventArgs e) { _userInput = true; base.OnKeyDown(e); _userInput = false; }

        protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseClick(e);
            if (e.Button != MouseButtons.Left || e.RowIndex < 0 || e.ColumnIndex < 0 || Columns[e.ColumnIndex].Name != CheckColumn) return;
            DataGridViewCell cell = Rows[e.RowIndex].Cells[e.ColumnIndex];
            cell.Value = !true.Equals(cell.Value);
            View?.RaiseSelectionChanged();
        }
    }

    public class ControlNavigator : Control { }

    public class ViewRepositoryCollection : List<BaseView> { }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public DefaultBoolean AllowGroup { get; set; }
        public DefaultBoolean AllowMerge { get; set; }
    }

    /// <summary>A grid column; changes show in the grid at once.</summary>
    public class GridColumn : Component
    {
        private string _caption, _fieldName, _name;
        private int _visibleIndex = -1, _width;
        private bool _visible;
        internal ColumnView View;

        public string Caption { get => _caption; set { _caption = value; Changed(); } }
        public string FieldName { get => _fieldName; set { _fieldName = value; Changed(); } }
        /// <summary>
        /// MaxWidth is only stored, and the grid column is not capped by it. DevExpress keeps a
        /// column from growing wider than a positive MaxWidth.
        /// </summary>
        public int MaxWidth { get; set; }
        public string Name { get => _name; set { _name = value; Changed(); } }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        /// <summary>
        /// Setting Visible leaves VisibleIndex unchanged, so a column shown this way still has -1
        /// and Rebind orders it before the others. DevExpress gives a newly shown column a visible
        /// position after the existing ones.
        /// </summary>
        public bool Visible { get => _visible; set { _visible = value; Changed(); } }
        public int VisibleIndex { get => _visibleIndex; set { _visibleIndex = value; _visible = value >= 0; Changed(); } }
        public int Width { get => _width; set { _width = value; Changed(); } }

        private void Changed() => View?.GridControl?.Rebind();
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly ColumnView _view;
        internal GridColumnCollection(ColumnView view) { _view = view; }
        public void AddRange(GridColumn[] columns) => Array.ForEach(columns, Add);
        protected override void InsertItem(int index, GridColumn item) { item.View = _view; base.InsertItem(index, item); _view.GridControl?.Rebind(); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class BaseView : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public GridControl GridControl { get; set; }
        public string Name { get; set; }
    }

    public class ColumnView : BaseView
    {
        private int _focused = -1;

        public ColumnView() { Columns = new GridColumnCollection(this); }
        public GridColumnCollection Columns { get; }
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event DevExpress.Data.SelectionChangedEventHandler SelectionChanged;

        /// <summary>The focused row's index in the data source (-1: none); setting it raises FocusedRowChanged and SelectionChanged when it changes.</summary>
        public int FocusedRowHandle { get => _focused; set => SetFocused(value, false); }

        /// <summary>The ticked rows in check-box selection mode, else the focused row.</summary>
        public int[] GetSelectedRows() => GridControl?.SelectedHandles(_focused) ?? new int[0];

        internal void SetFocused(int handle, bool always)
        {
            int count = GridControl?.RecordCount ?? 0;
            handle = Math.Max(-1, Math.Min(handle, count - 1));
            int previous = _focused;
            _focused = handle;
            GridControl?.ShowFocus(handle);
            if (!always && previous == handle) return;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(previous, handle));
            RaiseSelectionChanged();
        }

        internal void RaiseSelectionChanged() => SelectionChanged?.Invoke(this, new DevExpress.Data.SelectionChangedEventArgs());
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }

    public class GridOptionsBehavior { public bool Editable { get; set; } = true; }

    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; }
        public bool AllowFilter { get; set; }
        public bool AllowGroup { get; set; }
        public bool AllowSort { get; set; }
    }

    public class GridOptionsFilter { public bool AllowFilterEditor { get; set; } }

    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
    }

    public class GridOptionsView { public bool ShowGroupPanel { get; set; } }

    public class GridView : ColumnView
    {
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
    }
}

namespace DevExpress.XtraVerticalGrid
{
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraVerticalGrid.Rows;

    public enum LayoutViewStyle { BandsView, SingleRecordView, MultiRecordView }

    /// <summary>Shows the first record of its DataSource (a list or table): one grid row per editor row, caption and value.</summary>
    public class VGridControl : DataGridView, ISupportInitialize
    {
        private object _dataSource;
        private BorderStyles _borderStyle;

        public VGridControl()
        {
            Rows = new VGridRows(this);
            ColumnHeadersVisible = false;
            RowHeadersVisible = false;
            // Cells are always read-only in this stub, whatever VGridOptionsBehavior.Editable or
            // RowProperties.AllowEdit say. DevExpress VGridControl lets the user edit row values
            // by default.
            ReadOnly = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            BackgroundColor = SystemColors.Window;
            Columns.Add(new DataGridViewTextBoxColumn { Width = 100, SortMode = DataGridViewColumnSortMode.NotSortable });
            Columns.Add(new DataGridViewTextBoxColumn { AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill, SortMode = DataGridViewColumnSortMode.NotSortable });
            DefaultCellStyle.SelectionBackColor = SystemColors.Window;
            DefaultCellStyle.SelectionForeColor = SystemColors.ControlText;
            Columns[0].DefaultCellStyle.BackColor = Columns[0].DefaultCellStyle.SelectionBackColor = SystemColors.Control;
        }

        public void BeginInit() { }
        public void EndInit() { Fill(); }
        public new BorderStyles BorderStyle
        {
            get => _borderStyle;
            set { _borderStyle = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
        public new object DataSource { get => _dataSource; set { _dataSource = value; Fill(); } }
        /// <summary>
        /// LayoutStyle is only stored, and Fill always shows the first record alone. DevExpress
        /// shows several records side by side in MultiRecordView.
        /// </summary>
        public LayoutViewStyle LayoutStyle { get; set; }
        public object MenuManager { get; set; }
        public VGridOptionsBehavior OptionsBehavior { get; } = new VGridOptionsBehavior();
        public VGridOptionsFilter OptionsFilter { get; } = new VGridOptionsFilter();
        public VGridOptionsView OptionsView { get; } = new VGridOptionsView();
        public int RecordWidth { get; set; }
        public int RowHeaderWidth { get => Columns[0].Width; set => Columns[0].Width = value; }
        public new VGridRows Rows { get; }
        public void RefreshDataSource() => Fill();

        internal void Fill()
        {
            IList list = (_dataSource as IListSource)?.GetList() ?? _dataSource as IList;
            object record = list != null && list.Count > 0 ? list[0] : null;
            base.Rows.Clear();
            foreach (EditorRow row in Rows.OfType<EditorRow>())
            {
                int i = base.Rows.Add(row.Properties.Caption, ValueOf(record, row.Properties.FieldName));
                if (row.Height > 0) base.Rows[i].Height = row.Height;
            }
        }

        private static object ValueOf(object record, string field)
        {
            if (record == null || string.IsNullOrEmpty(field)) return null;
            if (record is DataRowView view) return view.Row.Table.Columns.Contains(field) ? view[field] : null;
            return TypeDescriptor.GetProperties(record).Find(field, false)?.GetValue(record);
        }
    }

    public class VGridOptionsBehavior { public bool Editable { get; set; } = true; }
    public class VGridOptionsFilter { public bool AllowFilter { get; set; } }

    public class VGridOptionsView
    {
        public bool AutoScaleBands { get; set; }
        public int MinRowAutoHeight { get; set; }
    }

    public class VGridRows : Collection<BaseRow>
    {
        private readonly VGridControl _grid;
        internal VGridRows(VGridControl grid) { _grid = grid; }
        public void AddRange(BaseRow[] rows) => Array.ForEach(rows, Add);
        protected override void InsertItem(int index, BaseRow item) { item.Grid = _grid; base.InsertItem(index, item); _grid.Fill(); }
    }
}

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class RowProperties
    {
        private string _caption, _fieldName;
        internal Action Changed;
        public string Caption { get => _caption; set { _caption = value; Changed?.Invoke(); } }
        public bool AllowEdit { get; set; } = true;
        public string FieldName { get => _fieldName; set { _fieldName = value; Changed?.Invoke(); } }
    }

    public class VGridOptionsRow { public bool AllowMove { get; set; } = true; }

    public class BaseRow
    {
        internal DevExpress.XtraVerticalGrid.VGridControl Grid;
        public int Height { get; set; }
        public string Name { get; set; }
        public VGridOptionsRow OptionsRow { get; } = new VGridOptionsRow();
    }

    public class EditorRow : BaseRow
    {
        public EditorRow() { Properties.Changed = () => Grid?.Fill(); }
        public RowProperties Properties { get; } = new RowProperties();
    }
}
