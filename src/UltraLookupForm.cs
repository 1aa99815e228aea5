/*
 * Shows the rows of a LookupSource's DataTable in an Infragistics grid and hands back the row the
 * user picks. On Load, SetLookupData binds a fresh DataView and applies the column settings. It
 * also pre-filters on LookupText, shows or hides the detail pane and prints the filtered row
 * count. OK and double-click go through SelectValue, which stores the display text and value and
 * then finds the matching DataRow. Cancel and Escape go through CancelPopup, which nulls
 * DisplayText and Value. Callers set LookupSource and the optional properties before the form
 * loads, then read DisplayText, Value and SelectedRow after it closes.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Bralerio.Shared;

namespace Bralerio.Windows.Forms.InfragisticsExtended
{
	public class UltraLookupForm: System.Windows.Forms.Form
	{
		#region Private Fields
		private Infragistics.Win.Misc.UltraGroupBox grpLookup;

		/// <summary>
		/// Must be set before Load. Its Caption, DataSource, DisplayMember, ValueMember and
		/// DataColumns drive the binding, the formatting and the selection lookup.
		/// </summary>
		private LookupSource lookupSource = null;
		/// <summary>
		/// Replaced on every load. SelectValue checks its Count, which covers the whole table and
		/// ignores the grid's column filters.
		/// </summary>
		private DataView lookupDataView;
		private string displayText = null;
		private string lookupText = null;
		private object searchValue = null;
		private StringBuilder filterClause = new StringBuilder();
		/// <summary>
		/// Set only by SelectValue when DataTable.Select finds a match. ClearSelection leaves it as
		/// it was.
		/// </summary>
		private DataRow rowSelected = null;

        private const string COLUMN_DISPLAY_MEMBER = "DisplayMember";
		private const string COLUMN_VALUE_MEMBER   = "ValueMember";
		private const string FILTER_LIKE_WILDCARD  = "%";
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
		#endregion Private Fields

		#region Constructors
		public UltraLookupForm()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			// KeyPreview is true, so the form sees keys before the grid does. Escape also reaches
			// UltraLookupForm_KeyDown, which calls CancelPopup.
			KeyPress += new KeyPressEventHandler(this.UltraLookupForm_KeyPress);
			Load     += new EventHandler(this.UltraLookupForm_Load);
			Closed   += new EventHandler(this.UltraLookupForm_Closed);

			btnOk.Click += new EventHandler(btnOk_Click);
			btnCancel.Click += new EventHandler(btnCancel_Click);
			grdLookup.DoubleClickCell += new DoubleClickCellEventHandler(grdLookup_DoubleClickCell);
		}
		#endregion Constructors

		#region Public Properties
		public LookupSource LookupSource
		{
			get { return lookupSource; }
			set { lookupSource = value; }
		}

		[System.ComponentModel.Browsable(false)]
		public string DisplayText
		{
			get { return displayText; }
			set { displayText = value; }
		}

		/// <summary>
		/// After OK or double-click this is the ValueMember cell of the chosen row; after Cancel or
		/// Escape it is null.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public object Value
		{
			get { return searchValue; }
			set { searchValue = value; }
		}
		
		public string LookupText
		{
			get { return lookupText; }
			set { lookupText = value; }
		}

		/// <summary>
		/// Holds the first table row whose ValueMember equals Value. It keeps its earlier value
		/// when no row matches or the value is empty.
		/// </summary>
		public DataRow SelectedRow
		{
			get { return rowSelected; }
		}

		private Infragistics.Win.Misc.UltraLabel ultraLabel1;

        private string detailViewField = "";

        public string DetailViewCaption
        {
            get { return detailViewCaption; }
            set { detailViewCaption = value; }
        }
        private string detailViewCaption = "";

        public string DetailViewField
        {
            get { return detailViewField; }
            set { detailViewField = value; }
        }
		#endregion Public Properties

		#region Private Methods
		
        /// <summary>
        /// Does nothing when LookupSource is null, leaving the grid unbound and filterClause empty.
        /// </summary>
        private void SetLookupData()
		{
			if (lookupSource == null)
			{
				return;
			}
			this.Text = lookupSource.Caption;
			SetToOriginalDataState();
			SetGridFormat();
			// Only the first band is configured, since the grid is bound to a single flat view.
			UltraGridBand band = grdLookup.DisplayLayout.Bands[0];
			band.ColumnFilters.ClearAllFilters();
			
			// adding filter for text passed to the form 
			// in MaskedEditTextBox for faster lookup.
			if (!string.IsNullOrEmpty(lookupText))
			{
				band.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
				// The condition goes on the grid's column filter, not on the DataView, so
				// unchecking uchkAllowFilter removes it. For example, LookupText "Ab" leaves only
				// rows whose display text starts with "Ab".
				band.ColumnFilters[LookupSource.DisplayMember].FilterConditions.Add(Infragistics.Win.UltraWinGrid.FilterComparisionOperator.StartsWith,lookupText);
			}
			grdLookup.Focus();
            
            if (detailViewField == "")
                PaneDetailView.Visible = false;
            else
            {
                this.PaneDetailView.Visible = true;
                if (detailViewCaption != "")
                {
                    this.lblDetailViewCaption.Text = detailViewCaption;
                }
                // The handler is subscribed here only when DetailViewField is non-empty, because
                // it reads that field by name.
                grdLookup.AfterRowActivate += new EventHandler(grdLookup_AfterRowActivate);
            }
            // The count is taken after the StartsWith filter is added, of the rows it lets through.
            lblRecords.Text = grdLookup.Rows.GetFilteredInNonGroupByRows().Length + " Records.";
		}

        private void grdLookup_AfterRowActivate(object sender, EventArgs e)
        {
            // Copies the detail field's cell text of the newly active row into the read-only
            // multiline box.
            this.txtDetailView.Text = grdLookup.ActiveRow.Cells[this.detailViewField].Text;
        }

		private void SetToOriginalDataState()
		{
			filterClause = new System.Text.StringBuilder();
			// A new view over the source table drops any sort or filter left on the previous view.
			lookupDataView = new System.Data.DataView(lookupSource.DataSource);
			grdLookup.DataSource = lookupDataView;
		}

		private void SetGridFormat()
		{
			UltraGridBand band = grdLookup.DisplayLayout.Bands[0];
			if(this.lookupSource.DataColumns !=null)
			{
				foreach (Column column in this.lookupSource.DataColumns)
				{
					if (column.IsHidden)
					{
						// A hidden column skips the caption, width and format settings.
						band.Columns[column.Name].Hidden = column.IsHidden;
						continue;
					}
					band.Columns[column.Name].Header.Caption = column.Caption;
					// A width of zero or less keeps the grid's own width.
					if (column.Width > 0)
					{
						band.Columns[column.Name].Width = (int)column.Width;
					}
					// Only a column named exactly "Date" gets the day/month/year display format.
					if(column.Name == "Date")
					{
						band.Columns[column.Name].Format = "dd/MM/yyyy";
					}
				}				
			}
		}

		private void SelectValue(UltraGridRow gridRow)
		{
			// With an empty view, both the display text and the value are cleared instead of being
			// read from gridRow.
			if (lookupDataView.Count == 0)
			{
				MessageBox.Show("Sorry...! No data available for selection.");
				ClearSelection();
			}
			else
			{
				displayText = gridRow.Cells[LookupSource.DisplayMember].Value.ToString();
				searchValue = gridRow.Cells[LookupSource.ValueMember].Value;
                // An empty or null value returns after displayText and searchValue are set, with
                // no row lookup.
                if (searchValue == null || Convert.ToString(searchValue) == "")
                    return;
                    
                // Builds a DataTable.Select expression. A string is quoted with its single quotes
                // doubled: value A'B on column Code gives Code = 'A''B'. A DateTime is written as
                // a quoted date. Any other type is written unquoted, so 42 gives Code = 42.
                string filter = LookupSource.ValueMember + " = ";
				switch (searchValue.GetType().FullName)
				{
					case "System.String":
                        filter = filter + "'"+searchValue.ToString().Replace("'", "''")+"'";
                        break;
					case "System.DateTime":
                        filter = filter + "'" + Convert.ToDateTime(searchValue).ToString("dd MMM yyyy") + "'";
                        break;
					default:
                        filter += searchValue.ToString();
						break;
				}
                // Searches the whole table, not the filtered view, and keeps only the first match.
                DataRow[] rows = lookupSource.DataSource.Select(filter);
                if (rows != null && rows.Length > 0)
                    rowSelected = rows[0];
			}
		}

		private void ClearSelection()
		{
			displayText = null;
			searchValue = null;
		}
		#endregion Private Methods

		#region Form Events
		private void UltraLookupForm_Load(object sender, EventArgs e)
		{
			// set the datasource for the Grid to be displayed
			SetLookupData();
		}

		private void UltraLookupForm_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Escape)
			{
				this.Close();
			}
		}

		private void UltraLookupForm_Closed(object sender, EventArgs e)
		{
			// Runs on every close, also after a load without a LookupSource.
			filterClause.Length = 0;
		}
		#endregion Form Events

		#region Button Events
		private void btnOk_Click(object sender, System.EventArgs e)
		{
            // With no active row the form closes and leaves DisplayText and Value as they were
            // before it was shown.
            if (this.grdLookup.ActiveRow != null)
            {
                // A row can be active without being selected. In that case the user is prompted
                // and the form stays open.
                if (!this.grdLookup.ActiveRow.Selected)
                {
                    MessageBox.Show("Please select a valid row.");
                    return;
                }
                SelectValue(this.grdLookup.ActiveRow);
            }
            Close();
		}

		/// <summary>
		/// Double-click selects the clicked row directly and skips the selected-row check that OK
		/// makes.
		/// </summary>
		private void grdLookup_DoubleClickCell(object sender, Infragistics.Win.UltraWinGrid.DoubleClickCellEventArgs e)
		{
			SelectValue(e.Cell.Row);
			Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			CancelPopup();
		}
		#endregion Button Events

		#region Windows Form Designer generated code

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Designer generated code
		private System.Windows.Forms.Panel panelMain;
		private System.Windows.Forms.Panel panelFilter;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkAllowFilter;
		private Infragistics.Win.Misc.UltraButton btnOk;
		private Infragistics.Win.Misc.UltraButton btnCancel;
		private Infragistics.Win.Misc.UltraPanel ultraPanel1;
		private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private System.Windows.Forms.Panel PaneDetailView;
        private UltraTextBoxEx txtDetailView;
        private Infragistics.Win.Misc.UltraLabel lblDetailViewCaption;
		private System.Windows.Forms.Panel PanelGrid;
		private Infragistics.Win.UltraWinGrid.UltraGrid grdLookup;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _Form3_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _Form3_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _Form3_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _Form3_UltraFormManager_Dock_Area_Bottom;
        private Infragistics.Win.Misc.UltraLabel lblRecords;

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UltraLookupForm));
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			this.grpLookup = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.lblRecords = new Infragistics.Win.Misc.UltraLabel();
            this.btnOk = new Infragistics.Win.Misc.UltraButton();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.panelMain = new System.Windows.Forms.Panel();
            this.PanelGrid = new System.Windows.Forms.Panel();
            this.grdLookup = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.PaneDetailView = new System.Windows.Forms.Panel();
            this.txtDetailView = new Bralerio.Windows.Forms.InfragisticsExtended.UltraTextBoxEx();
            this.lblDetailViewCaption = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.panelFilter = new System.Windows.Forms.Panel();
            this.uchkAllowFilter = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this._Form3_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._Form3_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._Form3_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._Form3_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
			((System.ComponentModel.ISupportInitialize)(this.grpLookup)).BeginInit();
			this.grpLookup.SuspendLayout();
            this.panelMain.SuspendLayout();
			this.PanelGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdLookup)).BeginInit();
			this.ultraPanel2.SuspendLayout();
			this.PaneDetailView.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtDetailView)).BeginInit();
			this.ultraPanel1.SuspendLayout();
            this.panelFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uchkAllowFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
			this.SuspendLayout();
			// 
			// grpLookup
			// 
            appearance13.BackColor = System.Drawing.Color.White;
            this.grpLookup.Appearance = appearance13;
            this.grpLookup.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Etched;
			this.grpLookup.Controls.Add(this.ultraLabel1);
            this.grpLookup.Controls.Add(this.lblRecords);
			this.grpLookup.Controls.Add(this.btnOk);
			this.grpLookup.Controls.Add(this.btnCancel);
			this.grpLookup.Controls.Add(this.panelMain);
			this.grpLookup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpLookup.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.grpLookup.Location = new System.Drawing.Point(4, 27);
			this.grpLookup.Name = "grpLookup";
			this.grpLookup.Size = new System.Drawing.Size(348, 451);
			this.grpLookup.TabIndex = 0;
			// 
            // ultraLabel1
            // 
            appearance19.BackColor = System.Drawing.Color.White;
            appearance19.BackColor2 = System.Drawing.Color.RoyalBlue;
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            this.ultraLabel1.Appearance = appearance19;
            this.ultraLabel1.Location = new System.Drawing.Point(0, 412);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(348, 2);
            this.ultraLabel1.TabIndex = 53;
            this.ultraLabel1.UseAppStyling = false;
            // 
            // lblRecords
            // 
            appearance21.BackColor = System.Drawing.Color.Transparent;
            this.lblRecords.Appearance = appearance21;
            this.lblRecords.AutoSize = true;
            this.lblRecords.Location = new System.Drawing.Point(6, 428);
            this.lblRecords.Name = "lblRecords";
            this.lblRecords.Size = new System.Drawing.Size(44, 15);
            this.lblRecords.TabIndex = 31;
            this.lblRecords.Text = "Records";
			// 
			// btnOk
			// 
			this.btnOk.AcceptsFocus = false;
            appearance14.BackColor = System.Drawing.Color.Transparent;
            appearance14.BackColor2 = System.Drawing.Color.Transparent;
            appearance14.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance13.ImageBackground")));
            appearance14.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.btnOk.Appearance = appearance14;
			this.btnOk.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoftFlat;
			this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnOk.Location = new System.Drawing.Point(288, 418);
			this.btnOk.Name = "btnOk";
			this.btnOk.ShowFocusRect = false;
			this.btnOk.Size = new System.Drawing.Size(29, 27);
			this.btnOk.TabIndex = 29;
			this.ultraToolTipManager1.SetUltraToolTip(this.btnOk, new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Ok", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default));
            this.btnOk.UseAppStyling = false;
            this.btnOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// btnCancel
			// 
			this.btnCancel.AcceptsFocus = false;
            appearance3.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance14.ImageBackground")));
            appearance3.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.btnCancel.Appearance = appearance3;
			this.btnCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoftFlat;
			this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCancel.Location = new System.Drawing.Point(319, 421);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.ShowFocusRect = false;
			this.btnCancel.Size = new System.Drawing.Size(27, 27);
			this.btnCancel.TabIndex = 30;
			this.ultraToolTipManager1.SetUltraToolTip(this.btnCancel, new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Cancel", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default));
            this.btnCancel.UseAppStyling = false;
            this.btnCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// panelMain
			// 
			this.panelMain.Controls.Add(this.PanelGrid);
			this.panelMain.Controls.Add(this.ultraPanel2);
			this.panelMain.Controls.Add(this.PaneDetailView);
			this.panelMain.Controls.Add(this.ultraPanel1);
			this.panelMain.Controls.Add(this.panelFilter);
			this.panelMain.Location = new System.Drawing.Point(6, 3);
			this.panelMain.Name = "panelMain";
			this.panelMain.Size = new System.Drawing.Size(336, 402);
			this.panelMain.TabIndex = 0;
			// 
			// PanelGrid
			// 
			this.PanelGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PanelGrid.Controls.Add(this.grdLookup);
			this.PanelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PanelGrid.Location = new System.Drawing.Point(0, 29);
			this.PanelGrid.Name = "PanelGrid";
			this.PanelGrid.Size = new System.Drawing.Size(336, 295);
			this.PanelGrid.TabIndex = 10;
			// 
			// grdLookup
			// 
			this.grdLookup.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            appearance1.FontData.BoldAsString = "True";
			this.grdLookup.DisplayLayout.CaptionAppearance = appearance1;
			this.grdLookup.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.grdLookup.DisplayLayout.MaxColScrollRegions = 1;
			this.grdLookup.DisplayLayout.MaxRowScrollRegions = 1;
			this.grdLookup.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.grdLookup.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.grdLookup.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
			this.grdLookup.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.grdLookup.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.grdLookup.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.StartsWith;
			this.grdLookup.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance5.FontData.BoldAsString = "True";
			this.grdLookup.DisplayLayout.Override.FixedHeaderAppearance = appearance5;
            appearance12.FontData.BoldAsString = "True";
			this.grdLookup.DisplayLayout.Override.FixedRowAppearance = appearance12;
            appearance16.FontData.BoldAsString = "True";
			this.grdLookup.DisplayLayout.Override.HeaderAppearance = appearance16;
			this.grdLookup.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            appearance15.FontData.BoldAsString = "False";
			this.grdLookup.DisplayLayout.Override.RowSelectorHeaderAppearance = appearance15;
			this.grdLookup.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
			this.grdLookup.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
			this.grdLookup.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.grdLookup.DisplayLayout.Override.RowSelectorWidth = 40;
			this.grdLookup.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			this.grdLookup.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.grdLookup.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.grdLookup.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.grdLookup.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
			this.grdLookup.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.grdLookup.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.grdLookup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdLookup.Location = new System.Drawing.Point(0, 0);
			this.grdLookup.Name = "grdLookup";
			this.grdLookup.Size = new System.Drawing.Size(334, 293);
			this.grdLookup.TabIndex = 26;
			// 
			// ultraPanel2
			// 
			this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ultraPanel2.Location = new System.Drawing.Point(0, 324);
			this.ultraPanel2.Name = "ultraPanel2";
			this.ultraPanel2.Size = new System.Drawing.Size(336, 5);
			this.ultraPanel2.TabIndex = 9;
			// 
			// PaneDetailView
			// 
			this.PaneDetailView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PaneDetailView.Controls.Add(this.txtDetailView);
			this.PaneDetailView.Controls.Add(this.lblDetailViewCaption);
			this.PaneDetailView.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.PaneDetailView.Location = new System.Drawing.Point(0, 329);
			this.PaneDetailView.Name = "PaneDetailView";
			this.PaneDetailView.Size = new System.Drawing.Size(336, 73);
			this.PaneDetailView.TabIndex = 8;
			// 
			// txtDetailView
			// 
			this.txtDetailView.Location = new System.Drawing.Point(97, 4);
			this.txtDetailView.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
			this.txtDetailView.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.txtDetailView.Multiline = true;
			this.txtDetailView.Name = "txtDetailView";
			this.txtDetailView.ReadOnly = true;
			this.txtDetailView.Size = new System.Drawing.Size(235, 64);
			this.txtDetailView.TabIndex = 1;
			// 
			// lblDetailViewCaption
			// 
            appearance17.BackColor = System.Drawing.Color.Transparent;
            this.lblDetailViewCaption.Appearance = appearance17;
			this.lblDetailViewCaption.Location = new System.Drawing.Point(2, 4);
			this.lblDetailViewCaption.Name = "lblDetailViewCaption";
			this.lblDetailViewCaption.Size = new System.Drawing.Size(100, 51);
			this.lblDetailViewCaption.TabIndex = 0;
			this.lblDetailViewCaption.Text = "Detail View Caption ";
			// 
			// ultraPanel1
			// 
			this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraPanel1.Location = new System.Drawing.Point(0, 24);
			this.ultraPanel1.Name = "ultraPanel1";
			this.ultraPanel1.Size = new System.Drawing.Size(336, 5);
			this.ultraPanel1.TabIndex = 1;
			// 
			// panelFilter
			// 
			this.panelFilter.Controls.Add(this.uchkAllowFilter);
			this.panelFilter.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelFilter.Location = new System.Drawing.Point(0, 0);
			this.panelFilter.Name = "panelFilter";
			this.panelFilter.Size = new System.Drawing.Size(336, 24);
			this.panelFilter.TabIndex = 0;
			// 
			// uchkAllowFilter
			// 
            appearance18.BackColor = System.Drawing.Color.Transparent;
            appearance18.FontData.Name = "Trebuchet MS";
            appearance18.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance18.ImageBackground")));
            appearance18.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.uchkAllowFilter.Appearance = appearance18;
            this.uchkAllowFilter.BackColor = System.Drawing.Color.Transparent;
            this.uchkAllowFilter.BackColorInternal = System.Drawing.Color.Transparent;
            this.uchkAllowFilter.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoftFlat;
            appearance7.BackColor = System.Drawing.Color.Transparent;
            appearance7.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance12.ImageBackground")));
            appearance7.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.uchkAllowFilter.CheckedAppearance = appearance7;
            this.uchkAllowFilter.Cursor = System.Windows.Forms.Cursors.Hand;
			this.uchkAllowFilter.Dock = System.Windows.Forms.DockStyle.Right;
			this.uchkAllowFilter.Location = new System.Drawing.Point(312, 0);
			this.uchkAllowFilter.Name = "uchkAllowFilter";
			this.uchkAllowFilter.Size = new System.Drawing.Size(24, 24);
			this.uchkAllowFilter.Style = Infragistics.Win.EditCheckStyle.Switch;
			this.uchkAllowFilter.TabIndex = 25;
			this.ultraToolTipManager1.SetUltraToolTip(this.uchkAllowFilter, new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Show/Hide Filters", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default));
            this.uchkAllowFilter.UseAppStyling = false;
			this.uchkAllowFilter.CheckedChanged += new System.EventHandler(this.uchkAllowFilter_CheckedChanged);
			// 
			// ultraToolTipManager1
			// 
			this.ultraToolTipManager1.ContainingControl = this;
            this.ultraToolTipManager1.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.Standard;
			this.ultraToolTipManager1.ToolTipImage = Infragistics.Win.ToolTipImage.Info;
			// 
			// ultraFormManager1
			// 
			this.ultraFormManager1.Form = this;
            appearance10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(94)))), ((int)(((byte)(168)))));
            appearance10.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(156)))), ((int)(((byte)(215)))));
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            appearance10.TextHAlignAsString = "Left";
            this.ultraFormManager1.FormStyleSettings.CaptionAreaActiveAppearance = appearance10;
            appearance8.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance16.ImageBackground")));
            this.ultraFormManager1.FormStyleSettings.DefaultCaptionButtonsAppearances.CloseButtonAppearances.HotTrackAppearance = appearance8;
            appearance6.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance5.ImageBackground")));
            this.ultraFormManager1.FormStyleSettings.DefaultCaptionButtonsAppearances.MaximizeButtonAppearances.HotTrackAppearance = appearance6;
            appearance9.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance3.ImageBackground")));
            this.ultraFormManager1.FormStyleSettings.DefaultCaptionButtonsAppearances.MinimizeButtonAppearances.HotTrackAppearance = appearance9;
            appearance4.BorderColor = System.Drawing.Color.Navy;
            this.ultraFormManager1.FormStyleSettings.FormBorderAppearance = appearance4;
            this.ultraFormManager1.FormStyleSettings.FormDisplayStyle = Infragistics.Win.UltraWinToolbars.FormDisplayStyle.RoundedMaximizedMdiChild;
            this.ultraFormManager1.UseAppStyling = false;
            this.ultraFormManager1.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // _Form3_UltraFormManager_Dock_Area_Top
            // 
            this._Form3_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Form3_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._Form3_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._Form3_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Form3_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._Form3_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._Form3_UltraFormManager_Dock_Area_Top.Name = "_Form3_UltraFormManager_Dock_Area_Top";
            this._Form3_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(356, 27);
            this._Form3_UltraFormManager_Dock_Area_Top.UseAppStyling = false;
            // 
            // _Form3_UltraFormManager_Dock_Area_Bottom
            // 
            this._Form3_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Form3_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._Form3_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._Form3_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Form3_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._Form3_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 4;
            this._Form3_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 478);
            this._Form3_UltraFormManager_Dock_Area_Bottom.Name = "_Form3_UltraFormManager_Dock_Area_Bottom";
            this._Form3_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(356, 4);
            this._Form3_UltraFormManager_Dock_Area_Bottom.UseAppStyling = false;
            // 
            // _Form3_UltraFormManager_Dock_Area_Left
            // 
            this._Form3_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Form3_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._Form3_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._Form3_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Form3_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._Form3_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 4;
            this._Form3_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 27);
            this._Form3_UltraFormManager_Dock_Area_Left.Name = "_Form3_UltraFormManager_Dock_Area_Left";
            this._Form3_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(4, 451);
            this._Form3_UltraFormManager_Dock_Area_Left.UseAppStyling = false;
            // 
            // _Form3_UltraFormManager_Dock_Area_Right
            // 
            this._Form3_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Form3_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._Form3_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._Form3_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Form3_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._Form3_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 4;
            this._Form3_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(352, 27);
            this._Form3_UltraFormManager_Dock_Area_Right.Name = "_Form3_UltraFormManager_Dock_Area_Right";
            this._Form3_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(4, 451);
            this._Form3_UltraFormManager_Dock_Area_Right.UseAppStyling = false;
			// 
			// UltraLookupForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(356, 482);
			this.Controls.Add(this.grpLookup);
            this.Controls.Add(this._Form3_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._Form3_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._Form3_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._Form3_UltraFormManager_Dock_Area_Bottom);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UltraLookupForm";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "UltraLookupForm";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UltraLookupForm_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.grpLookup)).EndInit();
			this.grpLookup.ResumeLayout(false);
			this.grpLookup.PerformLayout();
            this.panelMain.ResumeLayout(false);
			this.PanelGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdLookup)).EndInit();
			this.ultraPanel2.ResumeLayout(false);
			this.PaneDetailView.ResumeLayout(false);
			this.PaneDetailView.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtDetailView)).EndInit();
			this.ultraPanel1.ResumeLayout(false);
            this.panelFilter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uchkAllowFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

		/// <summary>
		/// Checking shows the filter row. Unchecking removes every column filter, including the
		/// LookupText prefix, then activates the first row so the detail pane and OK have a row.
		/// </summary>
		private void uchkAllowFilter_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.uchkAllowFilter.Checked)
			{
				this.grdLookup.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
			}
			else
			{
				this.grdLookup.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
				grdLookup.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
				if (this.grdLookup.Rows.Count > 0)
					this.grdLookup.ActiveRow = this.grdLookup.Rows[0];
			}
		}

		#region UltraLookupForm_KeyDown
		private void UltraLookupForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Escape)
			{
				this.CancelPopup();
			}
		}
		#endregion UltraLookupForm_KeyDown

		/// <summary>
		/// Nulls DisplayText and Value before closing, so callers can treat null as a cancelled
		/// lookup.
		/// </summary>
		private void CancelPopup()
		{
			ClearSelection();
			this.Close();
		}
	}
}
