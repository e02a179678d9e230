// Stand-in for DevExpress WinForms (XtraGrid.Columns and the grid's option and event types): the
// column model that the stand-in GridView lays out over its DataGridView.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        readonly GridColumn _owner;
        bool _allowEdit = true;
        internal OptionsColumn(GridColumn owner) { _owner = owner; }

        public bool AllowEdit { get => _allowEdit; set { _allowEdit = value; _owner.Changed(); } }
        /// <summary>Whether exports include the column (Default: when it is visible).</summary>
        public DefaultBoolean Printable { get; set; }
    }

    public class GridColumn : Component
    {
        bool _visible;
        int _visibleIndex = -1;
        int _width = 75, _minWidth = 20;
        RepositoryItem _columnEdit;

        public GridColumn()
        {
            OptionsColumn = new OptionsColumn(this);
            AppearanceCell = new AppearanceObject();
            AppearanceCell.Changed += (s, e) => Changed();
        }

        internal GridView View { get; set; }

        public string FieldName { get; set; } = string.Empty;
        public string Name { get; set; }
        public object Tag { get; set; }
        public OptionsColumn OptionsColumn { get; }
        public AppearanceObject AppearanceCell { get; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public RepositoryItem ColumnEdit { get => _columnEdit; set { _columnEdit = value; Changed(); } }
        public int Width { get => _width; set { _width = value; Changed(); } }
        public int MinWidth { get => _minWidth; set { _minWidth = value; Changed(); } }

        /// <summary>Showing a hidden column puts it last; hiding one closes the gap it leaves.</summary>
        public bool Visible
        {
            get => _visible;
            set
            {
                if (_visible == value) return;
                if (View == null || View.IsInitializing) { _visible = value; return; }
                if (value) View.MoveColumn(this, int.MaxValue);
                else View.MoveColumn(this, -1);
            }
        }

        /// <summary>Position among the visible columns (-1 while hidden); setting it shows the column there.</summary>
        public int VisibleIndex
        {
            get => _visible ? _visibleIndex : -1;
            set
            {
                if (View == null || View.IsInitializing) { _visibleIndex = value; _visible = value >= 0; return; }
                View.MoveColumn(this, value);
            }
        }

        internal void SetPosition(bool visible, int index) { _visible = visible; _visibleIndex = visible ? index : -1; }
        internal int RawVisibleIndex => _visibleIndex;

        /// <summary>The header text: the bound property's display name, else the field name split into words.</summary>
        internal string GetCaption(PropertyDescriptorCollection properties)
        {
            var property = properties?.Find(FieldName, false);
            if (property != null && property.DisplayName != property.Name) return property.DisplayName;
            return Regex.Replace(FieldName ?? string.Empty, "(?<=[a-z0-9])(?=[A-Z])", " ");
        }

        internal void Changed() => View?.OnLayoutChanged();
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly GridView _view;
        internal GridColumnCollection(GridView view) { _view = view; }

        /// <summary>The column bound to a field, or null.</summary>
        public GridColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);

        public void AddRange(GridColumn[] columns)
        {
            foreach (var column in columns) Add(column);
        }

        /// <summary>
        /// Only insertion is hooked: removing or clearing columns neither lays the grid out again
        /// nor unsets View, whereas DevExpress drops a removed column from the view.
        /// </summary>
        protected override void InsertItem(int index, GridColumn item)
        {
            item.View = _view;
            base.InsertItem(index, item);
            _view.OnLayoutChanged();
        }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        /// <summary>
        /// Column and SortOrder are internal in this stub; DevExpress makes both public.
        /// </summary>
        internal GridColumn Column { get; }
        internal ColumnSortOrder SortOrder { get; }
    }

    public class GridColumnSortInfoCollection : Collection<GridColumnSortInfo>
    {
        readonly GridView _view;
        internal GridColumnSortInfoCollection(GridView view) { _view = view; }

        /// <summary>
        /// Only AddRange and Replace rebuild the rows; Add, Remove and Clear go unnoticed here,
        /// while DevExpress re-sorts on any SortInfo change.
        /// </summary>
        public void AddRange(GridColumnSortInfo[] items)
        {
            foreach (var item in items) Items.Add(item);
            _view.OnDataChanged();
        }

        internal void Replace(GridColumnSortInfo item)
        {
            Items.Clear();
            Items.Add(item);
            _view.OnDataChanged();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ScrollVisibility { Auto, Always }

    public enum ShowFilterPanelMode { Default, Never }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    /// <summary>One cell about to be painted: a handler may change Appearance and draw on Cache.</summary>
    public class RowCellCustomDrawEventArgs : EventArgs
    {
        /// <summary>
        /// These args carry no Handled, DisplayText or CellValue, unlike DevExpress, so a handler
        /// can only restyle the cell and draw over it.
        /// </summary>
        internal RowCellCustomDrawEventArgs(int rowHandle, Columns.GridColumn column, Rectangle bounds, AppearanceObject appearance, GraphicsCache cache)
        {
            RowHandle = rowHandle;
            Column = column;
            Bounds = bounds;
            Appearance = appearance;
            Cache = cache;
        }

        public int RowHandle { get; }
        public Columns.GridColumn Column { get; }
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public GraphicsCache Cache { get; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        internal CellValueChangedEventArgs(int rowHandle, Columns.GridColumn column)
        {
            RowHandle = rowHandle;
            Column = column;
        }

        public int RowHandle { get; }
        public Columns.GridColumn Column { get; }
    }

    public delegate void PrintInitializeEventHandler(object sender, PrintInitializeEventArgs e);

    public class PrintInitializeEventArgs : EventArgs
    {
        internal PrintInitializeEventArgs(object printingSystem) { PrintingSystem = printingSystem; }
        public object PrintingSystem { get; }
    }

    /// <summary>A view that a GridControl shows.</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        GridControl _gridControl;

        public string Name { get; set; }

        public GridControl GridControl
        {
            get => _gridControl;
            set
            {
                if (_gridControl == value) return;
                _gridControl = value;
                OnGridControlChanged();
            }
        }

        internal abstract void OnGridControlChanged();
        internal abstract void OnDataSourceChanged();
        public abstract void BeginInit();
        public abstract void EndInit();
    }
}
