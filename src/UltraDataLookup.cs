using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace Bralerio.Windows.Forms.InfragisticsExtended
{
	/// <summary>
	/// Description : This Control is Used to Look-up Data from a Lookup Source (DataTable).
	/// </summary>
	public class UltraDataLookup : System.Windows.Forms.UserControl
	{		
		# region Public Event Delegates

		public delegate void OnButtonClickHandler(object sender, System.EventArgs e);
		
		# endregion 

		# region Private Fields

		private Infragistics.Win.Misc.UltraGroupBox grpBoxLookup;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSearch;
		private Infragistics.Win.Misc.UltraButton btnSearch;
		
		private UltraLookupForm lookupForm;					// Instance of the Lookup Form
		private Bralerio.Shared.LookupSource lookupSource;	// Source of Lookup Data

		/// <summary>
		/// This is true only while the text box shows text that matched a lookup row. Typing by the
		/// user sets it back to false.
		/// </summary>
		private bool isValidated = false;					// The data in the control has been validated
		/// <summary>
		/// Raised around every text write made in code, so TextChanged does not clear isValidated.
		/// It must be set before the write and cleared after it.
		/// </summary>
		private bool isChangedInternally = false;			// The data has been changed not by any user
		private string displayText;							// Display Text
		private object searchValue = null;					// Search Value
		private System.Data.DataRow rowSelected = null;		// Row Selected
		
		private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
		private System.ComponentModel.IContainer components;

		private string toolTipText = "";

		# endregion 		

		# region Constructor
		/// <summary>
		/// Default Constructor
		/// </summary>
		public UltraDataLookup()
		{
			// Call the base Initialize component
			InitializeComponent();
			
			//Wire Events
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			this.txtSearch.Validating += new System.ComponentModel.CancelEventHandler(this.txtSearch_Validating);
			this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);			
			this.Resize += new System.EventHandler(this.UltraDataLookup_Resize);
			this.FontChanged += new System.EventHandler(this.UltraDataLookup_FontChanged);
		}
		#endregion 

		# region Public Event

		/// <summary>
		/// This Event occurs when the Control Data changes
		/// </summary>
		public event System.EventHandler DataChanged;
		public event System.EventHandler ButtonClick;

		#endregion


		# region Public Properties
		/// <summary>
		/// Gets or sets the object that was initialized for this control
		/// </summary>
		/// <value>
		/// <c>LookupSource</c> is a Bralerio.Shared.LookupSource type object
		/// </value>
		[Browsable(false)]
		public Bralerio.Shared.LookupSource LookupSource
		{
			get
			{
				return lookupSource;
			}
			set
			{
				lookupSource = value;
			}
		}

		/// <summary>
		/// Display Text in the Text Box
		/// </summary>		
		[Browsable(false)]
		public string DisplayText
		{
			get
			{
				// Check the Data
				FindLookupTextData();

				// Reading this property can run a lookup. That lookup may rewrite or clear the box
				// and the stored value.
				return displayText;
			} 
		}

		/// <summary>
		/// Gets or sets the Value
		/// </summary>		
		[Browsable(false)]
		public object Value
		{
			get
			{
				// Check the Data
				FindLookupTextData();

				// Reading Value has the same side effect as DisplayText: unvalidated text is
				// looked up against DisplayMember, and it is cleared when nothing matches.
				return searchValue;
			} 
			set
			{
				// The value is matched against ValueMember. A null value, a value with no row, or a
				// source without a table, clears the control.
				searchValue = value;

				// Resolve the Data in the Control
				ResolveData();
			}
		}

		/// <summary>
		/// Determines if the Text value is an valid value or not
		/// </summary>
		[Browsable(false)]
		public bool IsValid
		{
			get
			{
				return isValidated;
			}
		}

		/// <summary>
		/// Gets the Selected Row from the Lookup Source
		/// </summary>
		/// <returns> DataRow</returns>
		public DataRow SelectedRow
		{
			get
			{
				return rowSelected;
			}
		}

		public string ToolTipText
		{
			get
			{
				return toolTipText;
			}
			set
			{
				toolTipText=value;
			}
		}
		#endregion
		
		# region Public Methods

		/// <summary>
		/// Clears the Selected Value of the Lookup Control
		/// </summary>
        public void ClearText()
		{
			// Clear the Data
			ClearData();
		}

		#endregion 

		# region Private Methods

		/// <summary>
		/// Loads the Lookup Form for Value Selection
		/// </summary>
		private void LoadLookupForm()
		{
			// Instantiate the Form
			InstantiateForm();
			
			// Set the Font for the Form
			lookupForm.Font = this.Font;
			
			// Load Found data if Close TO
			lookupForm.LookupText = txtSearch.Text;

			// Set the DataSource of the Form			
			lookupForm.LookupSource = lookupSource;

			// Show the Lookup Form
			lookupForm.ShowDialog(this.ParentForm);

			// Has a Value been Selected
			if(lookupForm.DisplayText != null)
			{
				// A null DisplayText from the form means nothing was chosen. The current text,
				// value and row are then kept.
				displayText = lookupForm.DisplayText;
				searchValue = lookupForm.Value;
				rowSelected = lookupForm.SelectedRow;

				// The text is written with the internal flag set so TextChanged does not mark the
				// new choice as invalid. isValidated is set afterwards.
				isChangedInternally = true;
				// Display the Value
				txtSearch.Text = displayText;
				
				// Data has been Validated
				isValidated = true;
				isChangedInternally = false;

				// Raise the Data Changed Event
				if(this.DataChanged != null)
				{
					DataChanged(this, new System.EventArgs());
				}

				// Set the Focus to the Control
				txtSearch.Focus();
			}
		}

		/// <summary>
		/// Creates an Instance of the Lookup Form
		/// </summary>
		private void InstantiateForm()
		{
			// Launch the Lookup Form for Value Selection
			if(lookupForm == null)
			{
				lookupForm = new Bralerio.Windows.Forms.InfragisticsExtended.UltraLookupForm();
			}
		}			

		/// <summary>
		/// Resolves the DataSource for Lookup
		/// </summary>
		/// <returns>
		/// <c>True</c> if the Data source was resolved else returns <c>False</c>
		/// </returns>
		private bool ResolveData()
		{			
			bool isResolved = false;
			bool isReset = false;

			// When a table exists but no row matches, the control is cleared and false is
			// returned, so no earlier text or row stays beside the new value.
			if(lookupSource != null && searchValue != null)
			{
				// Check if the Route source is not null
				if(lookupSource.DataSource != null)
				{
					// Resolve the DataSource
					isResolved = ResolveData(lookupSource.ValueMember, searchValue);
					isReset = !isResolved;
				}
				else
				{
					// Reset the Control
					isReset = true;
				}
			}
			else
			{
				isReset = true;
			}

			// Reset the Values
			if(isReset)
			{
				ClearData();
			}

			return isResolved;
		}

		/// <summary>
		///	Resolves the Look up Data Source 
		/// </summary>
		/// <param name="searchColumn">Column Name in the Datasource</param>
		/// <param name="searchValue">Column Value to Search for in search column</param>
		/// <returns>
		/// <c>True</c> if the lookup was succesful else returns <c>False</c>
		/// </returns>
		private bool ResolveData(string searchColumn, object searchValue)
		{
			bool isResolved = false;
			string filterClause;

			System.Data.DataTable table = null;
			System.Data.DataRow[] searchRows = null;

			try 
			{
				//  Check the Filter Source if not null
				if(lookupSource != null && searchValue != null)
				{
					// Check if the Route source is not null
					if(lookupSource.DataSource != null)
					{
						table = lookupSource.DataSource;

						// Get the Filter Clause
						filterClause = GetFilterClause(searchColumn, searchValue);

						if(filterClause != null)
						{
							// Select the Data
							searchRows = table.Select(filterClause);					

							// Check the Data
							if(searchRows.Length > 0)
							{
								// Data Found
								displayText = Convert.ToString(searchRows[0][lookupSource.DisplayMember]);
								// The stored value is taken from the row, so typed display text is
								// replaced by the table's own key value.
								this.searchValue = searchRows[0][lookupSource.ValueMember];

								isChangedInternally = true;
								// Set the Text of the Lookup Control
								txtSearch.Text = displayText;

								isValidated = true;
								isChangedInternally = false;
								// With duplicate matches the first row returned by Select wins.
								rowSelected = searchRows[0];

								// Data Resolved
								isResolved = true;					
							}								
						}
					}
				}
				else
				{
					// A null search value clears the control, the same as the one-argument
					// overload does.
					ClearData();					
				}
			}
			catch(Exception)
			{
			}

			return isResolved;
		}
		
		/// <summary>
		/// Clears the Value of the Control
		/// </summary>
		private void ClearData()
		{
			// Clear the Data
			displayText = null;
			searchValue = null;
			isValidated = false;
			
			isChangedInternally = true;
			// Clear the Text of the Control
			txtSearch.Text = "";
			isChangedInternally = false;
			rowSelected = null;
		}

		/// <summary>
		/// Looks up the Data Source for Display and DataBinidng values
		/// </summary>
		/// <returns>
		/// <c>True</c> if the data was found else returns <c>False</c>
		/// </returns>
		/// <remarks>
		/// The Display and Value properties of the Lookup Control are Set by this Function
		/// </remarks>
		private bool FindLookupTextData()
		{			
			bool isDataFound = false;

			// Check if the data has been validated
			if(isValidated)
			{
				return true;
			}
			
			// Check Search Text length greater than Zero
			if(txtSearch.Text.Length < 1)
			{
				ClearData();
				return isDataFound;
			}
			
			// Typed text is matched against DisplayMember with an exact match, not a partial one.
			// A miss, or no lookup source, clears what the user typed.
			if(lookupSource != null && this.ResolveData(lookupSource.DisplayMember, txtSearch.Text))
			{
				isDataFound = true;
			}
			else
			{
				ClearData();				
			}

			return isDataFound;
		}

		/// <summary>
		/// Gets a Filter Clause for Selecting Value
		/// </summary>
		/// <returns>
		/// String Filter Clause else Returns <c>null</c>
		/// </returns>
		private string GetFilterClause(string columnName, object searchValue)
		{
			string filterClause = null;
			// This builds a DataTable.Select expression from the column's type. The string
			// "O'Neil" becomes [Name] = 'O''Neil', with the quote doubled.
			string valueToSearch = searchValue.ToString();
			
			// Check the Column Type
			switch(LookupSource.DataSource.Columns[columnName].DataType.ToString())
			{
				case "System.String":
					filterClause = " = '" + valueToSearch.Replace("'", "''") + "'";										
					break;
				case "System.DateTime":		
					filterClause = Convert.ToDateTime(valueToSearch).ToString("dd/MMM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
					// A date matches the whole calendar day. For a date of 5 March 2020 the clause
					// is [Col] >= #05/Mar/2020 00:00:00.000# AND [Col] <= #05/Mar/2020
					// 23:59:59.998#. The time part of the search value is ignored.
					filterClause = " >= #" + filterClause + " 00:00:00.000# AND [" + columnName + "] <= #" + filterClause + " 23:59:59.998#";					
					break;
				case "System.Boolean":
					// Only "true" or "false", in any case, give a clause. Other text returns null,
					// so no search runs.
					if(bool.TrueString.Equals(valueToSearch, StringComparison.OrdinalIgnoreCase))
					{
						filterClause = " = " + valueToSearch.ToLower();
					}
					else if(bool.FalseString.Equals(valueToSearch, StringComparison.OrdinalIgnoreCase))
					{
						filterClause = " = " + valueToSearch.ToLower();
					}
					else
					{
						return null;
					}
					break;

				default:
					// Other types insert the value unquoted, in the invariant culture. For a number
					// column, 42 gives [Id] = 42 and 1.5 gives [Id] = 1.5.
					filterClause = " = " + Convert.ToString(searchValue, System.Globalization.CultureInfo.InvariantCulture);					
					break;
			}
				
			// Filter Clause
			filterClause = "[" + columnName + "]" + filterClause;
			
			return filterClause;

		}

		/// <summary>
		/// Set the Width of the Controls Contained within this Control
		/// </summary>
		private void SetControlWidth()
		{
			// Set the Width of the Searh Text Box
			this.txtSearch.Width = this.Width - (this.btnSearch.Width + 1);

			// Position the Ultra Button
			this.btnSearch.Left = this.txtSearch.Width + 1;

			// Set the Height of this control
			this.Height = txtSearch.Height;
		}

		# endregion 

		# region Event Handler

		/// <summary>
		/// Handles the Search button Click
		/// </summary>
		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			// Rule if not in Design Mode
			if(!this.DesignMode)
			{
				// Raise the Button Click Event
				if(ButtonClick != null)
				{
					// Raised before the form opens, so a handler can still set LookupSource for
					// this search.
					ButtonClick(this, e);
				}

				// Load the Lookup Form
				LoadLookupForm();
			}
		}

		/// <summary>
		/// Handles the Text box Validating Event to Validate the Text
		/// </summary>
		private void txtSearch_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Check if data has been validated
			if(isValidated)
			{
				// do not cancel the event
			}
			// Check if the Data Can be looked up
			else if(FindLookupTextData())
			{
				isValidated = true;
			}
		}

		/// <summary>
		/// Handles the Changed Event on the Text box
		/// </summary>
		private void txtSearch_TextChanged(object sender, System.EventArgs e)
		{
			// Fire the Data Changed Event
			if(DataChanged != null)
			{
				// DataChanged fires on every text change, including writes made in code and
				// clearing. It fires before the flag check.
				DataChanged(this, e);
			}

			// Check if the the event has been fired Internally
			if(isChangedInternally)
			{
				// Do not unvalidate the event
			}
			else
			{
				// If the Text Property of the Control has changed then reset the validate
				// flag to force the user to search for the value in the Control
				isValidated = false;
			}
		}		

		/// <summary>
		/// Handles the Resize Event of this control
		/// </summary>
		private void UltraDataLookup_Resize(object sender, System.EventArgs e)
		{
			// Set the Width of the Controls
            SetControlWidth();
		}

		/// <summary>
		/// Handle the Font Changed Event on the Control, Sets the Font on the Contained Controls
		/// </summary>
		private void UltraDataLookup_FontChanged(object sender, System.EventArgs e)
		{
			// Get the original Sized Font
            System.Drawing.Font font = this.Font;

			// Set the Font for the User Controls
			txtSearch.Font = font;
			// The control's height follows the editor's height, which changes with the font.
			btnSearch.Font = font;

			// Set the Height of this user control to match the 
			this.Height = this.txtSearch.Height;
		}

		# endregion		

		# region Generated Code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				if (lookupForm != null)
				{
					lookupForm.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Browse", Infragistics.Win.ToolTipImage.Default, "", Infragistics.Win.DefaultableBoolean.Default);
			this.grpBoxLookup = new Infragistics.Win.Misc.UltraGroupBox();
			this.txtSearch = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.btnSearch = new Infragistics.Win.Misc.UltraButton();
			this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
			((System.ComponentModel.ISupportInitialize)(this.grpBoxLookup)).BeginInit();
			this.grpBoxLookup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtSearch)).BeginInit();
			this.SuspendLayout();
			// 
			// grpBoxLookup
			// 
			this.grpBoxLookup.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Etched;
			this.grpBoxLookup.Controls.Add(this.txtSearch);
			this.grpBoxLookup.Controls.Add(this.btnSearch);
			this.grpBoxLookup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpBoxLookup.Location = new System.Drawing.Point(0, 0);
			this.grpBoxLookup.Name = "grpBoxLookup";
			this.grpBoxLookup.Size = new System.Drawing.Size(120, 21);
			this.grpBoxLookup.TabIndex = 30;			
			// 
			// txtSearch
			// 
			this.txtSearch.Location = new System.Drawing.Point(0, 0);
			this.txtSearch.Name = "txtSearch";
			this.txtSearch.ShowOverflowIndicator = true;
			this.txtSearch.Size = new System.Drawing.Size(95, 21);
			this.txtSearch.TabIndex = 2;
			this.txtSearch.WordWrap = false;
			// 
			// btnSearch
			// 
			this.btnSearch.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnSearch.Location = new System.Drawing.Point(95, 0);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(26, 21);
			this.btnSearch.TabIndex = 3;
			this.btnSearch.Text = "...";
			ultraToolTipInfo1.ToolTipText = "Browse";
			this.ultraToolTipManager1.SetUltraToolTip(this.btnSearch, ultraToolTipInfo1);
			// 
			// ultraToolTipManager1
			// 
			this.ultraToolTipManager1.ContainingControl = this;
			this.ultraToolTipManager1.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.BalloonTip;
			this.ultraToolTipManager1.ToolTipImage = Infragistics.Win.ToolTipImage.Info;
			// 
			// UltraDataLookup
			// 
			this.Controls.Add(this.grpBoxLookup);			
			this.Name = "UltraDataLookup";
			this.Size = new System.Drawing.Size(120, 21);
			this.Load += new System.EventHandler(this.UltraDataLookup_Load);
			((System.ComponentModel.ISupportInitialize)(this.grpBoxLookup)).EndInit();
			this.grpBoxLookup.ResumeLayout(false);
			this.grpBoxLookup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtSearch)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		private void UltraDataLookup_Load(object sender, System.EventArgs e)
		{
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo(" ", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			
			// The tooltip is built once at Load from ToolTipText. Setting ToolTipText after Load
			// does not change the shown tooltip.
			ultraToolTipInfo1.ToolTipText = this.toolTipText;

			this.ultraToolTipManager1.SetUltraToolTip(this.btnSearch, ultraToolTipInfo1);

		}
		public void ClickSerchButton()
		{
			// PerformClick goes through btnSearch_Click, so the design-mode check and the
			// ButtonClick event apply here too.
			this.btnSearch.PerformClick();
		}
		# endregion

	}
}
