/*
 * Lets a user split the rows of one DataTable between two grids by flipping a boolean "Select"
 * column. Rows where it is false appear in the available grid and rows where it is true appear in
 * the selected grid. A host sets FilterDataSource and the column settings, then calls RefreshData,
 * which builds a filtered DataView for each grid, applies captions, widths and hidden flags, and
 * shows the record counts. The move and remove buttons, and the double-clicks that reuse them,
 * write the flag into the shared table and then rebind both views, so the table is the one state
 * both grids read. Optional filter rows, a selection limit and up/down reordering work on top of
 * this.
 */
#region using
using System;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win.UltraWinGrid; 
using Infragistics.Win; 
using Infragistics.Win.Misc; 
using Infragistics.Win.UltraWinEditors; 
using Bralerio.Shared; 
using System.Configuration;
using Bralerio.Windows.Forms.Controls;
#endregion
namespace Bralerio.Windows.Forms.InfragisticsExtended
{
    public class UltraFilterFullView : UserControl
    {
        public UltraFilterFullView()
        {
            // Handlers are attached after InitializeComponent so every control they refer to
            // already exists; the up/down button handlers are attached inside InitializeComponent
            // instead.
            InitializeComponent();
            this.pnlAvailable.Resize += new EventHandler(this.pnlAvailable_Resize);
            this.pnlSelected.Resize += new EventHandler(this.pnlSelected_Resize);
            this.uBtnMoveAll.Click+=new EventHandler(this.uBtnMoveAll_Click);
            this.uBtnMoveSelected.Click+=new EventHandler(this.uBtnMoveSelected_Click);
            this.uBtnRemoveAll.Click+=new EventHandler(this.uBtnRemoveAll_Click);
            this.uBtnRemoveSelected.Click+=new EventHandler(this.uBtnRemoveSelected_Click);
            this.uchkAllowFilter.CheckedChanged+=new EventHandler(this.uchkAllowFilter_CheckedChanged);
            this.ugAvailable.DoubleClickRow+=new DoubleClickRowEventHandler(this.ugAvailable_DoubleClickRow);
            this.ugAvailable.AfterRowFilterChanged += new AfterRowFilterChangedEventHandler(this.ugAvailable_AfterRowFilterChanged);
            this.ugSelected.DoubleClickRow+=new DoubleClickRowEventHandler(this.ugSelected_DoubleClickRow);
            this.uchkAllowFilterChild.CheckedChanged+=new EventHandler(this.uchkAllowFilterChild_CheckedChanged);
            this.ugSelected.AfterRowFilterChanged += new AfterRowFilterChangedEventHandler(this.ugSelected_AfterRowFilterChanged);
            this.uchkAllowFilter.Checked = false;
        }
        //Variables for properties
        private DataTable filterDataSource = null;
        /// <summary>
        /// Column settings (name, caption, width, hidden) applied to the available grid's band on
        /// every rebind; when null, formatting of that grid is skipped.
        /// </summary>
        private Columns availableGridColumns = null;
        private Columns selectedGridColumns = null;
        private const string CUSTOM_CATEGORY = "Bralerio";
        /// <summary>
        /// Name of the boolean column that decides which side a row is on; FilterDataSource must
        /// contain it, because both row filters and every move read or write it.
        /// </summary>
        private const string SELECT_COLUMN = "Select";
        /// <summary>
        /// Points at the same table as filterDataSource once RefreshData has run; code that reads
        /// it, such as FilterGridData and SetSelectDeselectAll, assumes that has happened with a
        /// non-null source.
        /// </summary>
        private DataTable gridData = null; 
        /// <summary>
        /// Band 0 of each grid, captured again after every rebind because reassigning DataSource
        /// rebuilds the layout.
        /// </summary>
        private UltraGridBand availableGridBand = null;
        private UltraGridBand selectedGridBand = null;
        
        private bool showUpDownButton = false;
        private string caption = "";
        private string availableGridCaption = "";
        private string selectedGridCaption = "";
        private int availableGridWidth = 200;
        private int selectedGridWidth = 200;
        private int gridHeight = 256;
        private int maxSelected = 0;

        private System.ComponentModel.IContainer components = null;
        private global::Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        private global::Infragistics.Win.Misc.UltraGroupBox grpDataFilter;
        private System.Windows.Forms.Panel pnlGridCaption;
        private System.Windows.Forms.Panel pnlFilterCaption;
        private global::Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkAllowFilterChild;
        private global::Infragistics.Win.Misc.UltraLabel lblSelectedGridCaption;
        private global::Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkAllowFilter;
        private global::Infragistics.Win.Misc.UltraLabel lblAvailableGridcaption;
        private global::Infragistics.Win.Misc.UltraLabel lblFilterCaption;
        private global::Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private global::Infragistics.Win.Misc.UltraLabel lblSelectedRecords;
        private global::Infragistics.Win.Misc.UltraLabel lblAvailableRecords1;
        private global::Infragistics.Win.Misc.UltraLabel lblAvailableRecords;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel pnlUpDownButton;
        private System.Windows.Forms.Panel pnlSelected;
        private global::Infragistics.Win.UltraWinGrid.UltraGrid ugSelected;
        private System.Windows.Forms.Panel pnlMoveButtons;
        private global::Infragistics.Win.Misc.UltraButton uBtnMoveAll;
        private global::Infragistics.Win.Misc.UltraButton uBtnRemoveAll;
        private global::Infragistics.Win.Misc.UltraButton uBtnRemoveSelected;
        private global::Infragistics.Win.Misc.UltraButton uBtnMoveSelected;
        private global::Infragistics.Win.Misc.UltraButton uBtnMoveUp;
        private global::Infragistics.Win.Misc.UltraButton uBtnMoveDown;
        private System.Windows.Forms.Panel pnlAvailable;
        private global::Infragistics.Win.UltraWinGrid.UltraGrid ugAvailable;
        private System.Windows.Forms.Panel panel1;
        
        public DataTable FilterDataSource
        {
            get {  return (filterDataSource); }
            set { filterDataSource = value; }
        }
        public Columns AvailableGridColumns
        {
            get { return (availableGridColumns); }
            set { availableGridColumns = value; }
        }
        public Columns SelectedGridColumns
        {
            get { return (selectedGridColumns); }
            set { selectedGridColumns = value; }
        }
        public string Caption
        {
            get { return (caption); }
            set { caption = value  ;
            // SetControlWidth also reads the stored text, collapsing the caption strip when it is
            // blank.
            this.lblFilterCaption.Text = caption;
            }
        }
        public string AvailableGridCaption
        {
            get { return (availableGridCaption); }
            set
            {
                availableGridCaption = value;
                this.lblAvailableGridcaption.Text = availableGridCaption;
            }
        }
        public string SelectedGridCaption
        {
            get { return (selectedGridCaption); }
            set
            {
                selectedGridCaption = value;
                this.lblSelectedGridCaption.Text = selectedGridCaption;
            }
        }
        public UltraGrid SelectedGrid
        {
            // Returns the live grid itself, so callers see its current row order after up/down
            // moves.
            get { return (this.ugSelected); }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category(CUSTOM_CATEGORY)]
        [System.ComponentModel.Description("Sets the up & Down button Visible On/Off")]
        [System.ComponentModel.DefaultValue(false)]
        public bool ShowUpDownButton
        {
            get
            {
                return (showUpDownButton);
            }
            set
            {
                showUpDownButton = value;
                this.pnlUpDownButton.Visible = value;
            }
        }

