using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Text;

using Bralerio.Shared;

namespace Bralerio.Windows.Forms.InfragisticsExtended
{
	public class UltraFilterButtonView : System.Windows.Forms.UserControl
	{
		#region Controls and Fields

		private Infragistics.Win.Misc.UltraButton btnShow;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDisplay;
		private DataTable filterDataSource;
		private DataView selectedGridView;
		private UltraFilterButtonViewForm ultraFilterButtonViewForm;
		private const string SELECT_COLUMN = "Select";
		private string displayMember;
		private int displayTextMaxLength;
		private const string CUSTOM_CATEGORY = "Bralerio";
		private Infragistics.Win.Misc.UltraGroupBox grpDataFilter;
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.Misc.UltraButton btnClearFilter;
		private System.Windows.Forms.ToolTip toolTip1;

		#endregion Controls and Fields

		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public UltraFilterButtonView()
		{
			// Matches the DefaultValue of 50 declared on MaxLength.
			this.displayTextMaxLength = 50;

			//  creates and initializes UI elements
			InitializeComponent();

			// Resize keeps the text box and buttons laid out across the current width.
			this.Resize += new EventHandler(DataFilter_Resize);
			this.FontChanged += new EventHandler(DataFilter_FontChanged);
		}

		#endregion constructors

		#region enums

		/// <summary>
		/// Options for layout of the control.
		/// </summary>
		public enum ControlStyle:byte
		{
			///<summary>Show Pull Down button & Clear Button inline</summary>
			Style1 = 1,
			///<summary>Show Only Pull Down Button</summary>
			Style2 = 2,
		}; 

		/// <summary>
		/// Options for Data Display Style in the control.
		/// </summary>
		public enum DataDisplayStyle:byte
		{
			///<summary>Show no. of records selected.</summary>
			RecordCount = 1,
			///<summary>records selected.</summary>
			DataSelected = 2,
		}; 

		#endregion enums

		#region Properties

		/// <summary>
		/// Gets or sets the filter Available Data Columns to be used.
		/// </summary>
		[Browsable(false)]
		public Columns AvailableGridColumns
		{
			get
			{
				return this.availableGridColumns;
			}
			set
			{
				this.availableGridColumns = value;
			}
		}

		/// <summary>
		/// Gets or sets the filter Selected Data Columns to be used.
		/// </summary>
		[Browsable(false)]
		public Columns SelectedGridColumns 
		{
			get
			{
				return this.selectedGridColumns;
			}
			set
			{
				this.selectedGridColumns = value;
			}
		}

		/// <summary>
		/// Gets or sets whether the up and down buttons are shown.
		/// </summary>
		[Browsable(true), Category("Bralerio"), Description("Sets the up & Down button Visible On/Off"),DefaultValue(false)]
		public bool ShowUpDownButton 
		{
			get
			{
				return this.showUpDownButton;
			}
			set
			{
				this.showUpDownButton = value;
			}
		}		

		/// <summary>
		/// Gets or sets the LookUp Form Caption.
		/// </summary>
		[Browsable(true), Category("Bralerio"), Description("Caption to be displayed as Form title. Enter FilterTitle and leave this blank for appropriate text."), DefaultValue("Select Items")]
		public string FormCaption
		{
			get
			{
				return this.formCaption;
			}
			set
			{
				this.formCaption = value;
			}
		}

		/// <summary>
		/// Additional Caption to be displayed on Form.
		/// </summary>
		[Browsable(true), Category("Bralerio"), Description ("Additional caption to be displayed for Filter Control."), DefaultValue("")]
		public string Caption
		{
			get
			{
				return this.caption;
			}
			set
			{
				this.caption = value;
			}
		}

