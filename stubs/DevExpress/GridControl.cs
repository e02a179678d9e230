// Stand-in for DevExpress WinForms (XtraGrid.GridControl): a control that hosts a DataGridView on
// which its main view lays out the bound rows.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class ViewCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views)
        {
            foreach (var view in views) Add(view);
        }
    }

    public class GridControl : UserControl, ISupportInitialize
    {
        /// <summary>The handle of no row.</summary>
        internal const int InvalidRowHandle = int.MinValue;
        /// <summary>The handle of the row where the user types column filters.</summary>
        internal const int AutoFilterRowHandle = -999997;

        object _dataSource;
        BaseView _mainView;

        public GridControl()
        {
            Grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.CellSelect,
                MultiSelect = false,
                ScrollBars = ScrollBars.Both,
                BackgroundColor = System.Drawing.SystemColors.Window,
                EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2,
            };
            Controls.Add(Grid);
        }

        /// <summary>The DataGridView the main view draws on.</summary>
        internal DataGridView Grid { get; }

        public ViewCollection ViewCollection { get; } = new ViewCollection();

        /// <summary>A list, a BindingSource or a DataTable; its items are the rows.</summary>
        public object DataSource
        {
            get => _dataSource;
            set
            {
                _dataSource = value;
                _mainView?.OnDataSourceChanged();
            }
        }

        public BaseView MainView
        {
            get => _mainView;
            set
            {
                _mainView = value;
                if (value != null)
                {
                    if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                    if (value.GridControl == this) value.OnDataSourceChanged();
                    else value.GridControl = this;
                }
            }
        }

        public override ContextMenuStrip ContextMenuStrip
        {
            get => base.ContextMenuStrip;
            set
            {
                base.ContextMenuStrip = value;
                Grid.ContextMenuStrip = value;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