        [System.ComponentModel.Browsable(true),
        System.ComponentModel.Category(CUSTOM_CATEGORY),
        System.ComponentModel.Description("Sets parent Grid Width"),
        System.ComponentModel.DefaultValue(200)]
        public int AvailableGridWidth
        {
            get
            {
                return (availableGridWidth);
            }
            set
            {
                availableGridWidth = value;
                // Changing the panel width raises its Resize event, which realigns the header
                // controls through SetControlWidth.
                pnlAvailable.Width = availableGridWidth;
            }
        }

        [System.ComponentModel.Browsable(true),
        System.ComponentModel.Category(CUSTOM_CATEGORY),
        System.ComponentModel.Description("Sets parent Grid Height"),
        System.ComponentModel.DefaultValue(256)]
        public int GridHeight
        {
            get
            {
                return (gridHeight);
            }
            set
            {
                // Only stored; unlike the width setters it does not resize any control.
                gridHeight = value;
            }
        }

        [System.ComponentModel.Browsable(true),
        System.ComponentModel.Category(CUSTOM_CATEGORY),
        System.ComponentModel.Description("Sets Child Grid Width"),
        System.ComponentModel.DefaultValue(200)]
        public int SelectedGridWidth
        {
            get
            {
                return (selectedGridWidth);
            }
            set
            {
                selectedGridWidth = value;
                pnlSelected.Width = selectedGridWidth;
            }
        }

        [System.ComponentModel.Browsable(true),
        System.ComponentModel.Category(CUSTOM_CATEGORY),
        System.ComponentModel.Description("Sets max records than can be selected. 0 means no limit."),
        System.ComponentModel.DefaultValue(0)]
        public int MaxSelected
        {
            get
            {
                return (maxSelected);
            }
            set
            {
                // Zero or any negative value disables the limit, because the checks run only when
                // it is above zero. The count comes from the whole table, so selected rows hidden
                // by a grid filter still count.
                maxSelected = value;
            }
        }

        private void SetGridData()
        {
            // Does nothing while FilterDataSource is null, so the grids keep whatever they were
            // bound to before.
            if (filterDataSource != null)
            {
                gridData = filterDataSource;
                FilterGridData();
                DisplayRecords();
            }
        }

        /// <summary>
        /// Builds two new DataViews over the same table on every call, one per side, using
        /// CurrentRows so deleted rows are left out. Assigning a new DataSource rebinds the grid,
        /// which is why band 0 is read again and formatting is applied again after each assignment.
        /// </summary>
        private void FilterGridData()
        {
            // ------ For Available Grid ------
            string strExpression = SELECT_COLUMN + " = false ";

            // A row whose Select value is DBNull matches neither "= false" nor "= true", so it
            // appears in neither grid.
            DataView dataView = new DataView(gridData, strExpression, "", DataViewRowState.CurrentRows);
            
            this.ugAvailable.DataSource = dataView;
            availableGridBand = this.ugAvailable.DisplayLayout.Bands[0];
             
            SetGridFormat(this.ugAvailable, availableGridColumns);

            // ------ For Selected Grid ------
            strExpression = SELECT_COLUMN + " = true ";
            DataView dataView1 = new DataView(gridData, strExpression, "", DataViewRowState.CurrentRows);
            
            this.ugSelected.DataSource = dataView1;
            selectedGridBand = this.ugSelected.DisplayLayout.Bands[0];
             
            SetGridFormat(this.ugSelected, SelectedGridColumns);
        }

        private void SetGridFormat(UltraGrid gridSource, Bralerio.Shared.Columns availableColumns)
        {
            // Returns early when either argument is null, leaving the grid's default columns.
            if (gridSource == null || availableColumns == null) { return; }

            UltraGridBand gridBand = gridSource.DisplayLayout.Bands[0];

            // Each configured column is looked up by name in band 0, so names must match columns
            // of the bound table. Hidden columns only get Hidden set; caption and width go only to
            // visible ones, and a width of zero or less keeps the grid's own width.
            foreach (Bralerio.Shared.Column column in availableColumns)
            {
                if (column.IsHidden)
                {
                    gridBand.Columns[column.Name].Hidden = column.IsHidden;
                }
                else
                {
                    gridBand.Columns[column.Name].Header.Caption = column.Caption;
                    if (column.Width > 0)
                    {
                        gridBand.Columns[column.Name].Width = (int)(column.Width);
                    }
                }
            }
        }
        
