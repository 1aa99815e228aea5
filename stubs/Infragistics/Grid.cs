// Stand-in for the control suite's grid (Infragistics.Win.UltraWinGrid.UltraGrid): binds a
// DataTable or DataView, keeps one row per list item in its own display order, filters rows by
// the band's column filters, draws the shown columns and rows, and turns a user's mouse clicks
// into an active cell and row, a single selected row, Click, check-box edits and double clicks.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public delegate void DoubleClickRowEventHandler(object sender, DoubleClickRowEventArgs e);
    public delegate void DoubleClickCellEventHandler(object sender, DoubleClickCellEventArgs e);
    public delegate void AfterRowFilterChangedEventHandler(object sender, AfterRowFilterChangedEventArgs e);

    public class DoubleClickRowEventArgs : EventArgs
    {
        public DoubleClickRowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; private set; }
    }

    public class DoubleClickCellEventArgs : EventArgs
    {
        public DoubleClickCellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; private set; }
    }

    public class CellEventArgs : EventArgs
    {
        public CellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; private set; }
    }

    public class AfterRowFilterChangedEventArgs : EventArgs
    {
    }

    public class UltraGrid : ScrollableControl, ISupportInitialize
    {
        internal const int RowHeight = 20;
        private const int HeaderHeight = 20;

        private readonly UltraGridLayout layout;
        private readonly RowsCollection rows;
        private readonly SelectedItems selected = new SelectedItems();
        private readonly List<TextBox> filterBoxes = new List<TextBox>();
        private object dataSource;
        private DataView view;
        private List<UltraGridRow> allRows = new List<UltraGridRow>();
        private UltraGridRow activeRow;
        private UltraGridCell activeCell;
        private UltraGridCell mouseDownCell;
        private UltraGridCell toggleCell;
        private bool toggleValue;
        private bool showFilterRow;
        private bool syncingFilterBoxes;

        public UltraGrid()
        {
            layout = new UltraGridLayout(this);
            rows = new RowsCollection(this);
            AutoScroll = true;
            DoubleBuffered = true;
            ResizeRedraw = true;
            BackColor = SystemColors.Window;
        }

        public event EventHandler AfterRowActivate;
        public event DoubleClickRowEventHandler DoubleClickRow;
        public event DoubleClickCellEventHandler DoubleClickCell;
        public event AfterRowFilterChangedEventHandler AfterRowFilterChanged;

        public UltraGridLayout DisplayLayout
        {
            get { return layout; }
        }

        public RowsCollection Rows
        {
            get { return rows; }
        }

        public SelectedItems Selected
        {
            get { return selected; }
        }

        public UpdateMode UpdateMode { get; set; }

        /// <summary>A DataTable or a DataView; band 0 takes its columns, one row per item.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (view != null)
                {
                    view.ListChanged -= View_ListChanged;
                }
                dataSource = value;
                // Only a DataTable or DataView is bound in this stub; any other source leaves the
                // grid with no rows, unlike UltraGrid, which binds any IList or IListSource.
                view = value is DataTable ? ((DataTable)value).DefaultView : value as DataView;
                allRows = new List<UltraGridRow>();
                selected.Rows.Clear();
                activeRow = null;
                activeCell = null;
                layout.BindBand(view == null ? null : view.Table);
                if (view != null)
                {
                    view.ListChanged += View_ListChanged;
                }
                BuildRows();
                RefreshLayout();
            }
        }

        public UltraGridRow ActiveRow
        {
            get { return activeRow; }
            set
            {
                if (activeRow == value)
                {
                    return;
                }
                activeRow = value;
                if (activeCell != null && activeCell.Row != value)
                {
                    activeCell = null;
                }
                Invalidate();
                if (AfterRowActivate != null)
                {
                    AfterRowActivate(this, EventArgs.Empty);
                }
            }
        }

        public UltraGridCell ActiveCell
        {
            get { return activeCell; }
            set
            {
                if (value != null)
                {
                    ActiveRow = value.Row;
                }
                activeCell = value;
                Invalidate();
            }
        }

        /// <summary>Cell values are written to the bound rows at once, so no edit is left pending.</summary>
        public void UpdateData()
        {
        }

        public void BeginInit() { }

        public void EndInit() { }

        internal UltraGridBand Band
        {
            // Only band 0 is ever used here; UltraGrid can show a hierarchy of bands for related
            // child tables.
            get { return layout.Bands.Count > 0 ? layout.Bands[0] : null; }
        }

        /// <summary>The rows in display order, the filtered-out ones included.</summary>
        internal List<UltraGridRow> AllRows
        {
            get { return allRows; }
        }

        internal bool PassesFilters(UltraGridRow row)
        {
            UltraGridBand band = Band;
            if (band == null)
            {
                return true;
            }
            foreach (ColumnFilter filter in band.ColumnFilters.Filters)
            {
                if (band.Columns.Find(filter.Key) != null && !filter.FilterConditions.Matches(row.Cells[filter.Key].Text))
                {
                    return false;
                }
            }
            return true;
        }

        internal void SetDisplayOrder(List<UltraGridRow> order)
        {
            allRows = order;
            Invalidate();
        }

        /// <summary>The grid follows its list; rows that stay keep their place in the display order.</summary>
        private void View_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded
                || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted
                || e.ListChangedType == ListChangedType.PropertyDescriptorChanged)
            {
                layout.BindBand(view.Table);
                RefreshLayout();
            }
            BuildRows();
            UpdateScrollSize();
        }

        private void BuildRows()
        {
            Dictionary<DataRow, UltraGridRow> oldRows = new Dictionary<DataRow, UltraGridRow>();
            Dictionary<UltraGridRow, int> oldPlaces = new Dictionary<UltraGridRow, int>();
            for (int i = 0; i < allRows.Count; i++)
            {
                oldRows[allRows[i].DataRow] = allRows[i];
                oldPlaces[allRows[i]] = i;
            }
            List<UltraGridRow> newRows = new List<UltraGridRow>();
            for (int i = 0; view != null && i < view.Count; i++)
            {
                UltraGridRow row;
                if (!oldRows.TryGetValue(view[i].Row, out row))
                {
                    row = new UltraGridRow(this, view[i].Row);
                }
                row.ListIndex = i;
                newRows.Add(row);
            }
            newRows.Sort((a, b) =>
            {
                int placeA = oldPlaces.ContainsKey(a) ? oldPlaces[a] : int.MaxValue;
                int placeB = oldPlaces.ContainsKey(b) ? oldPlaces[b] : int.MaxValue;
                return placeA != placeB ? placeA.CompareTo(placeB) : a.ListIndex.CompareTo(b.ListIndex);
            });
            allRows = newRows;
            selected.Rows.RemoveAll(r => !newRows.Contains(r));
            if (activeRow != null && !newRows.Contains(activeRow))
            {
                activeRow = null;
                activeCell = null;
            }
        }

        /// <summary>Filters changed: the active row is dropped when it is filtered out.</summary>
        internal void FiltersChanged()
        {
            if (activeRow != null && !PassesFilters(activeRow))
            {
                activeRow = null;
                activeCell = null;
            }
            SyncFilterBoxes();
            UpdateScrollSize();
            if (AfterRowFilterChanged != null)
            {
                AfterRowFilterChanged(this, new AfterRowFilterChangedEventArgs());
            }
        }

        private List<UltraGridColumn> ShownColumns()
        {
            List<UltraGridColumn> shown = new List<UltraGridColumn>();
            if (Band != null)
            {
                foreach (UltraGridColumn column in Band.Columns)
                {
                    if (!column.Hidden)
                    {
                        shown.Add(column);
                    }
                }
            }
            return shown;
        }

        private DefaultableBoolean RowFiltering()
        {
            if (Band != null && Band.Override.AllowRowFiltering != DefaultableBoolean.Default)
            {
                return Band.Override.AllowRowFiltering;
            }
            return layout.Override.AllowRowFiltering;
        }

        private int RowsTop
        {
            get { return HeaderHeight + (showFilterRow ? RowHeight : 0); }
        }

        /// <summary>Lays out the filter row and the scroll area after a change of columns or rows.</summary>
        internal void RefreshLayout()
        {
            bool filterRow = RowFiltering() == DefaultableBoolean.True;
            foreach (TextBox box in filterBoxes)
            {
                Controls.Remove(box);
                box.Dispose();
            }
            filterBoxes.Clear();
            showFilterRow = filterRow;
            int left = 0;
            foreach (UltraGridColumn column in ShownColumns())
            {
                if (showFilterRow)
                {
                    TextBox box = new TextBox();
                    box.Tag = column.Key;
                    box.Bounds = new Rectangle(left + AutoScrollPosition.X, HeaderHeight + AutoScrollPosition.Y, column.Width, RowHeight);
                    box.Text = Band.ColumnFilters[column.Key].FilterConditions.FirstValue;
                    box.TextChanged += FilterBox_TextChanged;
                    filterBoxes.Add(box);
                    Controls.Add(box);
                }
                left += column.Width;
            }
            UpdateScrollSize();
        }

        private void UpdateScrollSize()
        {
            int width = 0;
            foreach (UltraGridColumn column in ShownColumns())
            {
                width += column.Width;
            }
            AutoScrollMinSize = new Size(width, RowsTop + rows.Shown().Count * RowHeight);
            Invalidate();
        }

        /// <summary>The filter row's text filters its column with the default filter operator.</summary>
        private void FilterBox_TextChanged(object sender, EventArgs e)
        {
            if (syncingFilterBoxes)
            {
                return;
            }
            TextBox box = (TextBox)sender;
            FilterOperatorDefaultValue defaultOperator = Band.Override.FilterOperatorDefaultValue != FilterOperatorDefaultValue.Default
                ? Band.Override.FilterOperatorDefaultValue : layout.Override.FilterOperatorDefaultValue;
            FilterConditionsCollection conditions = Band.ColumnFilters[(string)box.Tag].FilterConditions;
            conditions.Clear();
            if (box.Text.Length > 0)
            {
                conditions.Add(defaultOperator == FilterOperatorDefaultValue.Contains ? FilterComparisionOperator.Contains
                    : defaultOperator == FilterOperatorDefaultValue.Equals ? FilterComparisionOperator.Equals
                    : FilterComparisionOperator.StartsWith, box.Text);
            }
            else
            {
                FiltersChanged();
            }
        }

        private void SyncFilterBoxes()
        {
            syncingFilterBoxes = true;
            foreach (TextBox box in filterBoxes)
            {
                string text = Band.ColumnFilters[(string)box.Tag].FilterConditions.FirstValue;
                if (box.Text != text)
                {
                    box.Text = text;
                }
            }
            syncingFilterBoxes = false;
        }

        private UltraGridCell CellAt(Point point)
        {
            int x = point.X - AutoScrollPosition.X;
            int y = point.Y - AutoScrollPosition.Y - RowsTop;
            List<UltraGridColumn> columns = ShownColumns();
            List<UltraGridRow> shown = rows.Shown();
            if (y < 0 || y / RowHeight >= shown.Count || columns.Count == 0)
            {
                return null;
            }
            UltraGridRow row = shown[y / RowHeight];
            int left = 0;
            foreach (UltraGridColumn column in columns)
            {
                left += column.Width;
                if (x < left)
                {
                    return row.Cells[column.Key];
                }
            }
            return row.Cells[columns[columns.Count - 1].Key];
        }

        private bool IsEditableCheckBox(UltraGridCell cell)
        {
            return cell.Column.DataType == typeof(bool)
                && layout.Override.AllowUpdate != DefaultableBoolean.False
                && Band.Override.AllowUpdate != DefaultableBoolean.False
                && cell.Column.CellActivation == Activation.AllowEdit;
        }

        /// <summary>
        /// The pressed cell becomes active, its row active and the only selected row. On an
        /// editable check box the negation of the value it has now is kept for after Click.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            mouseDownCell = CellAt(e.Location);
            toggleCell = null;
            if (mouseDownCell != null)
            {
                ActiveCell = mouseDownCell;
                // Every press leaves exactly one selected row whatever keys are held, unlike
                // UltraGrid, whose row selection can be extended with Ctrl or Shift when its
                // selection type allows it.
                foreach (UltraGridRow row in selected.Rows.All)
                {
                    row.Selected = false;
                }
                mouseDownCell.Row.Selected = true;
                if (IsEditableCheckBox(mouseDownCell))
                {
                    toggleCell = mouseDownCell;
                    object value = mouseDownCell.Value;
                    toggleValue = !(value is bool && (bool)value);
                }
            }
            base.OnMouseDown(e);
        }

        /// <summary>Click handlers still see the old value; the check box takes its new value after them.</summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (toggleCell != null)
            {
                UltraGridCell cell = toggleCell;
                toggleCell = null;
                cell.Value = toggleValue;
            }
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (mouseDownCell != null)
            {
                if (DoubleClickRow != null)
                {
                    DoubleClickRow(this, new DoubleClickRowEventArgs(mouseDownCell.Row));
                }
                if (DoubleClickCell != null)
                {
                    DoubleClickCell(this, new DoubleClickCellEventArgs(mouseDownCell));
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            List<UltraGridColumn> columns = ShownColumns();
            int left = 0;
            foreach (UltraGridColumn column in columns)
            {
                Rectangle header = new Rectangle(left, 0, column.Width, HeaderHeight);
                ControlPaint.DrawButton(g, header, ButtonState.Normal);
                TextRenderer.DrawText(g, column.Header.Caption, Font, header, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                left += column.Width;
            }
            List<UltraGridRow> shown = rows.Shown();
            for (int i = 0; i < shown.Count; i++)
            {
                UltraGridRow row = shown[i];
                int top = RowsTop + i * RowHeight;
                Color back = row.Selected ? SystemColors.Highlight : SystemColors.Window;
                Color fore = row.Selected ? SystemColors.HighlightText : SystemColors.WindowText;
                left = 0;
                foreach (UltraGridColumn column in columns)
                {
                    Rectangle bounds = new Rectangle(left, top, column.Width, RowHeight);
                    using (Brush brush = new SolidBrush(back))
                    {
                        g.FillRectangle(brush, bounds);
                    }
                    UltraGridCell cell = row.Cells[column.Key];
                    if (column.DataType == typeof(bool))
                    {
                        object value = cell.Value;
                        ControlPaint.DrawCheckBox(g, left + (column.Width - 13) / 2, top + 3, 13, 13,
                            value is bool && (bool)value ? ButtonState.Checked : ButtonState.Normal);
                    }
                    else
                    {
                        TextRenderer.DrawText(g, cell.Text, Font, bounds, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                    }
                    g.DrawRectangle(SystemPens.ControlLight, bounds);
                    if (cell == activeCell)
                    {
                        ControlPaint.DrawFocusRectangle(g, bounds);
                    }
                    left += column.Width;
                }
            }
        }
    }

    /// <summary>All the band's rows in display order, the filtered-out ones included.</summary>
    public class RowsCollection : IEnumerable
    {
        private readonly UltraGrid grid;

        internal RowsCollection(UltraGrid grid)
        {
            this.grid = grid;
        }

        public UltraGridRow this[int index]
        {
            get { return grid.AllRows[index]; }
        }

        public int Count
        {
            get { return grid.AllRows.Count; }
        }

        /// <summary>The first row in view, or a row with ListIndex -1 when none is.</summary>
        public UltraGridRow FirstVisibleCardRow
        {
            get
            {
                List<UltraGridRow> shown = Shown();
                int first = Math.Max(0, -grid.AutoScrollPosition.Y / UltraGrid.RowHeight);
                return first < shown.Count ? shown[first] : new UltraGridRow(grid, null);
            }
        }

        public IEnumerator GetEnumerator()
        {
            return grid.AllRows.GetEnumerator();
        }

        public UltraGridRow[] GetFilteredInNonGroupByRows()
        {
            return Shown().ToArray();
        }

        public UltraGridRow[] GetFilteredOutNonGroupByRows()
        {
            return grid.AllRows.FindAll(r => !grid.PassesFilters(r)).ToArray();
        }

        public UltraGridRow GetRowWithListIndex(int listIndex)
        {
            return grid.AllRows.Find(r => r.ListIndex == listIndex);
        }

        /// <summary>Moves a row to another place in the display order; the list is not changed.</summary>
        public void Move(UltraGridRow row, int index, bool updateScrollPosition)
        {
            List<UltraGridRow> order = new List<UltraGridRow>(grid.AllRows);
            order.Remove(row);
            order.Insert(Math.Min(index, order.Count), row);
            grid.SetDisplayOrder(order);
        }

        internal List<UltraGridRow> Shown()
        {
            return grid.AllRows.FindAll(grid.PassesFilters);
        }
    }

    public class UltraGridRow
    {
        private readonly UltraGrid grid;
        private readonly CellsCollection cells;

        internal UltraGridRow(UltraGrid grid, DataRow dataRow)
        {
            this.grid = grid;
            DataRow = dataRow;
            ListIndex = -1;
            cells = new CellsCollection(this);
        }

        internal DataRow DataRow { get; private set; }

        internal UltraGrid Grid
        {
            get { return grid; }
        }

        public int ListIndex { get; internal set; }

        /// <summary>The row's place in the grid's Rows, filtered out or not.</summary>
        public int Index
        {
            get { return grid.AllRows.IndexOf(this); }
        }

        public CellsCollection Cells
        {
            get { return cells; }
        }

        public bool Selected
        {
            get { return grid.Selected.Rows.Contains(this); }
            set
            {
                grid.Selected.Rows.Set(this, value);
                grid.Invalidate();
            }
        }
    }

    public class CellsCollection
    {
        private readonly UltraGridRow row;
        private readonly Dictionary<UltraGridColumn, UltraGridCell> cells = new Dictionary<UltraGridColumn, UltraGridCell>();

        internal CellsCollection(UltraGridRow row)
        {
            this.row = row;
        }

        public UltraGridCell this[string key]
        {
            get { return CellOf(row.Grid.Band.Columns[key]); }
        }

        public UltraGridCell this[int index]
        {
            get { return CellOf(row.Grid.Band.Columns[index]); }
        }

        public int Count
        {
            get { return row.Grid.Band.Columns.Count; }
        }

        private UltraGridCell CellOf(UltraGridColumn column)
        {
            UltraGridCell cell;
            if (!cells.TryGetValue(column, out cell))
            {
                cell = new UltraGridCell(row, column);
                cells.Add(column, cell);
            }
            return cell;
        }
    }

    public class UltraGridCell
    {
        internal UltraGridCell(UltraGridRow row, UltraGridColumn column)
        {
            Row = row;
            Column = column;
        }

        public UltraGridRow Row { get; private set; }

        public UltraGridColumn Column { get; private set; }

        /// <summary>Reads and writes the bound row's column.</summary>
        public object Value
        {
            get { return Row.DataRow[Column.Key]; }
            set { Row.DataRow[Column.Key] = value ?? DBNull.Value; }
        }

        /// <summary>The value formatted with the column's Format.</summary>
        public string Text
        {
            get
            {
                object value = Value;
                IFormattable formattable = value as IFormattable;
                if (formattable != null && !string.IsNullOrEmpty(Column.Format))
                {
                    return formattable.ToString(Column.Format, null);
                }
                return Convert.ToString(value);
            }
        }
    }

    public class SelectedItems
    {
        private readonly SelectedRowsCollection rows = new SelectedRowsCollection();
        private readonly SelectedCellsCollection cells = new SelectedCellsCollection();

        public SelectedRowsCollection Rows
        {
            get { return rows; }
        }

        /// <summary>A click selects rows, so no cells are ever selected here.</summary>
        public SelectedCellsCollection Cells
        {
            get { return cells; }
        }
    }

    public class SelectedRowsCollection
    {
        private readonly List<UltraGridRow> rows = new List<UltraGridRow>();

        public int Count
        {
            get { return rows.Count; }
        }

        public UltraGridRow[] All
        {
            get { return rows.ToArray(); }
        }

        internal bool Contains(UltraGridRow row)
        {
            return rows.Contains(row);
        }

        internal void Set(UltraGridRow row, bool isSelected)
        {
            rows.Remove(row);
            if (isSelected)
            {
                rows.Add(row);
            }
        }

        internal void Clear()
        {
            rows.Clear();
        }

        internal void RemoveAll(Predicate<UltraGridRow> match)
        {
            rows.RemoveAll(match);
        }
    }

    public class SelectedCellsCollection
    {
        public int Count
        {
            // Fixed at zero in this stub; UltraGrid itself can select cells when its cell
            // selection type allows it.
            get { return 0; }
        }

        public UltraGridCell[] All
        {
            get { return new UltraGridCell[0]; }
        }
    }
}
