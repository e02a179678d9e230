// Stand-in for DevExpress WinForms (XtraGrid.Views.Grid.GridView): the rows of the grid's data
// source, sorted by SortInfo and filtered through the auto-filter row, shown on the GridControl's
// DataGridView with a check-box selector column; row handles, focus, selection, cell values,
// in-place editors (button edits raise ButtonClick) and the view's events work on that view.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMultiSelectMode { RowSelect, CheckBoxRowSelect }

    /// <summary>Option groups tell the view when a setting that changes the layout is set.</summary>
    public abstract class ViewOptions
    {
        internal GridView View;
        protected void Changed() => View?.OnLayoutChanged();
    }

    public class GridOptionsView : ViewOptions
    {
        bool _columnAutoWidth = true, _showAutoFilterRow;
        public bool ColumnAutoWidth { get => _columnAutoWidth; set { _columnAutoWidth = value; Changed(); } }
        public bool ShowAutoFilterRow { get => _showAutoFilterRow; set { _showAutoFilterRow = value; Changed(); } }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        /// <summary>
        /// ShowFilterPanelMode and ShowGroupPanel are only stored: this stub never draws a group or
        /// filter panel, while DevExpress shows the group panel by default.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
    }

    public class GridOptionsSelection : ViewOptions
    {
        bool _multiSelect;
        GridMultiSelectMode _multiSelectMode;
        int _checkBoxSelectorColumnWidth = 30;
        public bool MultiSelect { get => _multiSelect; set { _multiSelect = value; Changed(); } }
        public GridMultiSelectMode MultiSelectMode { get => _multiSelectMode; set { _multiSelectMode = value; Changed(); } }
        public int CheckBoxSelectorColumnWidth { get => _checkBoxSelectorColumnWidth; set { _checkBoxSelectorColumnWidth = value; Changed(); } }
        /// <summary>Whether exports carry the selector column (Default: no).</summary>
        public DefaultBoolean ShowCheckBoxSelectorInPrintExport { get; set; }
    }

    public class GridOptionsPrint : ViewOptions
    {
        /// <summary>RTF text printed above the rows of each exported page.</summary>
        public string RtfPageHeader { get; set; } = string.Empty;
        /// <summary>Shade every other exported row.</summary>
        public bool EnableAppearanceOddRow { get; set; }
        /// <summary>Fit the exported columns to the page width.</summary>
        public bool AutoWidth { get; set; } = true;
    }

    public class GridViewAppearances
    {
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
    }

    public partial class GridView : BaseView
    {
        const int ButtonWidth = 18;

        IList _list = new object[0];
        PropertyDescriptorCollection _properties = new PropertyDescriptorCollection(null);
        IBindingList _observed;
        readonly List<int> _rows = new List<int>();            // row handle -> index in the list
        readonly HashSet<int> _selected = new HashSet<int>();  // list indexes of the selected rows
        readonly Dictionary<GridColumn, string> _filters = new Dictionary<GridColumn, string>();
        int _initializing;
        bool _filling, _headerDown, _buttonEditorOpen;
        GridColumn _focusedColumn;
        Point _pressedAt;
        int _focusBeforePress;
        ToolTip _errorTip;
        DataGridViewColumn _selectorColumn;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            SortInfo = new GridColumnSortInfoCollection(this);
            OptionsView.View = OptionsSelection.View = OptionsPrint.View = this;
            Appearance.HeaderPanel.Changed += (s, e) => OnLayoutChanged();
        }

        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; }
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        /// <summary>
        /// Stored but never read here; horizontal scrolling follows the DataGridView's own scroll
        /// bars.
        /// </summary>
        public ScrollVisibility HorzScrollVisibility { get; set; }

        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event SelectionChangedEventHandler SelectionChanged;
        public event CancelEventHandler ShowingEditor;
        public event CellValueChangedEventHandler CellValueChanged;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event EventHandler Click;

        internal bool IsInitializing => _initializing > 0;
        DataGridView Grid => GridControl?.Grid;
        int RowOffset => OptionsView.ShowAutoFilterRow ? 1 : 0;
        bool ShowsSelector => OptionsSelection.MultiSelect && OptionsSelection.MultiSelectMode == GridMultiSelectMode.CheckBoxRowSelect;

        #region Rows and cells

        /// <summary>The number of data rows the view shows (after filtering).</summary>
        public int DataRowCount => _rows.Count;

        bool IsDataRow(int rowHandle) => rowHandle >= 0 && rowHandle < _rows.Count;

        /// <summary>The data-source item of a row, or null for a handle that is no data row.</summary>
        public object GetRow(int rowHandle) => IsDataRow(rowHandle) ? _list[_rows[rowHandle]] : null;

        public object GetFocusedRow() => GetRow(FocusedRowHandle);

        /// <summary>The value of a field of the row, whether or not a column shows it.</summary>
        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            var row = GetRow(rowHandle);
            var property = _properties.Find(fieldName, false);
            return row == null || property == null ? null : property.GetValue(row);
        }

        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(FocusedRowHandle, fieldName);

        /// <summary>Writes a field of the row; raises CellValueChanged when a column shows the field.</summary>
        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            var row = GetRow(rowHandle);
            var property = _properties.Find(fieldName, false);
            if (row == null || property == null || property.IsReadOnly) return;
            property.SetValue(row, ConvertValue(value, property.PropertyType));
            RefreshRow(rowHandle);
            var column = Columns[fieldName];
            if (column != null) CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column));
            // A changed value can take the row out of the filtered view, as the real grid does; the
            // view is rebuilt once the current event (perhaps the end of an edit) has run.
            if (_filters.Count > 0 && !Matches(_rows[rowHandle]))
            {
                if (Grid.IsHandleCreated) Grid.BeginInvoke(new Action(OnDataChanged)); else OnDataChanged();
            }
        }

        public void SetFocusedRowCellValue(string fieldName, object value) => SetRowCellValue(FocusedRowHandle, fieldName, value);

        /// <summary>Redraws a row from its item.</summary>
        public void RefreshRow(int rowHandle)
        {
            if (Grid == null || !IsDataRow(rowHandle) || _filling) return;
            var gridRow = Grid.Rows[rowHandle + RowOffset];
            foreach (DataGridViewColumn gridColumn in Grid.Columns)
                gridRow.Cells[gridColumn.Index].Value = CellValue(rowHandle, gridColumn);
        }

        public void RefreshRowCell(int rowHandle, GridColumn column)
        {
            var gridColumn = GridColumnOf(column);
            if (gridColumn != null && IsDataRow(rowHandle) && !_filling) UpdateCell(rowHandle, gridColumn);
        }

        static object ConvertValue(object value, Type type)
        {
            var target = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value == DBNull.Value || (value is string empty && empty.Length == 0 && target != typeof(string)))
                return type.IsValueType && target == type ? Activator.CreateInstance(type) : null;
            if (type.IsInstanceOfType(value)) return value;
            if (value is string text) return TypeDescriptor.GetConverter(target).ConvertFromString(null, CultureInfo.CurrentCulture, text);
            if (target.IsEnum) return Enum.ToObject(target, value);
            return Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
        }

        /// <summary>The text a cell shows.</summary>
        internal string GetDisplayText(int rowHandle, GridColumn column) => column.DisplayFormat.Format(GetRowCellValue(rowHandle, column.FieldName));

        object CellValue(int rowHandle, DataGridViewColumn gridColumn)
        {
            if (gridColumn == _selectorColumn) return _selected.Contains(_rows[rowHandle]);
            return GetDisplayText(rowHandle, (GridColumn)gridColumn.Tag);
        }

        #endregion

        #region Focus

        /// <summary>The handle of the row that has focus (AutoFilterRowHandle on the filter row, InvalidRowHandle when none).</summary>
        public int FocusedRowHandle
        {
            get
            {
                var cell = Grid?.CurrentCell;
                if (cell == null) return GridControl.InvalidRowHandle;
                return cell.RowIndex < RowOffset ? GridControl.AutoFilterRowHandle : cell.RowIndex - RowOffset;
            }
            set
            {
                // Only data rows can be focused in this stub: AutoFilterRowHandle is ignored,
                // whereas DevExpress moves the focus to the auto-filter row for it.
                if (Grid == null || !IsDataRow(value) || Grid.Columns.Count == 0) return;
                // The focused cell keeps its column. A grid filled anew focuses its first column:
                // Mono scrolls a grid that is not laid out yet to any other cell it is given.
                Grid.CurrentCell = Grid.Rows[value + RowOffset].Cells[Grid.CurrentCell?.ColumnIndex ?? 0];
            }
        }

        /// <summary>The column of the focused cell (the last data column focused when the selector has focus).</summary>
        public GridColumn FocusedColumn => _focusedColumn ?? VisibleColumns.FirstOrDefault();

        /// <summary>False while an editor is open or a column header is being clicked.</summary>
        public bool IsDefaultState => !_headerDown && !_buttonEditorOpen && !(Grid?.IsCurrentCellInEditMode ?? false);

        /// <summary>Posts the open editor's value and closes it.</summary>
        public void CloseEditor()
        {
            _buttonEditorOpen = false;
            if (Grid != null && Grid.IsCurrentCellInEditMode) Grid.EndEdit();
        }

        public GridViewInfo GetViewInfo() => new GridViewInfo(this);

        /// <summary>A cell's bounds in GridControl coordinates, or empty when it is scrolled out of sight.</summary>
        internal Rectangle GetCellBounds(int rowHandle, GridColumn column)
        {
            var gridColumn = GridColumnOf(column);
            if (gridColumn == null || !IsDataRow(rowHandle)) return Rectangle.Empty;
            var bounds = Grid.GetCellDisplayRectangle(gridColumn.Index, rowHandle + RowOffset, false);
            bounds.Offset(Grid.Location);
            return bounds;
        }

        #endregion

        #region Selection

        public int SelectedRowsCount => GetSelectedRows().Length;

        /// <summary>The handles of the selected rows, in view order (the focused row when MultiSelect is off).</summary>
        public int[] GetSelectedRows()
        {
            if (!OptionsSelection.MultiSelect)
                return IsDataRow(FocusedRowHandle) ? new[] { FocusedRowHandle } : new int[0];
            return Enumerable.Range(0, _rows.Count).Where(h => _selected.Contains(_rows[h])).ToArray();
        }

        public void SelectRow(int rowHandle)
        {
            if (IsDataRow(rowHandle) && _selected.Add(_rows[rowHandle])) OnSelectionChanged(rowHandle);
        }

        public void UnselectRow(int rowHandle)
        {
            if (IsDataRow(rowHandle) && _selected.Remove(_rows[rowHandle])) OnSelectionChanged(rowHandle);
        }

        public void ClearSelection()
        {
            if (_selected.Count == 0) return;
            _selected.Clear();
            OnSelectionChanged(null);
        }

        /// <summary>
        /// Private in this stub and reached only from the selector's header; DevExpress offers
        /// SelectAll as a public method.
        /// </summary>
        void SelectAll()
        {
            bool changed = false;
            foreach (int index in _rows) changed |= _selected.Add(index);
            if (changed) OnSelectionChanged(null);
        }

        void OnSelectionChanged(int? rowHandle)
        {
            if (Grid != null && _selectorColumn != null && !_filling)
            {
                if (rowHandle.HasValue) UpdateCell(rowHandle.Value, _selectorColumn);
                else for (int h = 0; h < _rows.Count; h++) UpdateCell(h, _selectorColumn);
                Grid.InvalidateCell(_selectorColumn.Index, -1);
            }
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
        }

        void UpdateCell(int rowHandle, DataGridViewColumn gridColumn) =>
            Grid.Rows[rowHandle + RowOffset].Cells[gridColumn.Index].Value = CellValue(rowHandle, gridColumn);

        #endregion

        #region Filtering and sorting

        /// <summary>The auto-filter row's conditions, e.g. <c>Contains([Status], 'Kaydedil')</c>, joined by And.</summary>
        public string ActiveFilterString
        {
            get => string.Join(" And ", _filters.Select(f => $"Contains([{f.Key.FieldName}], '{f.Value.Replace("'", "''")}')"));
            set
            {
                _filters.Clear();
                // Only Contains([Field], 'text') conditions are understood, and only on fields
                // that have a column; any other criteria are dropped, unlike DevExpress, which
                // parses its full criteria language.
                foreach (Match m in Regex.Matches(value ?? string.Empty, @"Contains\(\[([^\]]+)\], '((?:[^']|'')*)'\)"))
                {
                    var column = Columns[m.Groups[1].Value];
                    if (column != null) _filters[column] = m.Groups[2].Value.Replace("''", "'");
                }
                OnDataChanged();
            }
        }

        public void ClearColumnsFilter()
        {
            _filters.Clear();
            OnDataChanged();
        }

        bool Matches(int listIndex)
        {
            foreach (var filter in _filters)
            {
                var property = _properties.Find(filter.Key.FieldName, false);
                string text = filter.Key.DisplayFormat.Format(property?.GetValue(_list[listIndex]));
                if (CultureInfo.CurrentCulture.CompareInfo.IndexOf(text, filter.Value, CompareOptions.IgnoreCase) < 0) return false;
            }
            return true;
        }

        void BuildRows()
        {
            _rows.Clear();
            IEnumerable<int> indexes = Enumerable.Range(0, _list.Count).Where(Matches);
            IOrderedEnumerable<int> ordered = null;
            foreach (var sort in SortInfo.Where(s => s.SortOrder != ColumnSortOrder.None))
            {
                var property = _properties.Find(sort.Column.FieldName, false);
                if (property == null) continue;
                Func<int, object> key = i => property.GetValue(_list[i]);
                bool descending = sort.SortOrder == ColumnSortOrder.Descending;
                ordered = ordered == null
                    ? (descending ? indexes.OrderByDescending(key, ValueComparer.Instance) : indexes.OrderBy(key, ValueComparer.Instance))
                    : (descending ? ordered.ThenByDescending(key, ValueComparer.Instance) : ordered.ThenBy(key, ValueComparer.Instance));
            }
            _rows.AddRange(ordered ?? indexes);
        }

        sealed class ValueComparer : IComparer<object>
        {
            public static readonly ValueComparer Instance = new ValueComparer();
            public int Compare(object x, object y)
            {
                if (x == null || x == DBNull.Value) return y == null || y == DBNull.Value ? 0 : -1;
                if (y == null || y == DBNull.Value) return 1;
                if (x is string a && y is string b) return string.Compare(a, b, StringComparison.CurrentCulture);
                return x is IComparable c && x.GetType() == y.GetType() ? c.CompareTo(y) : string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCulture);
            }
        }

        #endregion

        #region Data source and layout

        IEnumerable<GridColumn> VisibleColumns => Columns.Where(c => c.Visible).OrderBy(c => c.RawVisibleIndex);

        /// <summary>Moves a column to a place among the visible ones (-1 hides it, past the end puts it last).</summary>
        internal void MoveColumn(GridColumn column, int index)
        {
            var order = VisibleColumns.Where(c => c != column).ToList();
            if (index >= 0) order.Insert(Math.Min(index, order.Count), column);
            else column.SetPosition(false, -1);
            for (int i = 0; i < order.Count; i++) order[i].SetPosition(true, i);
            OnLayoutChanged();
        }

        public override void BeginInit() => _initializing++;

        public override void EndInit()
        {
            if (--_initializing > 0) return;
            var order = VisibleColumns.ToList();
            for (int i = 0; i < order.Count; i++) order[i].SetPosition(true, i);
            OnDataSourceChanged();
        }

        internal override void OnGridControlChanged()
        {
            var grid = Grid;
            if (grid == null) return;
            grid.CellPainting += Grid_CellPainting;
            grid.CellBeginEdit += Grid_CellBeginEdit;
            grid.CellValidating += Grid_CellValidating;
            grid.CellEndEdit += Grid_CellEndEdit;
            grid.CurrentCellChanged += Grid_CurrentCellChanged;
            grid.MouseDown += Grid_MouseDown;
            grid.MouseClick += Grid_MouseClick;
            grid.KeyDown += Grid_KeyDown;
            OnDataSourceChanged();
        }

        internal override void OnDataSourceChanged()
        {
            if (IsInitializing || GridControl == null) return;
            if (_observed != null) _observed.ListChanged -= Observed_ListChanged;
            var source = GridControl.DataSource;
            _list = source == null ? new object[0] : ListBindingHelper.GetList(source) as IList ?? new object[0];
            _properties = source == null ? new PropertyDescriptorCollection(null) : ListBindingHelper.GetListItemProperties(source);
            _observed = _list as IBindingList;
            if (_observed != null) _observed.ListChanged += Observed_ListChanged;
            OnLayoutChanged();
            ResetSelection();
        }

        /// <summary>New rows start unselected.</summary>
        void ResetSelection()
        {
            bool had = _selected.Count > 0;
            _selected.Clear();
            if (had) OnSelectionChanged(null);
        }

        void Observed_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0)
            {
                int handle = _rows.IndexOf(e.NewIndex);
                if (handle >= 0) RefreshRow(handle);
                return;
            }
            OnDataChanged();
            ResetSelection();
        }

        /// <summary>Columns or options changed: lays the grid out anew.</summary>
        internal void OnLayoutChanged()
        {
            if (IsInitializing || Grid == null) return;
            var grid = Grid;
            CloseOpenEditor(grid);
            _filling = true;
            try
            {
                grid.Rows.Clear();
                grid.Columns.Clear();
                _selectorColumn = null;
                grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                grid.ColumnHeadersDefaultCellStyle.Alignment = Alignment(Appearance.HeaderPanel.GetHAlignment(HorzAlignment.Near));
                if (ShowsSelector)
                {
                    _selectorColumn = new DataGridViewCheckBoxColumn
                    {
                        Width = OptionsSelection.CheckBoxSelectorColumnWidth,
                        Resizable = DataGridViewTriState.False,
                        SortMode = DataGridViewColumnSortMode.NotSortable,
                        ReadOnly = true,
                    };
                    grid.Columns.Add(_selectorColumn);
                }
                foreach (var column in VisibleColumns)
                {
                    var buttons = (column.ColumnEdit as RepositoryItemButtonEdit)?.Buttons.Count ?? 0;
                    var gridColumn = new DataGridViewTextBoxColumn
                    {
                        Tag = column,
                        Name = column.Name,
                        HeaderText = column.GetCaption(_properties),
                        Width = Math.Max(column.Width, column.MinWidth),
                        MinimumWidth = Math.Max(2, column.MinWidth),
                        SortMode = DataGridViewColumnSortMode.Programmatic,
                        MaxInputLength = (column.ColumnEdit as RepositoryItemTextEdit)?.MaxLength > 0 ? ((RepositoryItemTextEdit)column.ColumnEdit).MaxLength : 32767,
                    };
                    gridColumn.DefaultCellStyle.Alignment = Alignment(column.AppearanceCell.GetHAlignment(HorzAlignment.Near));
                    if (buttons > 0) gridColumn.DefaultCellStyle.Padding = new Padding(0, 0, buttons * ButtonWidth, 0);
                    grid.Columns.Add(gridColumn);
                }
            }
            finally { _filling = false; }
            OnDataChanged();
        }

        /// <summary>Rows, filter or sort changed: fills the grid's rows anew and keeps the focused row where it can.</summary>
        internal void OnDataChanged()
        {
            if (IsInitializing || Grid == null) return;
            var grid = Grid;
            object focused = GetFocusedRow();
            CloseOpenEditor(grid);
            BuildRows();
            _filling = true;
            try
            {
                grid.Rows.Clear();
                foreach (DataGridViewColumn gridColumn in grid.Columns)
                {
                    if (gridColumn.Tag is GridColumn column)
                    {
                        // Only the first SortInfo entry gets a header glyph; DevExpress marks
                        // every sorted column.
                        var sort = SortInfo.FirstOrDefault();
                        gridColumn.HeaderCell.SortGlyphDirection = sort?.Column != column ? SortOrder.None
                            : sort.SortOrder == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.Ascending;
                    }
                }
                if (grid.Columns.Count == 0) return;
                if (OptionsView.ShowAutoFilterRow)
                {
                    int index = grid.Rows.Add();
                    var filterRow = grid.Rows[index];
                    filterRow.Frozen = true;
                    filterRow.DefaultCellStyle.BackColor = Color.FromArgb(255, 252, 232);
                    foreach (DataGridViewColumn gridColumn in grid.Columns)
                        filterRow.Cells[gridColumn.Index].Value = gridColumn.Tag is GridColumn c && _filters.TryGetValue(c, out var text) ? text : (gridColumn == _selectorColumn ? (object)false : null);
                }
                for (int handle = 0; handle < _rows.Count; handle++)
                {
                    var values = new object[grid.Columns.Count];
                    foreach (DataGridViewColumn gridColumn in grid.Columns) values[gridColumn.Index] = CellValue(handle, gridColumn);
                    grid.Rows.Add(values);
                }
            }
            finally { _filling = false; }
            int focus = focused == null ? 0 : Math.Max(0, _rows.FindIndex(i => ReferenceEquals(_list[i], focused)));
            if (_rows.Count > 0) FocusedRowHandle = focus;
        }

        /// <summary>An editor open on rows that are about to be replaced is dropped unposted.</summary>
        static void CloseOpenEditor(DataGridView grid)
        {
            if (!grid.IsCurrentCellInEditMode) return;
            grid.CancelEdit();
            grid.EndEdit();
        }

        DataGridViewColumn GridColumnOf(GridColumn column) =>
            column == null || Grid == null ? null : Grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == column);

        static DataGridViewContentAlignment Alignment(HorzAlignment alignment) =>
            alignment == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight
            : alignment == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter
            : DataGridViewContentAlignment.MiddleLeft;

        #endregion

        #region DataGridView events

        void Grid_CurrentCellChanged(object sender, EventArgs e)
        {
            _buttonEditorOpen = false;
            if (Grid.CurrentCell?.OwningColumn?.Tag is GridColumn column) _focusedColumn = column;
        }

        void Grid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            var column = Grid.Columns[e.ColumnIndex].Tag as GridColumn;
            if (column == null) { e.Cancel = true; return; }
            if (e.RowIndex < RowOffset) return;   // the filter row is always editable
            if (!column.OptionsColumn.AllowEdit || (column.ColumnEdit as RepositoryItemButtonEdit)?.TextEditStyle == TextEditStyles.DisableTextEditor)
            {
                e.Cancel = true;
                return;
            }
            var args = new CancelEventArgs();
            ShowingEditor?.Invoke(this, args);
            e.Cancel = args.Cancel;
        }

        void Grid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (_filling || !Grid.IsCurrentCellInEditMode || e.RowIndex < RowOffset || !(Grid.Columns[e.ColumnIndex].Tag is GridColumn)) return;
            var args = new BaseContainerValidateEditorEventArgs(e.FormattedValue);
            ValidatingEditor?.Invoke(this, args);
            var cell = Grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
            cell.ErrorText = args.Valid ? string.Empty : (args.ErrorText ?? "!");
            e.Cancel = !args.Valid;
            if (args.Valid) return;
            // The editor stays open; the error shows below it for a while, as the real editor's error icon tells it.
            if (_errorTip == null) _errorTip = new ToolTip();
            var bounds = Grid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            _errorTip.Show(cell.ErrorText, Grid, bounds.Left, bounds.Bottom, 4000);
        }

        void Grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (_filling || !(Grid.Columns[e.ColumnIndex].Tag is GridColumn column)) return;
            var text = Convert.ToString(Grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value) ?? string.Empty;
            if (e.RowIndex < RowOffset)
            {
                if (text.Length == 0) _filters.Remove(column); else _filters[column] = text;
                Grid.BeginInvoke(new Action(OnDataChanged));
                return;
            }
            int handle = e.RowIndex - RowOffset;
            if (text == GetDisplayText(handle, column)) return;
            // A value that fails to convert ends the edit anyway: the cell gets ErrorText and
            // shows its old value again, whereas DevExpress keeps the editor open with an error.
            try { SetRowCellValue(handle, column.FieldName, text); }
            catch (Exception ex) when (ex is FormatException || ex is NotSupportedException || ex.InnerException is FormatException)
            {
                Grid.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = ex.InnerException?.Message ?? ex.Message;
                RefreshRow(handle);
            }
        }

        void Grid_MouseDown(object sender, MouseEventArgs e)
        {
            _pressedAt = e.Location;
            _focusBeforePress = FocusedRowHandle;
            var hit = Grid.HitTest(e.X, e.Y);
            // A right click focuses the row under the mouse before the context menu opens.
            if (e.Button == MouseButtons.Right && hit.Type == DataGridViewHitTestType.Cell && hit.RowIndex >= RowOffset)
            {
                var column = Grid.Columns[hit.ColumnIndex].Tag is GridColumn ? hit.ColumnIndex : GridColumnOf(FocusedColumn)?.Index ?? hit.ColumnIndex;
                Grid.CurrentCell = Grid.Rows[hit.RowIndex].Cells[column];
            }
        }

        void Grid_HeaderClick(int columnIndex)
        {
            _headerDown = true;
            try
            {
                Click?.Invoke(this, EventArgs.Empty);
                var gridColumn = Grid.Columns[columnIndex];
                if (gridColumn == _selectorColumn)
                {
                    // The selector's header selects every row, or clears the selection when all are selected.
                    if (_rows.Count > 0 && _rows.All(_selected.Contains)) ClearSelection(); else SelectAll();
                }
                else if (gridColumn.Tag is GridColumn column)
                {
                    // Each header click replaces the whole sort with this one column; Shift and
                    // Ctrl clicks are not told apart, unlike DevExpress, which adds or clears sort
                    // columns with them.
                    var current = SortInfo.FirstOrDefault();
                    var order = current?.Column == column && current.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
                    SortInfo.Replace(new GridColumnSortInfo(column, order));
                }
            }
            finally { _headerDown = false; }
        }

        void Grid_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            var hit = Grid.HitTest(e.X, e.Y);
            if (hit.Type == DataGridViewHitTestType.ColumnHeader)
            {
                // A header click leaves the focus where it was (Mono's grid moves it to the first row).
                if (IsDataRow(_focusBeforePress) && FocusedRowHandle != _focusBeforePress) FocusedRowHandle = _focusBeforePress;
                // A press that ends away from where it began was a drag (a column resize), not a click.
                if (Math.Abs(e.X - _pressedAt.X) <= 3) Grid_HeaderClick(hit.ColumnIndex);
                return;
            }
            Click?.Invoke(this, EventArgs.Empty);
            if (hit.Type != DataGridViewHitTestType.Cell || hit.RowIndex < RowOffset) return;
            int handle = hit.RowIndex - RowOffset;
            var clicked = Grid.Columns[hit.ColumnIndex];
            // Only the selector cell, its header and Space change the selection here; clicking a
            // data cell leaves it as it is, whereas DevExpress selects the clicked row in
            // multi-select mode.
            if (clicked == _selectorColumn)
            {
                if (_selected.Contains(_rows[handle])) UnselectRow(handle); else SelectRow(handle);
                return;
            }
            if (clicked.Tag is GridColumn gridColumnClicked && gridColumnClicked.ColumnEdit is RepositoryItemButtonEdit buttonEdit)
            {
                var bounds = Grid.GetCellDisplayRectangle(hit.ColumnIndex, hit.RowIndex, false);
                var button = ButtonAt(buttonEdit, bounds, e.Location);
                if (button == null) return;
                if (Grid.CurrentCell?.RowIndex != hit.RowIndex || Grid.CurrentCell?.ColumnIndex != hit.ColumnIndex)
                    Grid.CurrentCell = Grid.Rows[hit.RowIndex].Cells[hit.ColumnIndex];
                if (!gridColumnClicked.OptionsColumn.AllowEdit) return;
                var args = new CancelEventArgs();
                ShowingEditor?.Invoke(this, args);
                if (args.Cancel) return;
                _buttonEditorOpen = true;
                buttonEdit.RaiseButtonClick(buttonEdit, button);
            }
        }

        /// <summary>Space on the selector cell checks or unchecks the focused row.</summary>
        void Grid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Space || Grid.CurrentCell?.OwningColumn != _selectorColumn || !IsDataRow(FocusedRowHandle)) return;
            if (_selected.Contains(_rows[FocusedRowHandle])) UnselectRow(FocusedRowHandle); else SelectRow(FocusedRowHandle);
            e.Handled = true;
        }

        /// <summary>The editor buttons sit at the right of the cell, in the order of the collection.</summary>
        static EditorButton ButtonAt(RepositoryItemButtonEdit edit, Rectangle cell, Point point)
        {
            for (int i = 0; i < edit.Buttons.Count; i++)
                if (ButtonBounds(edit, cell, i).Contains(point)) return edit.Buttons[i];
            return null;
        }

        static Rectangle ButtonBounds(RepositoryItemButtonEdit edit, Rectangle cell, int index)
        {
            int left = cell.Right - (edit.Buttons.Count - index) * ButtonWidth;
            return new Rectangle(left, cell.Top + 1, ButtonWidth - 1, cell.Height - 3);
        }

        void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex < 0) return;
            var gridColumn = Grid.Columns[e.ColumnIndex];
            if (e.RowIndex < 0)
            {
                if (gridColumn != _selectorColumn) return;
                // The selector's header is a check box that is checked while every row is selected.
                e.Paint(e.ClipBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border);
                bool all = _rows.Count > 0 && _rows.All(_selected.Contains);
                var box = new Rectangle(e.CellBounds.X + (e.CellBounds.Width - 13) / 2, e.CellBounds.Y + (e.CellBounds.Height - 13) / 2, 13, 13);
                ControlPaint.DrawCheckBox(e.Graphics, box, all ? ButtonState.Checked | ButtonState.Flat : ButtonState.Normal | ButtonState.Flat);
                e.Handled = true;
                return;
            }
            if (e.RowIndex < RowOffset)
            {
                if (gridColumn != _selectorColumn) return;
                e.Paint(e.ClipBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border);
                e.Handled = true;
                return;
            }
            int handle = e.RowIndex - RowOffset;
            // Selected rows are tinted, as the real grid highlights them.
            if (_selected.Contains(_rows[handle])) e.CellStyle.BackColor = Color.FromArgb(221, 235, 252);
            if (!(gridColumn.Tag is GridColumn column)) return;
            var appearance = new AppearanceObject { ForeColor = e.CellStyle.ForeColor, Font = e.CellStyle.Font };
            var cache = new GraphicsCache();
            CustomDrawCell?.Invoke(this, new RowCellCustomDrawEventArgs(handle, column, e.CellBounds, appearance, cache));
            if (!appearance.ForeColor.IsEmpty) e.CellStyle.ForeColor = e.CellStyle.SelectionForeColor = appearance.ForeColor;
            if (appearance.Font != null) e.CellStyle.Font = appearance.Font;
            e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
            if (column.ColumnEdit is RepositoryItemButtonEdit buttonEdit)
            {
                for (int i = 0; i < buttonEdit.Buttons.Count; i++)
                {
                    var bounds = ButtonBounds(buttonEdit, e.CellBounds, i);
                    ControlPaint.DrawButton(e.Graphics, bounds, ButtonState.Normal);
                    TextRenderer.DrawText(e.Graphics, buttonEdit.Buttons[i].Glyph, Grid.Font, bounds, Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }
            }
            cache.Flush(e.Graphics);
            e.Handled = true;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing) _errorTip?.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridCellInfo
    {
        internal GridCellInfo(Rectangle bounds) { Bounds = bounds; }
        public Rectangle Bounds { get; }
    }

    /// <summary>Where the view's cells are drawn.</summary>
    public class GridViewInfo
    {
        readonly GridView _view;
        internal GridViewInfo(GridView view) { _view = view; }

        /// <summary>The cell's place in the GridControl, or null when it is not on screen.</summary>
        public GridCellInfo GetGridCellInfo(int rowHandle, XtraGrid.Columns.GridColumn column)
        {
            var bounds = _view.GetCellBounds(rowHandle, column);
            return bounds.IsEmpty ? null : new GridCellInfo(bounds);
        }
    }
}