        /// <summary>
        /// Returns false when the limit is reached, so loops in the callers can stop. For example,
        /// with MaxSelected 3 and three rows already true, this shows the message and leaves the
        /// row's flag false. The message box caption comes from the "AppName" app setting.
        /// </summary>
        private bool MoveFromAvailableToSelected(UltraGridRow eachAvailableRow)
        {
            string applicationName = System.Configuration.ConfigurationSettings.AppSettings["AppName"];
            if (maxSelected > 0)
            {
                if (filterDataSource.Select(SELECT_COLUMN + " = true").Length >= maxSelected)
                {
                    UltraMessageBox.Show("You cannot select more than " + maxSelected + " records.", applicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return (false);
                }
            }

            eachAvailableRow.Cells[SELECT_COLUMN].Value = true;
            // UpdateData commits the cell edit to the DataTable. Without it, the next limit check
            // in a loop would count a table that does not include this change yet and could let
            // the selection pass the limit.
            this.ugAvailable.UpdateData();
            return (true);
        }

        /// <summary>
        /// No limit applies when removing; UpdateData commits the edit to the table as on the other
        /// side.
        /// </summary>
        private void MoveFromSelectedToAvailable(UltraGridRow eachSelectedRow)
        {
            eachSelectedRow.Cells[SELECT_COLUMN].Value = false;
            this.ugSelected.UpdateData();
        }

        private void MakeFirstVisibleRowActiveForAvailble()
        {
            // Guards against an empty grid, which has no first visible row or one with no backing
            // list row, before it is looked up by list index.
            if (ugAvailable.Rows.FirstVisibleCardRow == null || ugAvailable.Rows.FirstVisibleCardRow.ListIndex < 0) { return; }

            // The top visible row becomes active and selected, so a following Select click has a
            // row to act on, since uBtnMoveSelected falls back to the active row.
            this.ugAvailable.ActiveRow = this.ugAvailable.Rows.GetRowWithListIndex(this.ugAvailable.Rows.FirstVisibleCardRow.ListIndex);
            this.ugAvailable.Rows.GetRowWithListIndex(this.ugAvailable.Rows.FirstVisibleCardRow.ListIndex).Selected = true;
        }

        private void MakeFirstVisibleRowActiveForSelected()
        {
            // Same guard and lookup as for the available grid; the remove button falls back to the
            // active row when nothing is selected.
            if (ugSelected.Rows.FirstVisibleCardRow == null || ugSelected.Rows.FirstVisibleCardRow.ListIndex < 0) { return; }

            this.ugSelected.ActiveRow = this.ugSelected.Rows.GetRowWithListIndex(this.ugSelected.Rows.FirstVisibleCardRow.ListIndex);
            this.ugSelected.Rows.GetRowWithListIndex(this.ugSelected.Rows.FirstVisibleCardRow.ListIndex).Selected = true;
        }

        private void DeselectAllRowsofAvailableGrid()
        {
            // Clears highlighted rows so a later button click does not act on rows that were
            // selected before a filter or rebind change.
            foreach (UltraGridRow eachRow in ugAvailable.Selected.Rows.All)
            {
                eachRow.Selected = false;
            }
        }

        private void DeselectAllRowsofSelectedGrid()
        {
            foreach (UltraGridRow eachRow in ugSelected.Selected.Rows.All)
            {
                eachRow.Selected = false;
            }
        }

        private void DisableMoveButtons()
        {
            // The move pair is always switched together; the remove pair has its own helpers.
            this.uBtnMoveSelected.Enabled = false;
            this.uBtnMoveAll.Enabled = false;
        }

        private void EnableMoveButtons()
        {
            this.uBtnMoveSelected.Enabled = true;
            this.uBtnMoveAll.Enabled = true;
        }

        private void DisableRemoveButtons()
        {
            this.uBtnRemoveSelected.Enabled = false;
            this.uBtnRemoveAll.Enabled = false;
        }

        private void DisableRemoveAllButtons()
        {
            this.uBtnRemoveSelected.Enabled = false;
            this.uBtnRemoveAll.Enabled = false;
        }
        
        private void EnableRemoveButtons()
        {
            this.uBtnRemoveSelected.Enabled = true;
            this.uBtnRemoveAll.Enabled = true;
        }

        private void SetControlWidth()
        {
            // Keeps the header row aligned with the panels below: the selected caption sits 2 px
            // left of pnlSelected, and each filter toggle is flush with its grid panel's right
            // edge, the child one 1 px further in.
            this.lblSelectedGridCaption.Left = this.pnlSelected.Left - 2;
            this.uchkAllowFilter.Left = this.pnlAvailable.Right - this.uchkAllowFilter.Width;
            this.uchkAllowFilterChild.Left = this.pnlSelected.Right - this.uchkAllowFilterChild.Width - 1;
            // With the designer sizes, the caption strip is 38 high and the filter caption panel
            // docked at its bottom is 28, so a blank Caption shrinks the strip to 28 and hides the
            // 10 px band holding lblFilterCaption.
            if (this.caption.Trim() == "") { this.pnlGridCaption.Height = this.pnlFilterCaption.Height; }
        }

        public void RefreshData()
        {
            // Public entry point: call it after setting FilterDataSource and the column settings,
            // and again whenever a new table is assigned.
            SetGridData();
        }

        public void ResetAllowFilter()
        {
            // Unchecking a toggle that was checked raises its CheckedChanged handler, which clears
            // that grid's filters and rebinds.
            uchkAllowFilter.Checked = false;
            uchkAllowFilterChild.Checked = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    // Only drops the reference to the table that came in through FilterDataSource;
                    // the table itself is not disposed here.
                    filterDataSource = null;
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Inside the group box, the last control added docks first, so
        /// pnlGridCaption takes the top and the left-docked panels line up from x=1: a 10 px
        /// spacer, the available grid panel, the move buttons, the selected grid panel, then the
        /// up/down buttons. The record count labels sit in a 25 px strip docked at the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            global::Infragistics.Win.Appearance appearance1 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new global::Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Show/Hide Filters", global::Infragistics.Win.ToolTipImage.Default, null, global::Infragistics.Win.DefaultableBoolean.Default);
            global::Infragistics.Win.Appearance appearance2 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new global::Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Show/Hide Filters", global::Infragistics.Win.ToolTipImage.Default, null, global::Infragistics.Win.DefaultableBoolean.Default);
            global::Infragistics.Win.Appearance appearance3 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo3 = new global::Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Select All", global::Infragistics.Win.ToolTipImage.Default, null, global::Infragistics.Win.DefaultableBoolean.Default);
            global::Infragistics.Win.Appearance appearance4 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo4 = new global::Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("DeSelect All", global::Infragistics.Win.ToolTipImage.Default, null, global::Infragistics.Win.DefaultableBoolean.Default);
            global::Infragistics.Win.Appearance appearance5 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo5 = new global::Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("DeSelect", global::Infragistics.Win.ToolTipImage.Default, null, global::Infragistics.Win.DefaultableBoolean.Default);
            global::Infragistics.Win.Appearance appearance6 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo6 = new global::Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Select", global::Infragistics.Win.ToolTipImage.Default, null, global::Infragistics.Win.DefaultableBoolean.Default);
            global::Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo7 = new global::Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Move Up", global::Infragistics.Win.ToolTipImage.Default, null, global::Infragistics.Win.DefaultableBoolean.Default);
            global::Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo8 = new global::Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Move Down", global::Infragistics.Win.ToolTipImage.Default, null, global::Infragistics.Win.DefaultableBoolean.Default);
            global::Infragistics.Win.Appearance appearance7 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance8 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance9 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new global::Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            global::Infragistics.Win.Appearance appearance10 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance11 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance12 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance13 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance14 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new global::Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            global::Infragistics.Win.Appearance appearance15 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance16 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance17 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance18 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance19 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance20 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance21 = new global::Infragistics.Win.Appearance();
            this.ultraToolTipManager1 = new global::Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.uchkAllowFilterChild = new global::Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uchkAllowFilter = new global::Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uBtnMoveAll = new global::Infragistics.Win.Misc.UltraButton();
            this.uBtnRemoveAll = new global::Infragistics.Win.Misc.UltraButton();
            this.uBtnRemoveSelected = new global::Infragistics.Win.Misc.UltraButton();
            this.uBtnMoveSelected = new global::Infragistics.Win.Misc.UltraButton();
            this.uBtnMoveUp = new global::Infragistics.Win.Misc.UltraButton();
            this.uBtnMoveDown = new global::Infragistics.Win.Misc.UltraButton();
            this.ultraPanel1 = new global::Infragistics.Win.Misc.UltraPanel();
            this.lblAvailableRecords = new global::Infragistics.Win.Misc.UltraLabel();
            this.lblSelectedRecords = new global::Infragistics.Win.Misc.UltraLabel();
            this.lblAvailableRecords1 = new global::Infragistics.Win.Misc.UltraLabel();
            this.grpDataFilter = new global::Infragistics.Win.Misc.UltraGroupBox();
            this.pnlUpDownButton = new System.Windows.Forms.Panel();
            this.pnlSelected = new System.Windows.Forms.Panel();
            this.ugSelected = new global::Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pnlMoveButtons = new System.Windows.Forms.Panel();
            this.pnlAvailable = new System.Windows.Forms.Panel();
            this.ugAvailable = new global::Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlGridCaption = new System.Windows.Forms.Panel();
            this.pnlFilterCaption = new System.Windows.Forms.Panel();
            this.lblSelectedGridCaption = new global::Infragistics.Win.Misc.UltraLabel();
            this.lblAvailableGridcaption = new global::Infragistics.Win.Misc.UltraLabel();
            this.lblFilterCaption = new global::Infragistics.Win.Misc.UltraLabel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.uchkAllowFilterChild)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchkAllowFilter)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpDataFilter)).BeginInit();
            this.grpDataFilter.SuspendLayout();
            this.pnlSelected.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugSelected)).BeginInit();
            this.pnlUpDownButton.SuspendLayout();
            this.pnlMoveButtons.SuspendLayout();
            this.pnlAvailable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugAvailable)).BeginInit();
            this.pnlGridCaption.SuspendLayout();
            this.pnlFilterCaption.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.ContainingControl = this;
            this.ultraToolTipManager1.DisplayStyle = global::Infragistics.Win.ToolTipDisplayStyle.Standard;
            // 
            // uchkAllowFilterChild
            // 
            appearance1.FontData.Name = "Trebuchet MS";
            appearance1.Image = global::Bralerio.Windows.Forms.InfragisticsExtended.Properties.Resources.filter1;
            appearance1.ImageHAlign = global::Infragistics.Win.HAlign.Center;
            appearance1.ImageVAlign = global::Infragistics.Win.VAlign.Middle;
            this.uchkAllowFilterChild.Appearance = appearance1;
            this.uchkAllowFilterChild.AutoSize = true;
            this.uchkAllowFilterChild.Location = new System.Drawing.Point(477, 2);
            this.uchkAllowFilterChild.Name = "uchkAllowFilterChild";
            this.uchkAllowFilterChild.Size = new System.Drawing.Size(23, 24);
            this.uchkAllowFilterChild.Style = global::Infragistics.Win.EditCheckStyle.Button;
            this.uchkAllowFilterChild.TabIndex = 38;
            ultraToolTipInfo1.ToolTipText = "Show/Hide Filters";
            this.ultraToolTipManager1.SetUltraToolTip(this.uchkAllowFilterChild, ultraToolTipInfo1);
            // 
            // uchkAllowFilter
            // 
            appearance2.FontData.Name = "Trebuchet MS";
            appearance2.Image = global::Bralerio.Windows.Forms.InfragisticsExtended.Properties.Resources.filter1;
            appearance2.ImageHAlign = global::Infragistics.Win.HAlign.Center;
            appearance2.ImageVAlign = global::Infragistics.Win.VAlign.Middle;
            this.uchkAllowFilter.Appearance = appearance2;
            this.uchkAllowFilter.AutoSize = true;
            this.uchkAllowFilter.Location = new System.Drawing.Point(207, 2);
            this.uchkAllowFilter.Name = "uchkAllowFilter";
            this.uchkAllowFilter.Size = new System.Drawing.Size(23, 24);
            this.uchkAllowFilter.Style = global::Infragistics.Win.EditCheckStyle.Button;
            this.uchkAllowFilter.TabIndex = 22;
            ultraToolTipInfo2.ToolTipText = "Show/Hide Filters";
            this.ultraToolTipManager1.SetUltraToolTip(this.uchkAllowFilter, ultraToolTipInfo2);
            this.uchkAllowFilter.CheckedChanged += new System.EventHandler(this.uchkAllowFilter_CheckedChanged);
            // 
            // uBtnMoveAll
            // 
            this.uBtnMoveAll.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance3.ForeColorDisabled = System.Drawing.SystemColors.ControlDarkDark;
            appearance3.Image = global::Bralerio.Windows.Forms.InfragisticsExtended.Properties.Resources.resultset_nextall;
            appearance3.ImageHAlign = global::Infragistics.Win.HAlign.Center;
            appearance3.ImageVAlign = global::Infragistics.Win.VAlign.Middle;
            this.uBtnMoveAll.Appearance = appearance3;
            this.uBtnMoveAll.AutoSize = true;
            this.uBtnMoveAll.Location = new System.Drawing.Point(10, 118);
            this.uBtnMoveAll.Name = "uBtnMoveAll";
            this.uBtnMoveAll.Size = new System.Drawing.Size(26, 26);
            this.uBtnMoveAll.TabIndex = 5;
            ultraToolTipInfo3.ToolTipText = "Select All";
            this.ultraToolTipManager1.SetUltraToolTip(this.uBtnMoveAll, ultraToolTipInfo3);
            // 
            // uBtnRemoveAll
            // 
            this.uBtnRemoveAll.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance4.ForeColorDisabled = System.Drawing.SystemColors.ControlDarkDark;
            appearance4.Image = global::Bralerio.Windows.Forms.InfragisticsExtended.Properties.Resources.resultset_previousall;
            appearance4.ImageHAlign = global::Infragistics.Win.HAlign.Center;
            appearance4.ImageVAlign = global::Infragistics.Win.VAlign.Middle;
            this.uBtnRemoveAll.Appearance = appearance4;
            this.uBtnRemoveAll.AutoSize = true;
            this.uBtnRemoveAll.Location = new System.Drawing.Point(10, 182);
            this.uBtnRemoveAll.Name = "uBtnRemoveAll";
            this.uBtnRemoveAll.Size = new System.Drawing.Size(26, 26);
            this.uBtnRemoveAll.TabIndex = 8;
            ultraToolTipInfo4.ToolTipText = "DeSelect All";
            this.ultraToolTipManager1.SetUltraToolTip(this.uBtnRemoveAll, ultraToolTipInfo4);
            // 
            // uBtnRemoveSelected
            // 
            this.uBtnRemoveSelected.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance5.ForeColorDisabled = System.Drawing.SystemColors.ControlDarkDark;
            appearance5.Image = global::Bralerio.Windows.Forms.InfragisticsExtended.Properties.Resources.resultset_previous;
            appearance5.ImageHAlign = global::Infragistics.Win.HAlign.Center;
            appearance5.ImageVAlign = global::Infragistics.Win.VAlign.Middle;
            this.uBtnRemoveSelected.Appearance = appearance5;
            this.uBtnRemoveSelected.AutoSize = true;
            this.uBtnRemoveSelected.Location = new System.Drawing.Point(10, 150);
            this.uBtnRemoveSelected.Name = "uBtnRemoveSelected";
            this.uBtnRemoveSelected.Size = new System.Drawing.Size(26, 26);
            this.uBtnRemoveSelected.TabIndex = 7;
            ultraToolTipInfo5.ToolTipText = "DeSelect";
            this.ultraToolTipManager1.SetUltraToolTip(this.uBtnRemoveSelected, ultraToolTipInfo5);
            // 
            // uBtnMoveSelected
            // 
            this.uBtnMoveSelected.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance6.ForeColorDisabled = System.Drawing.SystemColors.ControlDarkDark;
            appearance6.Image = global::Bralerio.Windows.Forms.InfragisticsExtended.Properties.Resources.resultset_next;
            appearance6.ImageHAlign = global::Infragistics.Win.HAlign.Center;
            appearance6.ImageVAlign = global::Infragistics.Win.VAlign.Middle;
            this.uBtnMoveSelected.Appearance = appearance6;
            this.uBtnMoveSelected.AutoSize = true;
            this.uBtnMoveSelected.Location = new System.Drawing.Point(10, 86);
            this.uBtnMoveSelected.Name = "uBtnMoveSelected";
            this.uBtnMoveSelected.Size = new System.Drawing.Size(26, 26);
            this.uBtnMoveSelected.TabIndex = 6;
            ultraToolTipInfo6.ToolTipText = "Select";
            this.ultraToolTipManager1.SetUltraToolTip(this.uBtnMoveSelected, ultraToolTipInfo6);
            // 
            // uBtnMoveUp
            // 
            this.uBtnMoveUp.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.uBtnMoveUp.Location = new System.Drawing.Point(10, 118);
            this.uBtnMoveUp.Name = "uBtnMoveUp";
            this.uBtnMoveUp.Size = new System.Drawing.Size(26, 26);
            this.uBtnMoveUp.TabIndex = 9;
            this.uBtnMoveUp.Text = "Up";
            ultraToolTipInfo7.ToolTipText = "Move Up";
            this.ultraToolTipManager1.SetUltraToolTip(this.uBtnMoveUp, ultraToolTipInfo7);
            this.uBtnMoveUp.Click += new System.EventHandler(this.uBtnMoveUp_Click);
            // 
            // uBtnMoveDown
            // 
            this.uBtnMoveDown.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.uBtnMoveDown.Location = new System.Drawing.Point(10, 150);
            this.uBtnMoveDown.Name = "uBtnMoveDown";
            this.uBtnMoveDown.Size = new System.Drawing.Size(26, 26);
            this.uBtnMoveDown.TabIndex = 10;
            this.uBtnMoveDown.Text = "Dn";
            ultraToolTipInfo8.ToolTipText = "Move Down";
            this.ultraToolTipManager1.SetUltraToolTip(this.uBtnMoveDown, ultraToolTipInfo8);
            this.uBtnMoveDown.Click += new System.EventHandler(this.uBtnMoveDown_Click);
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.lblAvailableRecords);
            this.ultraPanel1.ClientArea.Controls.Add(this.lblSelectedRecords);
            this.ultraPanel1.ClientArea.Controls.Add(this.lblAvailableRecords1);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 325);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(519, 25);
            this.ultraPanel1.TabIndex = 0;
            // 
            // lblAvailableRecords
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            appearance7.FontData.BoldAsString = "True";
            this.lblAvailableRecords.Appearance = appearance7;
            this.lblAvailableRecords.AutoSize = true;
            this.lblAvailableRecords.Location = new System.Drawing.Point(11, 5);
            this.lblAvailableRecords.Name = "lblAvailableRecords";
            this.lblAvailableRecords.Size = new System.Drawing.Size(99, 14);
            this.lblAvailableRecords.TabIndex = 40;
            this.lblAvailableRecords.Text = "Available Records";
            this.lblAvailableRecords.UseFlatMode = global::Infragistics.Win.DefaultableBoolean.True;
            // 
            // lblSelectedRecords
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            appearance8.FontData.BoldAsString = "True";
            this.lblSelectedRecords.Appearance = appearance8;
            this.lblSelectedRecords.AutoSize = true;
            this.lblSelectedRecords.Location = new System.Drawing.Point(310, 3);
            this.lblSelectedRecords.Name = "lblSelectedRecords";
            this.lblSelectedRecords.Size = new System.Drawing.Size(97, 14);
            this.lblSelectedRecords.TabIndex = 39;
            this.lblSelectedRecords.Text = "Selected Records";
            this.lblSelectedRecords.UseFlatMode = global::Infragistics.Win.DefaultableBoolean.True;
            // 
            // lblAvailableRecords1
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            appearance9.FontData.BoldAsString = "True";
            this.lblAvailableRecords1.Appearance = appearance9;
            this.lblAvailableRecords1.AutoSize = true;
            this.lblAvailableRecords1.Location = new System.Drawing.Point(1, 312);
            this.lblAvailableRecords1.Name = "lblAvailableRecords1";
            this.lblAvailableRecords1.Size = new System.Drawing.Size(99, 14);
            this.lblAvailableRecords1.TabIndex = 38;
            this.lblAvailableRecords1.Text = "Available Records";
            this.lblAvailableRecords1.UseFlatMode = global::Infragistics.Win.DefaultableBoolean.True;
            // 
            // grpDataFilter
            // 
            this.grpDataFilter.BorderStyle = global::Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this.grpDataFilter.Controls.Add(this.pnlUpDownButton);
            this.grpDataFilter.Controls.Add(this.pnlSelected);
            this.grpDataFilter.Controls.Add(this.pnlMoveButtons);
            this.grpDataFilter.Controls.Add(this.pnlAvailable);
            this.grpDataFilter.Controls.Add(this.panel1);
            this.grpDataFilter.Controls.Add(this.pnlGridCaption);
            this.grpDataFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpDataFilter.Location = new System.Drawing.Point(0, 0);
            this.grpDataFilter.Name = "grpDataFilter";
            this.grpDataFilter.Size = new System.Drawing.Size(519, 325);
            this.grpDataFilter.TabIndex = 32;
            // 
            // pnlUpDownButton
            // 
            this.pnlUpDownButton.BackColor = System.Drawing.Color.Transparent;
            this.pnlUpDownButton.Controls.Add(this.uBtnMoveUp);
            this.pnlUpDownButton.Controls.Add(this.uBtnMoveDown);
            this.pnlUpDownButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlUpDownButton.Location = new System.Drawing.Point(501, 38);
            this.pnlUpDownButton.Name = "pnlUpDownButton";
            this.pnlUpDownButton.Size = new System.Drawing.Size(47, 286);
            this.pnlUpDownButton.TabIndex = 47;
            // 
            // pnlSelected
            // 
            this.pnlSelected.BackColor = System.Drawing.Color.Transparent;
            this.pnlSelected.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSelected.Controls.Add(this.ugSelected);
            this.pnlSelected.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSelected.Location = new System.Drawing.Point(281, 38);
            this.pnlSelected.Name = "pnlSelected";
            this.pnlSelected.Size = new System.Drawing.Size(220, 286);
            this.pnlSelected.TabIndex = 46;
            // 
            // ugSelected
            // 
            this.ugSelected.DisplayLayout.AutoFitStyle = global::Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridBand1.Override.AllowUpdate = global::Infragistics.Win.DefaultableBoolean.False;
            ultraGridBand1.Override.CellClickAction = global::Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridBand1.Override.MultiCellSelectionMode = global::Infragistics.Win.UltraWinGrid.MultiCellSelectionMode.Snaking;
            ultraGridBand1.Override.RowSelectorNumberStyle = global::Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.None;
            this.ugSelected.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            appearance10.FontData.BoldAsString = "True";
            this.ugSelected.DisplayLayout.CaptionAppearance = appearance10;
            this.ugSelected.DisplayLayout.CaptionVisible = global::Infragistics.Win.DefaultableBoolean.False;
            this.ugSelected.DisplayLayout.MaxColScrollRegions = 1;
            this.ugSelected.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugSelected.DisplayLayout.Override.AllowAddNew = global::Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.ugSelected.DisplayLayout.Override.AllowDelete = global::Infragistics.Win.DefaultableBoolean.False;
            this.ugSelected.DisplayLayout.Override.AllowRowFiltering = global::Infragistics.Win.DefaultableBoolean.False;
            this.ugSelected.DisplayLayout.Override.AllowUpdate = global::Infragistics.Win.DefaultableBoolean.True;
            this.ugSelected.DisplayLayout.Override.FilterOperatorDefaultValue = global::Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            this.ugSelected.DisplayLayout.Override.FilterUIType = global::Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance11.FontData.BoldAsString = "True";
            this.ugSelected.DisplayLayout.Override.FixedHeaderAppearance = appearance11;
            appearance12.FontData.BoldAsString = "True";
            this.ugSelected.DisplayLayout.Override.FixedRowAppearance = appearance12;
            appearance13.FontData.BoldAsString = "True";
            this.ugSelected.DisplayLayout.Override.HeaderAppearance = appearance13;
            this.ugSelected.DisplayLayout.Override.MultiCellSelectionMode = global::Infragistics.Win.UltraWinGrid.MultiCellSelectionMode.Snaking;
            appearance14.FontData.BoldAsString = "False";
            this.ugSelected.DisplayLayout.Override.RowSelectorHeaderAppearance = appearance14;
            this.ugSelected.DisplayLayout.Override.RowSelectorHeaderStyle = global::Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.ugSelected.DisplayLayout.Override.RowSelectorNumberStyle = global::Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.None;
            this.ugSelected.DisplayLayout.Override.RowSelectors = global::Infragistics.Win.DefaultableBoolean.False;
            this.ugSelected.DisplayLayout.Override.RowSelectorWidth = 30;
            this.ugSelected.DisplayLayout.Override.RowSizing = global::Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.ugSelected.DisplayLayout.Override.SelectTypeCell = global::Infragistics.Win.UltraWinGrid.SelectType.SingleAutoDrag;
            this.ugSelected.DisplayLayout.Override.SelectTypeCol = global::Infragistics.Win.UltraWinGrid.SelectType.SingleAutoDrag;
            this.ugSelected.DisplayLayout.Override.SelectTypeRow = global::Infragistics.Win.UltraWinGrid.SelectType.SingleAutoDrag;
            this.ugSelected.DisplayLayout.Override.SupportDataErrorInfo = global::Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.ugSelected.DisplayLayout.Override.TipStyleScroll = global::Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.ugSelected.DisplayLayout.ScrollBounds = global::Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugSelected.DisplayLayout.ScrollStyle = global::Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugSelected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugSelected.Location = new System.Drawing.Point(0, 0);
            this.ugSelected.Name = "ugSelected";
            this.ugSelected.Size = new System.Drawing.Size(218, 284);
            this.ugSelected.TabIndex = 34;
            // 
            // pnlMoveButtons
            // 
            this.pnlMoveButtons.BackColor = System.Drawing.Color.Transparent;
            this.pnlMoveButtons.Controls.Add(this.uBtnMoveAll);
            this.pnlMoveButtons.Controls.Add(this.uBtnRemoveAll);
            this.pnlMoveButtons.Controls.Add(this.uBtnRemoveSelected);
            this.pnlMoveButtons.Controls.Add(this.uBtnMoveSelected);
            this.pnlMoveButtons.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlMoveButtons.Location = new System.Drawing.Point(231, 38);
            this.pnlMoveButtons.Name = "pnlMoveButtons";
            this.pnlMoveButtons.Size = new System.Drawing.Size(50, 286);
            this.pnlMoveButtons.TabIndex = 45;
            // 
            // pnlAvailable
            // 
            this.pnlAvailable.BackColor = System.Drawing.Color.Transparent;
            this.pnlAvailable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlAvailable.Controls.Add(this.ugAvailable);
            this.pnlAvailable.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlAvailable.Location = new System.Drawing.Point(11, 38);
            this.pnlAvailable.Name = "pnlAvailable";
            this.pnlAvailable.Size = new System.Drawing.Size(220, 286);
            this.pnlAvailable.TabIndex = 44;
            // 
            // ugAvailable
            // 
            this.ugAvailable.DisplayLayout.AutoFitStyle = global::Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridBand2.Override.AllowUpdate = global::Infragistics.Win.DefaultableBoolean.False;
            ultraGridBand2.Override.CellClickAction = global::Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridBand2.Override.MultiCellSelectionMode = global::Infragistics.Win.UltraWinGrid.MultiCellSelectionMode.Snaking;
            ultraGridBand2.Override.RowSelectorNumberStyle = global::Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.None;
            this.ugAvailable.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.ugAvailable.DisplayLayout.CaptionVisible = global::Infragistics.Win.DefaultableBoolean.False;
            this.ugAvailable.DisplayLayout.GroupByBox.Hidden = true;
            this.ugAvailable.DisplayLayout.Override.AllowAddNew = global::Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugAvailable.DisplayLayout.Override.AllowDelete = global::Infragistics.Win.DefaultableBoolean.False;
            this.ugAvailable.DisplayLayout.Override.AllowRowFiltering = global::Infragistics.Win.DefaultableBoolean.False;
            this.ugAvailable.DisplayLayout.Override.AllowRowSummaries = global::Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            this.ugAvailable.DisplayLayout.Override.AllowUpdate = global::Infragistics.Win.DefaultableBoolean.False;
            this.ugAvailable.DisplayLayout.Override.CellClickAction = global::Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugAvailable.DisplayLayout.Override.FilterOperatorDefaultValue = global::Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            this.ugAvailable.DisplayLayout.Override.FilterRowSpacingAfter = 3;
            this.ugAvailable.DisplayLayout.Override.FilterUIType = global::Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance15.BackColor = System.Drawing.Color.AntiqueWhite;
            this.ugAvailable.DisplayLayout.Override.FixedCellAppearance = appearance15;
            appearance16.BackColor = System.Drawing.Color.AntiqueWhite;
            this.ugAvailable.DisplayLayout.Override.FixedRowCellAppearance = appearance16;
            this.ugAvailable.DisplayLayout.Override.FixedRowIndicator = global::Infragistics.Win.UltraWinGrid.FixedRowIndicator.None;
            this.ugAvailable.DisplayLayout.Override.GroupBySummaryDisplayStyle = global::Infragistics.Win.UltraWinGrid.GroupBySummaryDisplayStyle.SummaryCellsAlwaysBelowDescription;
            appearance17.FontData.BoldAsString = "True";
            this.ugAvailable.DisplayLayout.Override.HeaderAppearance = appearance17;
            this.ugAvailable.DisplayLayout.Override.RowSelectorHeaderStyle = global::Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.ugAvailable.DisplayLayout.Override.RowSelectorNumberStyle = global::Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.VisibleIndex;
            this.ugAvailable.DisplayLayout.Override.RowSelectors = global::Infragistics.Win.DefaultableBoolean.False;
            this.ugAvailable.DisplayLayout.Override.RowSelectorWidth = 30;
            this.ugAvailable.DisplayLayout.Override.SelectTypeRow = global::Infragistics.Win.UltraWinGrid.SelectType.SingleAutoDrag;
            this.ugAvailable.DisplayLayout.Override.SummaryDisplayArea = ((global::Infragistics.Win.UltraWinGrid.SummaryDisplayAreas)((global::Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.InGroupByRows | global::Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.GroupByRowsFooter)));
            appearance18.FontData.BoldAsString = "True";
            this.ugAvailable.DisplayLayout.Override.SummaryFooterAppearance = appearance18;
            this.ugAvailable.DisplayLayout.Override.TipStyleScroll = global::Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.ugAvailable.DisplayLayout.ScrollBounds = global::Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugAvailable.DisplayLayout.ScrollStyle = global::Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugAvailable.DisplayLayout.ViewStyleBand = global::Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugAvailable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugAvailable.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugAvailable.Location = new System.Drawing.Point(0, 0);
            this.ugAvailable.Name = "ugAvailable";
            this.ugAvailable.Size = new System.Drawing.Size(218, 284);
            this.ugAvailable.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(1, 38);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(10, 286);
            this.panel1.TabIndex = 43;
            // 
            // pnlGridCaption
            // 
            this.pnlGridCaption.Controls.Add(this.pnlFilterCaption);
            this.pnlGridCaption.Controls.Add(this.lblFilterCaption);
            this.pnlGridCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlGridCaption.Location = new System.Drawing.Point(1, 0);
            this.pnlGridCaption.Name = "pnlGridCaption";
            this.pnlGridCaption.Size = new System.Drawing.Size(517, 38);
            this.pnlGridCaption.TabIndex = 38;
            // 
            // pnlFilterCaption
            // 
            this.pnlFilterCaption.Controls.Add(this.uchkAllowFilterChild);
            this.pnlFilterCaption.Controls.Add(this.lblSelectedGridCaption);
            this.pnlFilterCaption.Controls.Add(this.uchkAllowFilter);
            this.pnlFilterCaption.Controls.Add(this.lblAvailableGridcaption);
            this.pnlFilterCaption.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFilterCaption.Location = new System.Drawing.Point(0, 10);
            this.pnlFilterCaption.Name = "pnlFilterCaption";
            this.pnlFilterCaption.Size = new System.Drawing.Size(517, 28);
            this.pnlFilterCaption.TabIndex = 38;
            // 
            // lblSelectedGridCaption
            // 
            appearance19.BackColor = System.Drawing.Color.Transparent;
            appearance19.FontData.BoldAsString = "True";
            this.lblSelectedGridCaption.Appearance = appearance19;
            this.lblSelectedGridCaption.AutoSize = true;
            this.lblSelectedGridCaption.Location = new System.Drawing.Point(301, 8);
            this.lblSelectedGridCaption.Name = "lblSelectedGridCaption";
            this.lblSelectedGridCaption.Size = new System.Drawing.Size(31, 14);
            this.lblSelectedGridCaption.TabIndex = 36;
            this.lblSelectedGridCaption.Text = "Child";
            this.lblSelectedGridCaption.UseFlatMode = global::Infragistics.Win.DefaultableBoolean.True;
            // 
            // lblAvailableGridcaption
            // 
            appearance20.BackColor = System.Drawing.Color.Transparent;
            appearance20.FontData.BoldAsString = "True";
            this.lblAvailableGridcaption.Appearance = appearance20;
            this.lblAvailableGridcaption.AutoSize = true;
            this.lblAvailableGridcaption.Location = new System.Drawing.Point(11, 8);
            this.lblAvailableGridcaption.Name = "lblAvailableGridcaption";
            this.lblAvailableGridcaption.Size = new System.Drawing.Size(39, 14);
            this.lblAvailableGridcaption.TabIndex = 37;
            this.lblAvailableGridcaption.Text = "Parent";
            this.lblAvailableGridcaption.UseFlatMode = global::Infragistics.Win.DefaultableBoolean.True;
            // 
            // lblFilterCaption
            // 
            appearance21.BackColor = System.Drawing.Color.Transparent;
            appearance21.FontData.BoldAsString = "True";
            this.lblFilterCaption.Appearance = appearance21;
            this.lblFilterCaption.AutoSize = true;
            this.lblFilterCaption.Location = new System.Drawing.Point(3, 0);
            this.lblFilterCaption.Name = "lblFilterCaption";
            this.lblFilterCaption.Size = new System.Drawing.Size(75, 14);
            this.lblFilterCaption.TabIndex = 35;
            this.lblFilterCaption.Text = "Filter Caption";
            this.lblFilterCaption.UseFlatMode = global::Infragistics.Win.DefaultableBoolean.True;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // UltraFilterFullView
            // 
            this.Controls.Add(this.grpDataFilter);
            this.Controls.Add(this.ultraPanel1);
            this.Name = "UltraFilterFullView";
            this.Size = new System.Drawing.Size(519, 350);
            ((System.ComponentModel.ISupportInitialize)(this.uchkAllowFilterChild)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchkAllowFilter)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpDataFilter)).EndInit();
            this.grpDataFilter.ResumeLayout(false);
            this.pnlSelected.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugSelected)).EndInit();
            this.pnlUpDownButton.ResumeLayout(false);
            this.pnlMoveButtons.ResumeLayout(false);
            this.pnlMoveButtons.PerformLayout();
            this.pnlAvailable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugAvailable)).EndInit();
            this.pnlGridCaption.ResumeLayout(false);
            this.pnlGridCaption.PerformLayout();
            this.pnlFilterCaption.ResumeLayout(false);
            this.pnlFilterCaption.PerformLayout();
            this.ResumeLayout(false);
        }

        private void uBtnMoveAll_Click(object sender, EventArgs e)
        {
            // A non-empty filtered-out list means the filter row is hiding rows, so only the
            // visible rows are moved, one at a time, with the limit checked for each.
            if (this.ugAvailable.Rows.GetFilteredOutNonGroupByRows().Length != 0)
            {
                // The array is taken before the loop, so rows leaving the view as their flag
                // changes do not disturb iteration; the loop stops at the first row the limit
                // refuses.
                foreach (UltraGridRow eachRow in this.ugAvailable.Rows.GetFilteredInNonGroupByRows())
                {
                    if (!MoveFromAvailableToSelected(eachRow)) { break; }
                }
                FilterGridData();
                EnableMoveButtons();
                EnableRemoveButtons();
                DisplayRecords();
            }
            else
            {
                // With nothing filtered out, every table row is set directly and no rebind is done
                // here; the bound DataViews follow the table edits themselves.
                SetSelectDeselectAll(true);
            }
            DisplayRecords();
        }

        private void DisplayRecords()
        {
            // Counts the top-level rows each grid holds after the latest rebind.
            this.lblAvailableRecords.Text = this.ugAvailable.Rows.Count + " records available";
            this.lblSelectedRecords.Text = this.ugSelected.Rows.Count + " records selected";
        }

        private void uBtnMoveSelected_Click(object sender, EventArgs e)
        {
            // Highlighted rows are moved first; if none are highlighted, the active row is
            // highlighted and moved instead. Its refusal result is ignored because only one row is
            // involved.
            if (this.ugAvailable.Selected.Rows.Count > 0)
            {
                foreach (UltraGridRow eachRow in this.ugAvailable.Selected.Rows.All)
                {
                    if (!MoveFromAvailableToSelected(eachRow)) { break; }
                }
            }
            else if (this.ugAvailable.ActiveRow != null)
            {
                this.ugAvailable.ActiveRow.Selected = true;
                MoveFromAvailableToSelected(this.ugAvailable.ActiveRow);
            }
            // Rebinding is what moves the changed rows across, since each view's filter is set
            // when it is built.
            FilterGridData();
            EnableMoveButtons();
            EnableRemoveButtons();
            DisplayRecords();
        }

        private void uBtnRemoveAll_Click(object sender, EventArgs e)
        {
            if (this.ugSelected.Rows.GetFilteredOutNonGroupByRows().Length != 0)
            {
                foreach (UltraGridRow eachRow in this.ugSelected.Rows.GetFilteredInNonGroupByRows())
                {
                    MoveFromSelectedToAvailable(eachRow);
                }
                FilterGridData();
                EnableMoveButtons();
                EnableRemoveButtons();
                DisplayRecords();
            }
            else
            {
                SetSelectDeselectAll(false);
            }
            DisplayRecords();
        }

        private void uBtnRemoveSelected_Click(object sender, EventArgs e)
        {
            // With the child filter row on, nothing happens unless there is an active row and at
            // least one row passes the filter.
            if (this.uchkAllowFilterChild.Checked)
            {
                if (this.ugSelected.ActiveRow != null && this.ugSelected.Rows.GetFilteredInNonGroupByRows().Length != 0)
                {
                    if (this.ugSelected.Selected.Rows.Count > 0)
                    {
                        foreach (UltraGridRow eachRow in this.ugSelected.Selected.Rows.All)
                        {
                            MoveFromSelectedToAvailable(eachRow);
                        }
                    }
                    else if (this.ugSelected.Selected.Cells.Count > 0)
                    {
                        // Cells can be highlighted without their rows; each cell's row is moved,
                        // skipping rows with a negative ListIndex because they have no list item
                        // behind them. A row with several highlighted cells is just set to false
                        // again, which changes nothing.
                        foreach (UltraGridCell eachCell in this.ugSelected.Selected.Cells.All)
                        {
                            UltraGridRow cellRow = eachCell.Row;
                            if (cellRow.ListIndex >= 0)
                            {
                                MoveFromSelectedToAvailable(cellRow);
                            }
                        }
                    }
                    else
                    {
                        // With nothing highlighted, only the first row that passes the filter is
                        // moved, because of the break.
                        foreach (UltraGridRow eachRow in this.ugSelected.Rows.GetFilteredInNonGroupByRows())
                        {
                            MoveFromSelectedToAvailable(eachRow);
                            break;
                        }
                    }
                }
            }
            else
            {
                if (this.ugSelected.Selected.Rows.Count > 0)
                {
                    foreach (UltraGridRow eachRow in this.ugSelected.Selected.Rows.All)
                    {
                        MoveFromSelectedToAvailable(eachRow);
                    }
                }
                else if (this.ugSelected.Selected.Cells.Count > 0)
                {
                    foreach (UltraGridCell eachCell in this.ugSelected.Selected.Cells.All)
                    {
                        UltraGridRow cellRow = eachCell.Row;
                        if (cellRow.ListIndex >= 0)
                        {
                            MoveFromSelectedToAvailable(cellRow);
                        }
                    }
                }
                else if (this.ugSelected.ActiveRow != null)
                {
                    // Without a filter row, the active row is the last fallback, as on the
                    // available side.
                    this.ugSelected.ActiveRow.Selected = true;
                    MoveFromSelectedToAvailable(this.ugSelected.ActiveRow);
                }
            }
            FilterGridData();
            EnableMoveButtons();
            EnableRemoveButtons();
            DisplayRecords();
        }

        private void uBtnMoveUp_Click(object sender, EventArgs e)
        {
            int rowIndex = 0;
            if (this.ugSelected.ActiveRow != null)
            {
                rowIndex = this.ugSelected.ActiveRow.Index;
                // Index 0 is already on top; for example, the active row at index 2 moves to 1.
                if (rowIndex >= 1)
                {
                    // Rows.Move changes the order of the grid's row collection.
                    this.ugSelected.Rows.Move(this.ugSelected.ActiveRow, rowIndex - 1, true);
                }
            }
            this.ugSelected.UpdateData();
        }

        private void uBtnMoveDown_Click(object sender, EventArgs e)
        {
            int rowIndex = 0;
            if (this.ugSelected.ActiveRow != null)
            {
                rowIndex = this.ugSelected.ActiveRow.Index;
                // For example, with 5 rows, index 3 moves to 4, while index 4 is the last row and
                // stays.
                if (rowIndex <= this.ugSelected.Rows.Count - 2)
                {
                    this.ugSelected.Rows.Move(this.ugSelected.ActiveRow, rowIndex + 1, true);
                }
            }
            this.ugSelected.UpdateData();
        }

        private void uchkAllowFilter_CheckedChanged(object sender, EventArgs e)
        {
            // Turning filtering on shows the filter row and activates the top row, so the move
            // button has a row to use.
            if (this.uchkAllowFilter.Checked)
            {
                this.ugAvailable.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.True;
                MakeFirstVisibleRowActiveForAvailble();
            }
            else
            {
                // Filters are cleared before the rebind and before filtering is switched off, so
                // no row stays hidden once the filter row is gone.
                this.ugAvailable.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
                FilterGridData();
                this.ugAvailable.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.False;
                DeselectAllRowsofAvailableGrid();
                // Button state follows whether any row remains; with none, only the move pair is
                // disabled.
                if (this.ugAvailable.Rows.GetFilteredInNonGroupByRows().Length != 0)
                {
                    EnableMoveButtons();
                    EnableRemoveButtons();
                    MakeFirstVisibleRowActiveForAvailble();
                }
                else
                {
                    DisableMoveButtons();
                }
                DisplayRecords();
            }
        }

        private void pnlAvailable_Resize(object sender, EventArgs e)
        {
            SetControlWidth();
        }

        private void pnlSelected_Resize(object sender, EventArgs e)
        {
            SetControlWidth();
        }

        private void SetSelectDeselectAll(bool IsSelect)
        {
            // Walks every table row, including ones already selected, and checks the limit before
            // each write. For example, with MaxSelected 2 and five unselected rows, rows 0 and 1
            // are set, then the check at row 2 finds a count of 2, shows the message and stops, so
            // the first rows in table order win.
            foreach (DataRow eachRow in gridData.Rows)
            {
                // Deselecting ignores the limit.
                if (IsSelect && maxSelected > 0)
                {
                    if (filterDataSource.Select(SELECT_COLUMN + " = true").Length >= maxSelected)
                    {
                        UltraMessageBox.Show("You cannot select more than " + maxSelected + " records.");
                        return;
                    }
                }
                eachRow[SELECT_COLUMN] = IsSelect;
            }
        }

        private void MoveSelected()
        {
            // Clears the highlight in the selected grid and, when exactly one row passes its
            // filter, makes that row active and highlighted.
            DeselectAllRowsofSelectedGrid();
            if (this.ugSelected.Rows.GetFilteredInNonGroupByRows().Length == 1)
            {
                this.ugSelected.ActiveRow = this.ugSelected.Rows.GetRowWithListIndex(this.ugSelected.Rows.FirstVisibleCardRow.ListIndex);
                this.ugSelected.Rows.GetRowWithListIndex(this.ugSelected.Rows.FirstVisibleCardRow.ListIndex).Selected = true;
            }
        }

        private void RemoveSelected()
        {
            // Counterpart for the available grid: a single remaining match becomes the active and
            // highlighted row.
            DeselectAllRowsofAvailableGrid();
            if (this.ugAvailable.Rows.GetFilteredInNonGroupByRows().Length == 1)
            {
                this.ugAvailable.ActiveRow = this.ugAvailable.Rows.GetRowWithListIndex(this.ugAvailable.Rows.FirstVisibleCardRow.ListIndex);
                this.ugAvailable.Rows.GetRowWithListIndex(this.ugAvailable.Rows.FirstVisibleCardRow.ListIndex).Selected = true;
            }
        }

        private void ugAvailable_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // Reuses the button's click logic, so the limit check, rebind and counts behave as for
            // a click.
            this.uBtnMoveSelected.PerformClick();
        }

        private void ugSelected_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // Reuses the remove button's click logic, including its filter-row branches.
            this.uBtnRemoveSelected.PerformClick();
        }

        private void ugAvailable_AfterRowFilterChanged(object sender, AfterRowFilterChangedEventArgs e)
        {
            // After a filter edit, old highlights may point at rows that are now hidden, so they
            // are cleared; the move pair is enabled only while some row passes the filter.
            DeselectAllRowsofAvailableGrid();
            if (this.ugAvailable.Rows.GetFilteredInNonGroupByRows().Length != 0)
            {
                EnableMoveButtons();
            }
            else
            {
                DisableMoveButtons();
            }
        }

        private void grpDataFilter_Resize(object sender, EventArgs e)
        {
            // Same realignment as the panel resize handlers.
            SetControlWidth();
        }

        private void uchkAllowFilterChild_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike the available-grid toggle, turning this one on does not activate a row, and
            // turning it off leaves the button state unchanged when no row remains.
            if (this.uchkAllowFilterChild.Checked)
            {
                this.ugSelected.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.True;
            }
            else
            {
                this.ugSelected.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
                FilterGridData();
                this.ugSelected.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.False;
                DeselectAllRowsofSelectedGrid();
                if (this.ugSelected.Rows.GetFilteredInNonGroupByRows().Length != 0)
                {
                    EnableRemoveButtons();
                    MakeFirstVisibleRowActiveForSelected();
                }
            }
        }

        private void ugSelected_AfterRowFilterChanged(object sender, AfterRowFilterChangedEventArgs e)
        {
            // Clears highlights after a filter edit; when rows remain, the top one becomes active,
            // so the remove button's active-row requirement in filter mode is met.
            DeselectAllRowsofSelectedGrid();
            if (this.ugSelected.Rows.GetFilteredInNonGroupByRows().Length != 0)
            {
                MakeFirstVisibleRowActiveForSelected();
                EnableRemoveButtons();
            }
            else
            {
                DisableRemoveButtons();
            }
        }
    }
}
