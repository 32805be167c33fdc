// Stand-in for the host program's check box selection of grid rows (Adapa.WinForms), on the
// grid stand-in. Written for this module from its caller.
using System.Collections.Generic;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Adapa.WinForms
{
    /// <summary>
    /// Adds a tick column to a grid view; the ticked rows are the selection, in the order they
    /// were ticked. Clicking a tick toggles it.
    /// </summary>
    public class XtraGridCheckSelection
    {
        private readonly GridView _View;
        private readonly GridColumn _Column = new GridColumn();
        private readonly List<object> _Selection = new List<object>();

        public XtraGridCheckSelection(GridView view)
        {
            _View = view;
            _Column.Name = "CheckMarkSelection";
            _Column.FieldName = "CheckMarkSelection";
            _Column.Width = 30;
            _Column.OptionsColumn.FixedWidth = true;
            _Column.ColumnEdit = new RepositoryItemCheckEdit();
            _Column.UnboundValue = row => _Selection.Contains(row);
            _Column.UnboundClick = InvertRowSelection;
            _Column.VisibleIndex = view.Columns.Count;
            view.Columns.Add(_Column);
        }

        public GridColumn CheckMarkColumn
        {
            get { return _Column; }
        }

        public int SelectedCount
        {
            get { return _Selection.Count; }
        }

        public object GetSelectedRow(int index)
        {
            return _Selection[index];
        }

        public void SelectRow(int rowHandle, bool select)
        {
            object row = _View.GetRow(rowHandle);
            if (row == null)
            {
                return;
            }
            if (select && !_Selection.Contains(row))
            {
                _Selection.Add(row);
            }
            else if (!select)
            {
                _Selection.Remove(row);
            }
            _View.RefreshUnbound();
        }

        public void InvertRowSelection(int rowHandle)
        {
            SelectRow(rowHandle, !_Selection.Contains(_View.GetRow(rowHandle)));
        }
    }
}
