// Stand-in for the DevExpress grid (a commercial control library that no package registry here
// serves): a Windows Forms DataGridView under the DevExpress names, with only the members that
// the reporting module's two screens use. A row handle is the index of a row as shown.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// The grid control: shows its DataSource, a list, through its main view.
    /// </summary>
    public class GridControl : UserControl, ISupportInitialize
    {
        private readonly DataGridView _Grid = new DataGridView();
        private readonly List<RepositoryItem> _RepositoryItems = new List<RepositoryItem>();
        private readonly List<BaseView> _ViewCollection = new List<BaseView>();
        private GridView _MainView;
        private object _DataSource;

        public GridControl()
        {
            _Grid.Name = "dataGridView";
            _Grid.Dock = DockStyle.Fill;
            _Grid.AutoGenerateColumns = false;
            _Grid.AllowUserToAddRows = false;
            _Grid.AllowUserToDeleteRows = false;
            _Grid.MultiSelect = false;
            _Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _Grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.Controls.Add(_Grid);
        }

        internal DataGridView Grid
        {
            get { return _Grid; }
        }

        public List<RepositoryItem> RepositoryItems
        {
            get { return _RepositoryItems; }
        }

        public List<BaseView> ViewCollection
        {
            get { return _ViewCollection; }
        }

        public GridView MainView
        {
            get { return _MainView; }
            set
            {
                _MainView = value;
                _MainView.GridControl = this;
            }
        }

        public object DataSource
        {
            get { return _DataSource; }
            set
            {
                _DataSource = value;
                RefreshDataSource();
            }
        }

        /// <summary>
        /// Shows the list's current items, keeping the focused item where it is still listed.
        /// </summary>
        public void RefreshDataSource()
        {
            if (_MainView != null)
            {
                _MainView.Populate();
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>
    /// What lies at a point of the grid.
    /// </summary>
    public class GridHitInfo
    {
        public bool InRowCell { get; internal set; }
        public int RowHandle { get; internal set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMultiSelectMode
    {
        RowSelect,
        CellSelect
    }

    public class OptionsBehavior
    {
        public bool Editable { get; set; }
    }

    public class OptionsDetail
    {
        public bool EnableMasterViewMode { get; set; }
    }

    public class OptionsSelection
    {
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
    }

    public class OptionsView
    {
        public bool ShowGroupPanel { get; set; }
        public bool ShowIndicator { get; set; }
    }

    /// <summary>
    /// The view's columns; adding one attaches it to the view.
    /// </summary>
    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly GridView _View;

        internal GridColumnCollection(GridView view)
        {
            _View = view;
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn column in columns)
            {
                Add(column);
            }
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            _View.Attach(item);
        }
    }

    /// <summary>
    /// Shows the grid control's list in rows, one cell a column in the order of VisibleIndex.
    /// </summary>
    public class GridView : BaseView
    {
        private readonly GridColumnCollection _Columns;
        private readonly List<GridColumn> _VisibleColumns = new List<GridColumn>();
        private readonly OptionsBehavior _OptionsBehavior = new OptionsBehavior();
        private readonly OptionsDetail _OptionsDetail = new OptionsDetail();
        private readonly OptionsSelection _OptionsSelection = new OptionsSelection();
        private readonly OptionsView _OptionsView = new OptionsView();
        private GridControl _GridControl;

        public event EventHandler DoubleClick;

        public GridView()
        {
            _Columns = new GridColumnCollection(this);
            _OptionsBehavior.Editable = true;
            _OptionsView.ShowIndicator = true;
        }

        public GridColumnCollection Columns
        {
            get { return _Columns; }
        }

        public OptionsBehavior OptionsBehavior
        {
            get { return _OptionsBehavior; }
        }

        public OptionsDetail OptionsDetail
        {
            get { return _OptionsDetail; }
        }

        public OptionsSelection OptionsSelection
        {
            get { return _OptionsSelection; }
        }

        public OptionsView OptionsView
        {
            get { return _OptionsView; }
        }

        public GridControl GridControl
        {
            get { return _GridControl; }
            set
            {
                if (_GridControl == value)
                {
                    return;
                }
                _GridControl = value;
                _GridControl.MainView = this;
                _GridControl.Grid.CellClick += Grid_CellClick;
                _GridControl.Grid.MouseDoubleClick += Grid_MouseDoubleClick;
                _GridControl.Grid.CurrentCellDirtyStateChanged += Grid_CurrentCellDirtyStateChanged;
            }
        }

        /// <summary>
        /// Handle of the focused row, Int32.MinValue when no row has focus.
        /// </summary>
        public int FocusedRowHandle
        {
            get
            {
                DataGridViewCell cell = _GridControl == null ? null : _GridControl.Grid.CurrentCell;
                return cell == null ? Int32.MinValue : cell.RowIndex;
            }
            set
            {
                DataGridView grid = _GridControl.Grid;
                grid.CurrentCell = IsValidRow(value) && grid.ColumnCount > 0 ? grid.Rows[value].Cells[0] : null;
            }
        }

        private bool IsValidRow(int rowHandle)
        {
            return _GridControl != null && rowHandle >= 0 && rowHandle < _GridControl.Grid.RowCount;
        }

        /// <summary>
        /// The list item shown in the row, null for an invalid handle.
        /// </summary>
        public object GetRow(int rowHandle)
        {
            return IsValidRow(rowHandle) ? _GridControl.Grid.Rows[rowHandle].DataBoundItem : null;
        }

        /// <summary>
        /// The handle of the row that shows the list item at listIndex.
        /// </summary>
        public int GetRowHandle(int listIndex)
        {
            IList list = _GridControl == null ? null : _GridControl.DataSource as IList;
            if (list == null || listIndex < 0 || listIndex >= list.Count)
            {
                return Int32.MinValue;
            }
            foreach (DataGridViewRow row in _GridControl.Grid.Rows)
            {
                if (row.DataBoundItem == list[listIndex])
                {
                    return row.Index;
                }
            }
            return Int32.MinValue;
        }

        public GridHitInfo CalcHitInfo(Point point)
        {
            DataGridView.HitTestInfo hit = _GridControl.Grid.HitTest(point.X, point.Y);
            GridHitInfo info = new GridHitInfo();
            info.InRowCell = hit.Type == DataGridViewHitTestType.Cell;
            info.RowHandle = info.InRowCell ? hit.RowIndex : Int32.MinValue;
            return info;
        }

        #region internal

        internal void Attach(GridColumn column)
        {
            column.View = this;
            if (column.VisibleIndex >= 0)
            {
                int index = _VisibleColumns.FindIndex(c => c.VisibleIndex > column.VisibleIndex);
                _VisibleColumns.Insert(index < 0 ? _VisibleColumns.Count : index, column);
            }
            Renumber();
            Populate();
        }

        /// <summary>
        /// Moves a column to a place among the visible ones, or hides it for a negative index.
        /// </summary>
        internal void SetVisibleIndex(GridColumn column, int visibleIndex)
        {
            _VisibleColumns.Remove(column);
            if (visibleIndex >= 0)
            {
                _VisibleColumns.Insert(Math.Min(visibleIndex, _VisibleColumns.Count), column);
            }
            Renumber();
            Populate();
        }

        private void Renumber()
        {
            foreach (GridColumn column in _Columns)
            {
                column.SetVisibleIndexValue(_VisibleColumns.IndexOf(column));
            }
        }

        /// <summary>
        /// Builds the grid's columns and rows from the view's columns and the control's list.
        /// </summary>
        internal void Populate()
        {
            if (_GridControl == null)
            {
                return;
            }
            DataGridView grid = _GridControl.Grid;
            object focused = GetRow(FocusedRowHandle);

            grid.DataSource = null;
            grid.Columns.Clear();
            grid.ReadOnly = !_OptionsBehavior.Editable;
            grid.RowHeadersVisible = _OptionsView.ShowIndicator;
            foreach (GridColumn column in _VisibleColumns)
            {
                grid.Columns.Add(column.CreateGridColumn(_OptionsBehavior.Editable));
            }
            // A copy of the list is bound, so the grid's position starts afresh on each refresh;
            // the rows are still the list's own items.
            IList list = _GridControl.DataSource as IList;
            if (list != null)
            {
                grid.DataSource = Activator.CreateInstance(list.GetType(), list);
            }
            RefreshUnbound();

            foreach (DataGridViewRow row in grid.Rows)
            {
                if (focused != null && row.DataBoundItem == focused)
                {
                    FocusedRowHandle = row.Index;
                }
            }
        }

        /// <summary>
        /// Shows the values of columns that take them from code instead of the list.
        /// </summary>
        internal void RefreshUnbound()
        {
            if (_GridControl == null)
            {
                return;
            }
            foreach (DataGridViewColumn gridColumn in _GridControl.Grid.Columns)
            {
                GridColumn column = (GridColumn)gridColumn.Tag;
                if (column.UnboundValue != null)
                {
                    foreach (DataGridViewRow row in _GridControl.Grid.Rows)
                    {
                        row.Cells[gridColumn.Index].Value = column.UnboundValue(row.DataBoundItem);
                    }
                }
            }
        }

        private void Grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            GridColumn column = (GridColumn)_GridControl.Grid.Columns[e.ColumnIndex].Tag;
            if (column.UnboundClick != null)
            {
                column.UnboundClick(e.RowIndex);
            }
        }

        private void Grid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (DoubleClick != null)
            {
                DoubleClick(this, e);
            }
        }

        /// <summary>
        /// A ticked check box is written into the item at once, not when the cell is left.
        /// </summary>
        private void Grid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView grid = _GridControl.Grid;
            if (grid.IsCurrentCellDirty && grid.CurrentCell is DataGridViewCheckBoxCell)
            {
                grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        #endregion
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public OptionsColumn()
        {
            AllowEdit = true;
            AllowSize = true;
        }

        public bool AllowEdit { get; set; }
        public bool AllowSize { get; set; }
        public bool FixedWidth { get; set; }
    }

    /// <summary>
    /// A column of a grid view: shows the list items' property named by FieldName, as check
    /// boxes when its editor is a check edit.
    /// </summary>
    public class GridColumn : Component
    {
        private readonly AppearanceObject _AppearanceHeader = new AppearanceObject();
        private readonly AppearanceObject _AppearanceCell = new AppearanceObject();
        private readonly OptionsColumn _OptionsColumn = new OptionsColumn();
        private int _VisibleIndex = -1;

        public GridColumn()
        {
            Caption = "";
            FieldName = "";
            Width = 75;
        }

        public string Name { get; set; }
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public int Width { get; set; }
        public int MaxWidth { get; set; }
        public RepositoryItem ColumnEdit { get; set; }

        public AppearanceObject AppearanceHeader
        {
            get { return _AppearanceHeader; }
        }

        public AppearanceObject AppearanceCell
        {
            get { return _AppearanceCell; }
        }

        public OptionsColumn OptionsColumn
        {
            get { return _OptionsColumn; }
        }

        /// <summary>
        /// Place of the column among the visible ones; -1 hides it.
        /// </summary>
        public int VisibleIndex
        {
            get { return _VisibleIndex; }
            set
            {
                if (View == null)
                {
                    _VisibleIndex = value;
                }
                else
                {
                    View.SetVisibleIndex(this, value);
                }
            }
        }

        internal GridView View { get; set; }

        /// <summary>
        /// For a column not bound to the list: its value for a list item.
        /// </summary>
        internal Func<object, object> UnboundValue { get; set; }

        /// <summary>
        /// For a column not bound to the list: called with the row handle when a cell is clicked.
        /// </summary>
        internal Action<int> UnboundClick { get; set; }

        internal void SetVisibleIndexValue(int value)
        {
            _VisibleIndex = value;
        }

        internal DataGridViewColumn CreateGridColumn(bool editable)
        {
            DataGridViewColumn result;
            if (ColumnEdit is RepositoryItemCheckEdit)
            {
                result = new DataGridViewCheckBoxColumn();
            }
            else
            {
                result = new DataGridViewTextBoxColumn();
            }
            result.Name = Name ?? FieldName;
            result.HeaderText = Caption;
            result.Tag = this;
            result.ReadOnly = !editable || !_OptionsColumn.AllowEdit || UnboundValue != null;
            if (UnboundValue == null)
            {
                result.DataPropertyName = FieldName;
            }
            int width = MaxWidth > 0 ? Math.Min(Width, MaxWidth) : Width;
            if (_OptionsColumn.FixedWidth || !_OptionsColumn.AllowSize)
            {
                result.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                result.Resizable = DataGridViewTriState.False;
                result.Width = width;
            }
            else
            {
                result.FillWeight = width;
            }
            if (_AppearanceCell.Options.UseTextOptions)
            {
                result.DefaultCellStyle.Alignment = (DataGridViewContentAlignment)_AppearanceCell.TextOptions.ContentAlignment;
            }
            if (_AppearanceHeader.Options.UseTextOptions)
            {
                result.HeaderCell.Style.Alignment = (DataGridViewContentAlignment)_AppearanceHeader.TextOptions.ContentAlignment;
            }
            return result;
        }
    }
}
