// Stand-in for the control suite's grid layout objects (Infragistics.Win.UltraWinGrid): layout,
// bands, overrides, columns and column filters. Styling values are stored only; row filtering,
// column visibility and widths reach the grid that owns them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// Imitates the grid's layout tree. The layout owns one override and one band collection, and
    /// BindBand rebuilds band 0's columns from a DataTable: one column per DataColumn, in ordinal
    /// order, with each header caption set to the column name. A band gets its grid only when it is
    /// added to a BandsCollection, and that call also sets the band's own override. Until then,
    /// changes to row filtering, column width and column visibility do not trigger a refresh, and
    /// filter changes do not notify the grid either. A band's column filters are made on first
    /// lookup by key, ignoring case. A row matches a filter only when every condition holds.
    /// </summary>
    public enum Activation { AllowEdit, ActivateOnly, NoEdit, Disabled }
    public enum AllowAddNew { Default, No, Yes }
    public enum AllowRowSummaries { Default, False, True }
    public enum AutoFitStyle { None, ResizeAllColumns, ExtendLastColumn }
    public enum CellClickAction { Default, Edit, RowSelect, CellSelect, EditAndSelectText }
    /// <summary>
    /// This stub has only three operators; the library's FilterComparisionOperator also has others,
    /// such as NotEquals and LessThan.
    /// </summary>
    public enum FilterComparisionOperator { Equals, StartsWith, Contains }
    public enum FilterOperatorDefaultValue { Default, Equals, StartsWith, Contains }
    public enum FilterUIType { Default, HeaderIcons, FilterRow }
    public enum FixedRowIndicator { Default, None }
    public enum GroupBySummaryDisplayStyle { Default, SummaryCellsAlwaysBelowDescription }
    public enum HeaderClickAction { Default, Select, SortSingle, SortMulti }
    public enum MultiCellSelectionMode { Default, Snaking }
    public enum RowSelectorHeaderStyle { Default, SeparateElement, ColumnChooserButton }
    public enum RowSelectorNumberStyle { Default, None, RowIndex, VisibleIndex }
    public enum RowSizing { Default, Fixed }
    public enum ScrollBounds { Default, ScrollToFill, ScrollToLastItem }
    public enum ScrollStyle { Default, Immediate }
    public enum SelectType { Default, None, Single, SingleAutoDrag, Extended }
    [Flags]
    public enum SummaryDisplayAreas { None = 0, InGroupByRows = 1, GroupByRowsFooter = 2 }
    public enum SupportDataErrorInfo { None, RowsAndCells }
    public enum TipStyle { Default, Hide }
    public enum UpdateMode { OnCellChangeOrLostFocus, OnRowChangeOrLostFocus }
    public enum ViewStyleBand { Vertical, OutlookGroupBy }

    public class UltraGridLayout
    {
        private readonly UltraGrid grid;
        private readonly UltraGridOverride layoutOverride;
        private readonly BandsCollection bands;
        private readonly GroupByBox groupByBox = new GroupByBox();

        internal UltraGridLayout(UltraGrid grid)
        {
            this.grid = grid;
            layoutOverride = new UltraGridOverride(grid);
            bands = new BandsCollection(grid);
        }

        public UltraGridOverride Override
        {
            get { return layoutOverride; }
        }

        public BandsCollection Bands
        {
            get { return bands; }
        }

        /// <summary>The designer's bands: the same collection as Bands.</summary>
        public BandsCollection BandsSerializer
        {
            get { return bands; }
        }

        public GroupByBox GroupByBox
        {
            get { return groupByBox; }
        }

        public Infragistics.Win.Appearance Appearance { get; set; }
        public Infragistics.Win.Appearance CaptionAppearance { get; set; }
        public DefaultableBoolean CaptionVisible { get; set; }
        public AutoFitStyle AutoFitStyle { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        public ScrollBounds ScrollBounds { get; set; }
        public ViewStyleBand ViewStyleBand { get; set; }

        /// <summary>Band 0 (made when there is none yet) takes the table's columns.</summary>
        internal UltraGridBand BindBand(DataTable table)
        {
            if (bands.Count == 0)
            {
                bands.Add(new UltraGridBand("", -1));
            }
            bands[0].Columns.Reset(table);
            return bands[0];
        }
    }

    public class GroupByBox
    {
        public bool Hidden { get; set; }
        public Infragistics.Win.Appearance Appearance { get; set; }
        public Infragistics.Win.Appearance BandLabelAppearance { get; set; }
        public Infragistics.Win.Appearance PromptAppearance { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
    }

    public class BandsCollection
    {
        private readonly UltraGrid grid;
        private readonly List<UltraGridBand> bands = new List<UltraGridBand>();

        internal BandsCollection(UltraGrid grid)
        {
            this.grid = grid;
        }

        public UltraGridBand this[int index]
        {
            get { return bands[index]; }
        }

        public int Count
        {
            get { return bands.Count; }
        }

        public void Add(UltraGridBand band)
        {
            band.Grid = grid;
            bands.Add(band);
        }
    }

    public class UltraGridBand
    {
        private readonly UltraGridOverride bandOverride = new UltraGridOverride(null);
        private readonly ColumnsCollection columns;
        private readonly ColumnFiltersCollection columnFilters;
        private UltraGrid grid;

        /// <summary>
        /// The stub ignores key and parentIndex, and its band keeps no Key, unlike the library's
        /// band, which keeps the key it is given.
        /// </summary>
        public UltraGridBand(string key, int parentIndex)
        {
            columns = new ColumnsCollection(this);
            columnFilters = new ColumnFiltersCollection(this);
            ColHeadersVisible = true;
        }

        public UltraGridOverride Override
        {
            get { return bandOverride; }
        }

        public ColumnsCollection Columns
        {
            get { return columns; }
        }

        public ColumnFiltersCollection ColumnFilters
        {
            get { return columnFilters; }
        }

        public bool ColHeadersVisible { get; set; }

        internal UltraGrid Grid
        {
            get { return grid; }
            set
            {
                grid = value;
                bandOverride.Grid = value;
            }
        }
    }

    public class UltraGridOverride
    {
        private DefaultableBoolean allowRowFiltering;

        internal UltraGridOverride(UltraGrid grid)
        {
            Grid = grid;
        }

        internal UltraGrid Grid { get; set; }

        /// <summary>While True, the grid shows its filter row.</summary>
        public DefaultableBoolean AllowRowFiltering
        {
            get { return allowRowFiltering; }
            set
            {
                allowRowFiltering = value;
                if (Grid != null)
                {
                    Grid.RefreshLayout();
                }
            }
        }

        public DefaultableBoolean AllowUpdate { get; set; }
        public DefaultableBoolean AllowDelete { get; set; }
        public AllowAddNew AllowAddNew { get; set; }
        public AllowRowSummaries AllowRowSummaries { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public FilterOperatorDefaultValue FilterOperatorDefaultValue { get; set; }
        public FilterUIType FilterUIType { get; set; }
        public int FilterRowSpacingAfter { get; set; }
        public Infragistics.Win.Appearance ActiveCellAppearance { get; set; }
        public Infragistics.Win.Appearance ActiveRowAppearance { get; set; }
        public Infragistics.Win.Appearance CardAreaAppearance { get; set; }
        public Infragistics.Win.Appearance CellAppearance { get; set; }
        public Infragistics.Win.Appearance FixedCellAppearance { get; set; }
        public Infragistics.Win.Appearance FixedHeaderAppearance { get; set; }
        public Infragistics.Win.Appearance FixedRowAppearance { get; set; }
        public Infragistics.Win.Appearance FixedRowCellAppearance { get; set; }
        public Infragistics.Win.Appearance GroupByRowAppearance { get; set; }
        public Infragistics.Win.Appearance HeaderAppearance { get; set; }
        public Infragistics.Win.Appearance RowAppearance { get; set; }
        public Infragistics.Win.Appearance RowSelectorHeaderAppearance { get; set; }
        public Infragistics.Win.Appearance SummaryFooterAppearance { get; set; }
        public Infragistics.Win.Appearance TemplateAddRowAppearance { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public int CellPadding { get; set; }
        public FixedRowIndicator FixedRowIndicator { get; set; }
        public GroupBySummaryDisplayStyle GroupBySummaryDisplayStyle { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
        public Infragistics.Win.HeaderStyle HeaderStyle { get; set; }
        public MultiCellSelectionMode MultiCellSelectionMode { get; set; }
        public RowSelectorHeaderStyle RowSelectorHeaderStyle { get; set; }
        public RowSelectorNumberStyle RowSelectorNumberStyle { get; set; }
        public DefaultableBoolean RowSelectors { get; set; }
        public int RowSelectorWidth { get; set; }
        public RowSizing RowSizing { get; set; }
        public SelectType SelectTypeCell { get; set; }
        public SelectType SelectTypeCol { get; set; }
        public SelectType SelectTypeRow { get; set; }
        public SummaryDisplayAreas SummaryDisplayArea { get; set; }
        public SupportDataErrorInfo SupportDataErrorInfo { get; set; }
        public TipStyle TipStyleScroll { get; set; }
    }

    public class ColumnsCollection : IEnumerable
    {
        private readonly UltraGridBand band;
        private readonly List<UltraGridColumn> columns = new List<UltraGridColumn>();

        internal ColumnsCollection(UltraGridBand band)
        {
            this.band = band;
        }

        public UltraGridColumn this[int index]
        {
            get { return columns[index]; }
        }

        public UltraGridColumn this[string key]
        {
            get
            {
                UltraGridColumn column = Find(key);
                if (column == null)
                {
                    throw new ArgumentException("No column with the key '" + key + "'.", "key");
                }
                return column;
            }
        }

        public int Count
        {
            get { return columns.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return columns.GetEnumerator();
        }

        internal UltraGridColumn Find(string key)
        {
            return columns.Find(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase));
        }

        internal void Reset(DataTable table)
        {
            columns.Clear();
            if (table != null)
            {
                foreach (DataColumn dataColumn in table.Columns)
                {
                    columns.Add(new UltraGridColumn(band, dataColumn.ColumnName, dataColumn.Ordinal, dataColumn.DataType));
                }
            }
        }
    }

    public class UltraGridColumnHeader
    {
        public string Caption { get; set; }
    }

    public class UltraGridColumn
    {
        private readonly UltraGridBand band;
        private readonly UltraGridColumnHeader header = new UltraGridColumnHeader();
        private readonly Infragistics.Win.Appearance cellAppearance = new Infragistics.Win.Appearance();
        private bool hidden;
        private int width = 100;

        internal UltraGridColumn(UltraGridBand band, string key, int index, Type dataType)
        {
            this.band = band;
            Key = key;
            Index = index;
            DataType = dataType;
            header.Caption = key;
        }

        public string Key { get; private set; }

        public int Index { get; private set; }

        internal Type DataType { get; private set; }

        public UltraGridColumnHeader Header
        {
            get { return header; }
        }

        public Infragistics.Win.Appearance CellAppearance
        {
            get { return cellAppearance; }
        }

        public Activation CellActivation { get; set; }

        public string Format { get; set; }

        public bool Hidden
        {
            get { return hidden; }
            set { hidden = value; Relayout(); }
        }

        public int Width
        {
            get { return width; }
            set { width = value; Relayout(); }
        }

        private void Relayout()
        {
            if (band.Grid != null)
            {
                band.Grid.RefreshLayout();
            }
        }
    }

    public class ColumnFiltersCollection
    {
        private readonly UltraGridBand band;
        private readonly Dictionary<string, ColumnFilter> filters = new Dictionary<string, ColumnFilter>(StringComparer.OrdinalIgnoreCase);

        internal ColumnFiltersCollection(UltraGridBand band)
        {
            this.band = band;
        }

        public ColumnFilter this[string key]
        {
            get
            {
                ColumnFilter filter;
                if (!filters.TryGetValue(key, out filter))
                {
                    filter = new ColumnFilter(this, key);
                    filters.Add(key, filter);
                }
                return filter;
            }
        }

        public void ClearAllFilters()
        {
            foreach (ColumnFilter filter in filters.Values)
            {
                filter.FilterConditions.Clear();
            }
            Changed();
        }

        internal IEnumerable<ColumnFilter> Filters
        {
            get { return filters.Values; }
        }

        internal void Changed()
        {
            if (band.Grid != null)
            {
                band.Grid.FiltersChanged();
            }
        }
    }

    public class ColumnFilter
    {
        private readonly FilterConditionsCollection filterConditions;

        internal ColumnFilter(ColumnFiltersCollection owner, string key)
        {
            Key = key;
            filterConditions = new FilterConditionsCollection(owner);
        }

        internal string Key { get; private set; }

        public FilterConditionsCollection FilterConditions
        {
            get { return filterConditions; }
        }
    }

    public class FilterConditionsCollection
    {
        private readonly ColumnFiltersCollection owner;
        private readonly List<KeyValuePair<FilterComparisionOperator, string>> conditions = new List<KeyValuePair<FilterComparisionOperator, string>>();

        internal FilterConditionsCollection(ColumnFiltersCollection owner)
        {
            this.owner = owner;
        }

        public void Add(FilterComparisionOperator comparisionOperator, object compareValue)
        {
            // The stub keeps compareValue only as the text Convert.ToString gives, and Matches
            // compares text, so numbers and dates are matched as strings; the library keeps the
            // compare value as an object.
            conditions.Add(new KeyValuePair<FilterComparisionOperator, string>(comparisionOperator, Convert.ToString(compareValue)));
            owner.Changed();
        }

        internal void Clear()
        {
            conditions.Clear();
        }

        internal string FirstValue
        {
            get { return conditions.Count > 0 ? conditions[0].Value : ""; }
        }

        /// <summary>Every condition must hold; text is compared without regard to case.</summary>
        internal bool Matches(string text)
        {
            foreach (KeyValuePair<FilterComparisionOperator, string> condition in conditions)
            {
                bool matches;
                if (condition.Key == FilterComparisionOperator.StartsWith)
                {
                    matches = text.StartsWith(condition.Value, StringComparison.CurrentCultureIgnoreCase);
                }
                else if (condition.Key == FilterComparisionOperator.Contains)
                {
                    matches = text.IndexOf(condition.Value, StringComparison.CurrentCultureIgnoreCase) >= 0;
                }
                else
                {
                    matches = string.Equals(text, condition.Value, StringComparison.CurrentCultureIgnoreCase);
                }
                if (!matches)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