		/// <summary>
		/// Gets or sets the Availaible Grid Caption for the Control.
		/// </summary>
		[Browsable(true), Category("Bralerio"), Description("Caption to be displayed for Available Grid. Enter FilterTitle and leave this blank for appropriate text."), DefaultValue("Available Items")]
		public string AvailableGridCaption
		{
			get
			{
				return this.availableGridCaption;
			}
			set
			{
				this.availableGridCaption = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the Selected Grid Caption for the Control.
		/// </summary>
		[Browsable(true), Category("Bralerio"), Description("Caption to be displayed for Selected Grid.Enter FilterTitle and leave this blank for appropriate text."), DefaultValue("Selected Items")]
		public string SelectedGridCaption
		{
			get
			{
				return this.selectedGridCaption;
			}
			set
			{
				this.selectedGridCaption = value;
			}
		}

		/// <summary>
		/// Gets or sets the Width for the Parent Grid Control.
		/// </summary>
		[Browsable(true), Category("Bralerio"), Description("Sets parent Grid Width"), DefaultValue(200)]
		public int AvailableGridWidth
		{
			get
			{
                return this.availableGridWidth;
			}
			set
			{
                this.availableGridWidth = value;
			}
		}

		/// <summary>
		/// Gets or sets the Height for the Grid Control.
		/// </summary>
		[Browsable(true), Category("Bralerio"), Description("Sets parent Grid Height"), DefaultValue(256)]
		public int GridHeight
		{
			get
			{
                return this.gridHeight;
			}
			set
			{
                this.gridHeight = value;
			}
		}

		/// <summary>
		/// Gets or sets the Width for the Child Grid Control.
		/// </summary>
		[Browsable(true), Category("Bralerio"), Description("Sets Child Grid Width"), DefaultValue(200)]
		public int SelectedGridWidth
		{
			get
			{
                return this.selectedGridWidth;
			}
			set
			{
                this.selectedGridWidth = value;
			}
		}

		/// <summary>
		/// Gets or sets the Data Source for the Data Filter control.
		/// </summary>
		[Browsable(false), Category("Bralerio"), Description("Gets or sets the Parent Data Source for the Data Filter control.")]
		public DataTable FilterDataSource
		{
			get
			{
				return filterDataSource;
			}
			set
			{
				filterDataSource = value;

				// Setting null keeps whatever text is already shown. A new table refreshes the
				// text through the dialog path, not by resolving the data.
				if (filterDataSource != null)
				{
					this.SetDisplayText();
				}
				
			}
		}

		/// <summary>
		/// Gets or Sets the Column name used to display data in Display Text Box.
		/// </summary>
		[Browsable(true), Category("Bralerio"), Description("Gets or sets the Column name used for Displaying the value of the selected child rows."), DefaultValue("")]
		public string DisplayMember 
		{
			get
			{
				return displayMember;
			}
			set
			{
				displayMember = value;
			}
		}

		/// <summary>
		/// Gets or sets the max length of the Display Text.
		/// </summary>
		[Browsable(true), Category("Bralerio"), Description("Gets or sets the Max Length of the Dispaly Text in the Control."), DefaultValue(50)]
		public int MaxLength
		{
			get
			{
				return displayTextMaxLength;
			}
			set
			{
				displayTextMaxLength = value;
			}
		}

		/// <summary>
		/// Clears Text and reset Filter Selected data.
		/// </summary>
		public void ClearText()
		{
			// Clears the text and the flags but raises no DataChanged and leaves the background
			// colour as it was.
			this.txtDisplay.Text = "";
			this.ResetSelectedData();
		}

		/// <summary>
		/// Gets or sets the max number the records that can be allowed to select at one time. 0 means no limit.
		/// </summary>
		[Browsable(true), Category("Bralerio"), Description("Sets the max no. of records that can be selected, O means no limit."), DefaultValue(0)]
		public int MaxSelected
		{
			get
			{
				return maxSelected;
			}
			set
			{
				maxSelected = value;
			}
		}

		/// <summary>
		/// Gets or sets the view style for the Data Filter control. FundzMagic or VmPro 
		/// </summary>
		[Browsable(true), Category("Bralerio"), Description("Set to Style1 for FundzMagic layout and Style2 for VMPro layout"), DefaultValue(ControlStyle.Style1)]
		public ControlStyle Style
		{
			get
			{
				return this.controlStyle;
			}
			set
			{
				this.controlStyle = value;
				
				// The clear button is shown only in Style2, and the layout is redone at once to
				// match.
				if (controlStyle == ControlStyle.Style1)
				{
					this.btnClearFilter.Visible = false;
				}
				else
				{
					this.btnClearFilter.Visible = true;
				}

				this.SetControlWidth();
			}
		}

		/// <summary>
		/// Gets or sets Data Dislay Style for the Data Filter control.
		/// </summary>
		[Browsable(true), Category("Bralerio"), Description("This property will decide, how to display data in the text box, after selection."), DefaultValue(DataDisplayStyle.DataSelected)]
		public DataDisplayStyle DisplayStyle
		{
			get
			{
				return dataDisplayStyle;
			}
			set
			{
				dataDisplayStyle = value;
			}
		}

		/// <summary>
		/// Gets or sets the data filter title.
		/// </summary>
		[Browsable(true), Category("Bralerio"), Description("Enter the Title. e.g Customers or Funds etc. This will be used appropriately where ever required."), DefaultValue(DataDisplayStyle.DataSelected)]
		public string FilterTitle
		{
			get
			{
				return filterTitle;
			}
			set
			{
				filterTitle = value;
			}
		}

		/// <summary>
		/// Gets or sets the background color of the text box.
		/// </summary>
		[Browsable(true), Category("Bralerio"), Description("Background colour of the text box when records are selected.")]
		public Color FilteredColour 
		{
			get
			{
				return filteredColour;
			}
			set
			{
				filteredColour = value;
			}
		}

		/// <summary>
		/// Resolves Data dislplay autmatically.
		/// </summary>
		public void ResolveData() 
		{
			// Rebuilds the text from the table's flags, for use after the table was changed
			// outside the dialog.
			this.SetDisplayText(true);
		}

		/// <summary>
		/// Gets or sets Selected Grid View.
		/// </summary>
		public DataView SelectedGridView 
		{
			get
			{
				return selectedGridView;
			}
			set
			{
				selectedGridView = value;
			}
		}

		/// <summary>
		/// Gets string of filtered selected column values seperated by comma. e.g. C001,C002, C003 etc.
		/// Also specify table.columnName if you have selected two or more column containning same column name.
		/// </summary>
		/// <param name="columnName"></param>
		/// <returns></returns>
		public string GetFilteredString(string columnName) 
		{
			string filteredString = "";
			string qoutePrefix = "";
			string qouteSuffix = "";

			// Returns an empty string when there is no table or no such column, which is the same
			// result as no chosen rows, so callers cannot tell these cases apart.
			if (filterDataSource == null || !filterDataSource.Columns.Contains(columnName)) 
			{
				return "";
			}

			// Only string columns are wrapped in single quotes. Other types are listed bare, e.g.
			// 3,7, so the result can go straight into an IN (...) list.
			if (filterDataSource.Columns[columnName].DataType == typeof(string))
			{
				qoutePrefix = "'";
				qouteSuffix = "'";
			}

			// Rows count as chosen when the "Select" column is true. The table must therefore
			// have that column, and it must hold booleans.
			DataRow[] filterRows = filterDataSource.Select("Select = true");

			if (filterRows.Length == 0) 
			{
				return "";
			}

			foreach (DataRow drCurrent in filterRows) 
			{
				string value = drCurrent[columnName].ToString();
				if (qoutePrefix == "'")
				{
					// Embedded quotes are doubled so the quoting holds, e.g. O'Neil becomes
					// 'O''Neil'.
					value = value.Replace("'", "''");
				}
				filteredString = filteredString + qoutePrefix + value + qouteSuffix + ","; 
			}

			// Drops the trailing comma. At least one row was appended, so the string is never
			// empty here. Two rows A and B build "'A','B'," and this returns "'A','B'".
			filteredString = filteredString.Substring(0, filteredString.Length - 1);

			return filteredString;
		}

		/// <summary>
		/// Gets string of ON WHICH CONDITIONS ARE NOT MET FOR THE COLUMN VALUES i.e. DENOTES ALL THE NON SElECTED 
		/// RECORDS, seperated by comma. e.g. C001,C002, C003 etc. 
		/// Also specify table.columnName if you have selected two or more column containning same column name.
		/// </summary>
		/// <param name="columnName"></param>
		/// <returns></returns>
		public string GetNonFilteredString(string columnName) 
		{
			string nonFilteredString = "";
			string qoutePrefix = "";
			string qouteSuffix = "";

			if (filterDataSource == null || !filterDataSource.Columns.Contains(columnName)) 
			{
				return "";
			}

			if (filterDataSource.Columns[columnName].DataType == typeof(string))
			{
				qoutePrefix = "'";
				qouteSuffix = "'";
			}

			// Mirror of the chosen list: rows whose "Select" column is false, with the same
			// quoting and the same empty-string cases.
			DataRow[] filterRows = filterDataSource.Select("Select = false");

			if (filterRows.Length == 0) 
			{
				return "";
			}

			foreach (DataRow drCurrent in filterRows) 
			{
				string value = drCurrent[columnName].ToString();
				if (qoutePrefix == "'")
				{
					value = value.Replace("'", "''");
				}
				nonFilteredString = nonFilteredString + qoutePrefix + value + qouteSuffix + ","; 
			}

			// Drops the trailing comma, as in GetFilteredString.
			nonFilteredString = nonFilteredString.Substring(0, nonFilteredString.Length - 1);

			return nonFilteredString;
		}
		#endregion Properties

		#region Items

		///<summary>
		///The available grid columns
		///</summary>
		private Columns availableGridColumns = null;
		
		///<summary>
		///The selected grid columns
		///</summary>
		private Columns selectedGridColumns = null;

		///<summary>
		///Whether the up and down buttons are shown
		///</summary>
		private bool showUpDownButton = false;
		
		///<summary>
		///The user defined Form Caption
		///</summary>
		private string formCaption = "";

		///<summary>
		///The user defined Caption
		///</summary>
		private string caption = "";
		
		///<summary>
		///The user defined available grid caption
		///</summary>
		private string availableGridCaption = "";

		///<summary>
		///The user defined selected grid caption
		///</summary>
		private string selectedGridCaption = "";

		///<summary>
		///The max number the records that can be allowed to select at one time.
		///</summary>
		private int maxSelected = 0;

		///<summary>
		///The data filter title.
		///</summary>
		private string filterTitle = "";

		///<summary>
		///The Grid Width for the Parent Control
		///</summary>
		private int availableGridWidth = 200;

		///<summary>
		///The Grid Width for the Child Control
		///</summary>
		private int selectedGridWidth = 200;

		private int gridHeight = 256;

		/// <summary>
		/// Options for layout of the control.
		/// </summary>
		private ControlStyle controlStyle = ControlStyle.Style1;

		/// <summary>
		/// Options for Data Display Style in the control.
		/// </summary>
		private DataDisplayStyle dataDisplayStyle = DataDisplayStyle.DataSelected;

		/// <summary>
		/// Stores the background color of the text box once the records are  selected.
		/// </summary>
		private Color filteredColour = Color.FromArgb(255,255, 192);

		#endregion Items

		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				if (ultraFilterButtonViewForm != null)
				{
					ultraFilterButtonViewForm.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UltraFilterButtonView));
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			this.btnShow = new Infragistics.Win.Misc.UltraButton();
			this.txtDisplay = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.grpDataFilter = new Infragistics.Win.Misc.UltraGroupBox();
			this.btnClearFilter = new Infragistics.Win.Misc.UltraButton();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.txtDisplay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpDataFilter)).BeginInit();
			this.grpDataFilter.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnShow
			// 
			appearance1.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance1.ImageBackground")));
			appearance1.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
			this.btnShow.Appearance = appearance1;
			this.btnShow.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)9;
			this.btnShow.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnShow.Location = new System.Drawing.Point(176, 0);
			this.btnShow.Name = "btnShow";
			this.btnShow.ShowFocusRect = false;
			this.btnShow.Size = new System.Drawing.Size(21, 21);
			this.btnShow.TabIndex = 1;
			this.toolTip1.SetToolTip(this.btnShow, "Click here to select records.");
			this.btnShow.UseAppStyling = false;
			this.btnShow.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
			// 
			// txtDisplay
			// 
			this.txtDisplay.Location = new System.Drawing.Point(0, 0);
			this.txtDisplay.Name = "txtDisplay";
			this.txtDisplay.ReadOnly = true;
			this.txtDisplay.ShowOverflowIndicator = true;
			this.txtDisplay.Size = new System.Drawing.Size(175, 21);
			this.txtDisplay.TabIndex = 0;
			this.txtDisplay.WordWrap = false;
			// 
			// grpDataFilter
			// 
			this.grpDataFilter.BorderStyle = (Infragistics.Win.Misc.GroupBoxBorderStyle)4;
			this.grpDataFilter.Controls.Add(this.btnClearFilter);
			this.grpDataFilter.Controls.Add(this.txtDisplay);
			this.grpDataFilter.Controls.Add(this.btnShow);
			this.grpDataFilter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpDataFilter.Location = new System.Drawing.Point(0, 0);
			this.grpDataFilter.Name = "grpDataFilter";
			this.grpDataFilter.Size = new System.Drawing.Size(220, 21);
			this.grpDataFilter.TabIndex = 30;
			// 
			// btnClearFilter
			// 
			appearance2.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance2.ImageBackground")));
			appearance2.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
			this.btnClearFilter.Appearance = appearance2;
			this.btnClearFilter.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)9;
			this.btnClearFilter.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnClearFilter.Location = new System.Drawing.Point(199, 0);
			this.btnClearFilter.Name = "btnClearFilter";
			this.btnClearFilter.ShowFocusRect = false;
			this.btnClearFilter.Size = new System.Drawing.Size(21, 21);
			this.btnClearFilter.TabIndex = 2;
			this.toolTip1.SetToolTip(this.btnClearFilter, "Click here to clear selection.");
			this.btnClearFilter.UseAppStyling = false;
			this.btnClearFilter.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.btnClearFilter.Visible = false;
			this.btnClearFilter.Click += new System.EventHandler(this.btnClearFilter_Click);
			// 
			// UltraFilterButtonView
			// 
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.grpDataFilter);
			this.Cursor = System.Windows.Forms.Cursors.SizeAll;
			this.Name = "UltraFilterButtonView";
			this.Size = new System.Drawing.Size(220, 21);
			this.Load += new System.EventHandler(this.DataFilter_Load);
			((System.ComponentModel.ISupportInitialize)(this.txtDisplay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpDataFilter)).EndInit();
			this.grpDataFilter.ResumeLayout(false);
			this.grpDataFilter.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion Component Designer generated code

		/// <summary>
		/// Instantiates the form used to filter the data based on the filter data source.
		/// </summary>
		private void InstantiateForm()
		{
			// The dialog is created once and reused, so its state carries over between openings.
			if (ultraFilterButtonViewForm == null)
			{
				ultraFilterButtonViewForm = new UltraFilterButtonViewForm();
			}
		}

		/// <summary>
		/// Sets the data source for the form.
		/// </summary>
		private void SetDataSource()
		{
			ultraFilterButtonViewForm.FilterDataSource = filterDataSource;
			ultraFilterButtonViewForm.AvailableGridColumns = availableGridColumns;
			ultraFilterButtonViewForm.SelectedGridColumns = this.SelectedGridColumns;
			// An empty caption falls back to the title plus a suffix, e.g. FilterTitle Funds gives
			// "Funds Selection".
			ultraFilterButtonViewForm.FormCaption = (formCaption == "")?((filterTitle + " Selection")):(formCaption);
			ultraFilterButtonViewForm.Caption = caption;
			// The same fallback applies to the grid captions, e.g. "Funds Available" and "Funds
			// Selected".
			ultraFilterButtonViewForm.AvailableGridCaption = (availableGridCaption == "")?(filterTitle + " Available"):(availableGridCaption);
			ultraFilterButtonViewForm.SelectedGridCaption = (selectedGridCaption == "")?(filterTitle + " Selected"):(selectedGridCaption);
			ultraFilterButtonViewForm.GridHeight = this.gridHeight;
			ultraFilterButtonViewForm.AvailableGridWidth = this.availableGridWidth;
			ultraFilterButtonViewForm.SelectedGridWidth = this.SelectedGridWidth;
			ultraFilterButtonViewForm.ShowUpDownButton = this.showUpDownButton;
			ultraFilterButtonViewForm.DisplayMember = displayMember;
			ultraFilterButtonViewForm.MaxLength = displayTextMaxLength;
			ultraFilterButtonViewForm.MaxSelected = this.maxSelected;
			// Runs after all the sizes above are set, so the form uses the current grid widths and
			// height.
			ultraFilterButtonViewForm.SetFormSize();
		}

		/// <summary>
		/// Sets the width of the control.
		/// </summary>
		private void SetControlWidth()
		{
			// Style1 shows only the show button. For example, width 220 leaves the text box
			// 220-22=198 and puts the button at 199.
			if (controlStyle == ControlStyle.Style1)
			{
				txtDisplay.Width = this.Width - (btnShow.Width + 1);
				btnShow.Left = txtDisplay.Width + 1;
				// The control's height always follows the text box height, so a taller font makes
				// the whole control taller.
				this.Height = txtDisplay.Height;
				btnShow.Height = txtDisplay.Height;
				btnClearFilter.Height = txtDisplay.Height;
			} 
			else
			{
				// Style2 fits both buttons. For example, width 220 leaves 220-(21+21+2)=176 for
				// the text box, the show button at 177 and the clear button at 199.
				txtDisplay.Width = this.Width - (btnShow.Width + btnClearFilter.Width + 2);
				btnShow.Left = txtDisplay.Width + 1;
				btnClearFilter.Left = txtDisplay.Width + btnShow.Width + 2;
				this.Height = txtDisplay.Height;
				btnShow.Height = txtDisplay.Height;
				btnClearFilter.Height = txtDisplay.Height;
			}		
		}

		/// <summary>
		/// Resets the selected flag for all the records.
		/// </summary>
		private void ResetSelectedData() 
		{
			// Without a table there are no flags to reset.
			if (filterDataSource == null)
			{
				return;
			}
			try 
			{
				DataRow[] selectedRows =  filterDataSource.Select("Select = true");

				foreach (DataRow currentRow in selectedRows)
				{
					// Only chosen rows are touched. Setting the flag to 0 (false) keeps them visible
					// to GetNonFilteredString.
					currentRow[SELECT_COLUMN] = 0;
				}
			} 
			catch (Exception) 
			{
				throw;
			}
			
			selectedGridView = new DataView(filterDataSource, SELECT_COLUMN + " = true", "", DataViewRowState.CurrentRows);
		}

		/// <summary>
		/// Returns the string to be displayed in the text box control.
		/// </summary>
		/// <returns></returns>
		private string GetDisplayText() 
		{
			string displayText = "";

			StringBuilder sbDisplayText = new StringBuilder();

			string gridFilter = "Select = true ";

			// With no DisplayMember, or a column name not in the table, the text is empty.
			if (displayMember == null) 
			{
				return displayText;
			}

			if (!filterDataSource.Columns.Contains(displayMember)) 
			{
				return displayText;
			}

			// Builds its own view over the shared table, so the text follows the current "Select"
			// flags rather than selectedGridView.
			DataView dvSelectedGrid = new DataView(filterDataSource, gridFilter, "",DataViewRowState.CurrentRows);
			
			int idx = 0;
			int currentLength = 0;
			int idxlimit = dvSelectedGrid.Count;

			foreach (DataRowView dataRow in dvSelectedGrid) 
			{
				idx++;
				string DataOfInterest ;
				// The last item gets no ", " separator, so two items read "A, B".
				if (idx == idxlimit) 
				{
					// the foreach is enumerating over the last item
					DataOfInterest = Convert.ToString(dataRow[displayMember]);
				} 
				else 
				{
					DataOfInterest = Convert.ToString(dataRow[displayMember]) + ", ";
				}				
				currentLength += DataOfInterest.Length;

				sbDisplayText.Append(DataOfInterest);

				// Stops adding items once the running length reaches MaxLength. Whole items are
				// appended, so the text can run past MaxLength.
				if (currentLength >= displayTextMaxLength) 
				{
					currentLength = displayTextMaxLength;
					break;
				}				
			}

			displayText = sbDisplayText.ToString();

			return displayText;
		}

		/// <summary>
		/// Sets the display text of the text box.
		/// </summary>
		private void SetDisplayText() 
		{
			this.SetCurrentDisplayText(false);
		}

		/// <summary>
		/// Sets the display text of the text box. If resolveData 
		/// is true, the text is resolved from the parent data.
		/// </summary>
		/// <param name="resolveData"></param>
		private void SetDisplayText(bool resolveData)
		{
			 this.SetCurrentDisplayText(resolveData);
		}

		/// <summary>
		/// Sets the display text of the text box, based on the display style property.
		/// </summary>
		/// <param name="resolveData"></param>
		private void SetCurrentDisplayText(bool resolveData) 
		{
			int totalRecords = 0;
			int totalSelected = 0;

			// Without a table there are no records, so the "All" text is shown.
			if (filterDataSource != null)
			{
				totalRecords = filterDataSource.Rows.Count;
			}
				
			if (selectedGridView != null) 
			{
				totalSelected = selectedGridView.Count;
			}

			// Choosing nothing and choosing every row both show the "All ... selected" text. A
			// null selectedGridView counts as nothing chosen.
			if (totalRecords == totalSelected || totalSelected == 0)
			{
				this.txtDisplay.Text = "[All " + filterTitle + " selected]";
				txtDisplay.Appearance.FontData.Italic = Infragistics.Win.DefaultableBoolean.True;
				txtDisplay.Appearance.BackColor = Color.Transparent;
			}
			else
			{
				if (dataDisplayStyle == DataDisplayStyle.RecordCount)
				{
					// For example, 3 of 40 rows chosen with title Funds shows "3 of 40 Funds
					// selected".
					this.txtDisplay.Text = totalSelected.ToString() + " of " + totalRecords.ToString() + " " + filterTitle + " selected";
				}
				else
				{
					if (resolveData)
					{
						this.txtDisplay.Text = GetDisplayText();
					}
					else
					{
						// This reads the text the dialog built. The dialog exists only after the
						// show button has been clicked once. Before that, selectedGridView is null
						// unless it was set from outside, and the branch above is taken instead.
						this.txtDisplay.Text = ultraFilterButtonViewForm.DisplayText;
					}
				}

				txtDisplay.Appearance.FontData.Italic = Infragistics.Win.DefaultableBoolean.False;
				txtDisplay.Appearance.BackColor= filteredColour;
			}

		}
		
		/// <summary>
		/// Called when the control is loaded.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DataFilter_Load(object sender, System.EventArgs e)
		{
		
		}


		/// <summary>
		/// Called when the User clicks on the Show button (Dots button).
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnShow_Click(object sender, System.EventArgs e)
		{
			// At design time the click does nothing, so no dialog opens in the designer.
			if (!this.DesignMode)
			{
				InstantiateForm();

				SetDataSource();
				// The dialog takes this control's font on every opening.
				ultraFilterButtonViewForm.Font = this.Font;
				ultraFilterButtonViewForm.ShowDialog(this.ParentForm);

				// A cancelled dialog leaves the table, the view and the text unchanged and raises
				// no DataChanged.
				if (!ultraFilterButtonViewForm.IsCanceled)
				{
					// Takes over the dialog's table and selected view before the text is rebuilt
					// from them.
					filterDataSource = ultraFilterButtonViewForm.FilterDataSource;
					selectedGridView = ultraFilterButtonViewForm.SelectedGridView;

					// true resolves the text from the table's "Select" flags instead of the
					// dialog's DisplayText.
					this.SetDisplayText(true);
                    if (DataChanged != null)
                        DataChanged(this, e);
				}
			}
		}

		/// <summary>
		/// Called when the control is resized. This method resizes the text box and the 
		/// button accordingly.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DataFilter_Resize(object sender, EventArgs e)
		{
			this.SetControlWidth();
		}

		/// <summary>
		/// Called when the font properties change.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DataFilter_FontChanged(object sender, EventArgs e)
		{
			Font font = this.Font;
			this.txtDisplay.Font = font;
			this.btnShow.Font = font;
			// The height is taken from the text box after its font changes, so the control grows
			// or shrinks with the font.
			this.Height = txtDisplay.Height;
			this.btnClearFilter.Font = font;
		}

		/// <summary>
		/// Resets the displayed data.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnClearFilter_Click(object sender, System.EventArgs e)
		{
			// The flags are reset first so the text update that follows sees no chosen rows and
			// shows the "All" text.
			ResetSelectedData();
			SetDisplayText();

            // Raised only here and after a confirmed dialog. Changes made through properties or
            // ClearText do not raise it.
            if (DataChanged != null)
                DataChanged(this, e);
		}

		public event System.EventHandler DataChanged;

	}
}
