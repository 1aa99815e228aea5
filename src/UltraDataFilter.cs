using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win.Misc;
using System.Text;

namespace Bralerio.Windows.Forms.InfragisticsExtended
{
	/// <summary>
	/// Description : User Control for Filtering and Selecting multiple child rows 
	///				  against the selected parent row.
	/// </summary>
	public class UltraDataFilter : System.Windows.Forms.UserControl
	{
		# region Private Fields

		/// <summary>
		/// Only child rows whose "Select" column is true count as ticked, so the child table must
		/// have this column and it must hold boolean values.
		/// </summary>
		const string SELECT_COLUMN = "Select";				// Select Column Name
		string formCaption;									// Caption for the Filter Form

		/// <summary>
		/// The parent source is never read here. It is only handed to the filter form when the
		/// dialog opens.
		/// </summary>
		Bralerio.Shared.FilterSource parentSource;			// Parent Source
		Bralerio.Shared.FilterSource childSource;			// Child Source

		UltraFilterForm filterForm;							// Form for Filtering Child Rows
		string imageFile4Select;							// Select Button Image Name
		string imageFile4DeSelect;							// De-Select Button Image Name

		string displayMember;								// Column name for Disaplying Data
		int displayTextMaxLength;							// Max Length of Display Text

		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDisplay;
		private Infragistics.Win.Misc.UltraButton btnShow;		
		private System.ComponentModel.Container components = null;

		const string CUSTOM_CATEGORY = "Bralerio";			// Custom Control Properties Category
		
		#endregion 

		# region Constructor

		/// <summary>
		/// The starting length of 50 matches the DefaultValue on MaxLength, so the designer does
		/// not write it out as a changed value.
		/// </summary>
		public UltraDataFilter()
		{
			// Call the Base Initialize Component
			InitializeComponent();

			// Initialize Variables
			displayTextMaxLength = 50;			

			// Wire Events
			this.Resize += new EventHandler(DataFilter_Resize);
			this.FontChanged += new EventHandler(DataFilter_FontChanged);
			this.Enter += new EventHandler(DataFilter_Enter);
		}

		# endregion 

		# region Events

		/// <summary>
		/// This Event occurs when the Control Data changes
		/// </summary>
		public event EventHandler DataChanged;

		# endregion

		#region Properties		

		/// <summary>
		/// Gets or sets the Caption for the Filter Form
		/// </summary>
		[Browsable(true)]
		[Category(CUSTOM_CATEGORY)]		
		[DefaultValue("Filter Form")]
		[Description("Gets or sets the Caption for the Filter Form.")]
		public string FormCaption
		{
			get
			{
				return formCaption;
			}
			set
			{
				formCaption = value;
			}
		}

		/// <summary>
		/// Gets or sets the Parent Data Source
		/// </summary>
		[Browsable(false)]
		[Category(CUSTOM_CATEGORY)]
		[Description("Gets or sets the Parent Data Source for the Data Filter control.")]
		public Bralerio.Shared.FilterSource ParentSource
		{
			get
			{
				return parentSource;
			}
			set
			{
				parentSource = value;
			}
		}

		/// <summary>
		/// Gets or sets the Child Data Source
		/// </summary>
		[Browsable(false)]
		[Category(CUSTOM_CATEGORY)]
		[Description("Gets or sets the Child Data Source for the Data Filter control.")]
		public Bralerio.Shared.FilterSource ChildSource
		{
			get
			{
				return childSource;
			}
			set
			{
				childSource = value;
			}
		}

		/// <summary>
		/// Gets or sets the Image file for the Select Button
		/// </summary>
		[Browsable(true)]
		[Category(CUSTOM_CATEGORY)]
		[DefaultValue("")]
		[Description("Gets or sets the name of Image File used for selecting child rows.")]
		public string ImageFile4Select
		{
			get
			{
				return imageFile4Select;
			}
			set
			{
				imageFile4Select = value;
			}
		}

		/// <summary>
		/// Gets or sets the Image file for the De-Select Button
		/// </summary>
		[Browsable(true)]
		[Category(CUSTOM_CATEGORY)]
		[DefaultValue("")]
		[Description("Gets or sets the name of Image File used for Deselecting child rows.")]
		public string ImageFile4DeSelect
		{
			get
			{
				return imageFile4DeSelect;
			}
			set
			{
				imageFile4DeSelect = value;
			}
		}

		/// <summary>
		/// Gets or sets the Display Column name for the Child Table
		/// </summary>
		[Browsable(true)]
		[Category(CUSTOM_CATEGORY)]
		[DefaultValue("")]
		[Description("Gets or sets the Column name used for Displaying the value of the selected child rows.")]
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
		/// Gets or sets the Max Length of the displayed Text
		/// </summary>
		[Browsable(true)]
		[Category(CUSTOM_CATEGORY)]
		[DefaultValue(50)]
		[Description("Gets or sets the Max Length of the Dispaly Text in the Control.")]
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

		# endregion 

		# region Public Method

		/// <summary>
		/// Public Method to Resolve the Control Data
		/// </summary>
		public void ResolveData()
		{
			// Reset Text of the Control
			txtDisplay.Text = GetDisplayText();
		}

		#endregion 

		# region Framework Generated Codes		

		#region Framework Methods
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
				if (filterForm != null)
				{
					filterForm.Dispose();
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
			this.btnShow = new Infragistics.Win.Misc.UltraButton();
			this.txtDisplay = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.grpDataFilter = new Infragistics.Win.Misc.UltraGroupBox();
			((System.ComponentModel.ISupportInitialize)(this.txtDisplay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpDataFilter)).BeginInit();
			this.grpDataFilter.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnShow
			// 
			this.btnShow.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnShow.Location = new System.Drawing.Point(176, 0);
			this.btnShow.Name = "btnShow";
			this.btnShow.Size = new System.Drawing.Size(24, 21);
			this.btnShow.TabIndex = 1;
			this.btnShow.Text = "...";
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
			this.grpDataFilter.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Etched;
			this.grpDataFilter.Controls.Add(this.txtDisplay);
			this.grpDataFilter.Controls.Add(this.btnShow);
			this.grpDataFilter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpDataFilter.Location = new System.Drawing.Point(0, 0);
			this.grpDataFilter.Name = "grpDataFilter";
			this.grpDataFilter.Size = new System.Drawing.Size(200, 21);
			this.grpDataFilter.TabIndex = 30;			
			// 
			// UltraDataFilter
			// 
			this.BackColor = System.Drawing.SystemColors.Control;			
			this.Controls.Add(this.grpDataFilter);			
			this.Cursor = System.Windows.Forms.Cursors.SizeAll;
			this.Name = "UltraDataFilter";			
			this.Size = new System.Drawing.Size(200, 21);
			this.Load += new System.EventHandler(this.DataFilter_Load);
			((System.ComponentModel.ISupportInitialize)(this.txtDisplay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpDataFilter)).EndInit();
			this.grpDataFilter.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		# endregion
		
		#endregion

		# region Private Methods

		/// <summary>
		/// Gets the Display Text to fill the Control
		/// </summary>
		/// <returns>Display Text</returns>
		private string GetDisplayText()
		{
			// The result stays null when ChildSource is null or when any step throws. A caller
			// then shows an empty box.
			StringBuilder stringDisplayBuilder = null;
			string clause;
			int displayLength = 0;
			int shown = 0;
			string displayText = null;			

			try
			{
				// Use the Child Source
				if(childSource != null)
				{
					// Create the String Builder
					stringDisplayBuilder = new StringBuilder();

					// Get the Filter clause
					clause = SELECT_COLUMN + " = true ";					

					// Get the Selected Child Rows
					DataView childView = new DataView(childSource.DataSource, clause, "", DataViewRowState.CurrentRows);

					// Loop through the Rows for displaying the text
					foreach(DataRowView childRow in childView)
					{
						shown++;
						// Each entry carries its trailing ", ", and the running length counts it.
						// With MaxLength 50 and names of 5 characters, each entry adds 7, so the
						// loop stops after the 8th row at 56 characters.
						string selectedText = Convert.ToString(childRow[displayMember]) + ", ";

						// The limit is checked only after an entry is appended, so the text can
						// run past MaxLength by up to one whole entry.
						displayLength = displayLength + selectedText.Length;

						// Append to the String Builder
						stringDisplayBuilder.Append(selectedText);

						// Check Max Length of the display Text has been reached
						// Fix to Max Length
						if(displayLength >= displayTextMaxLength)
						{
							displayLength = displayTextMaxLength;
							break;
						}
					}

					displayText = stringDisplayBuilder.ToString();

					// The Display Text
					if (shown < childView.Count)
					{
						// The ellipsis is added only when ticked rows were cut off. When every
						// ticked row fitted, the last ", " is dropped instead.
						displayText = displayText + "...";
					}
					else if (displayText.Length > 0)
					{
						displayText = displayText.Substring(0, displayText.Length - 2);
					}
				}
			}
			catch(Exception)
			{
			}

			// Return the Value
			return displayText;
		}

		/// <summary>
		/// Sets the Width of the Control Contained within This control
		/// </summary>
		private void SetControlWidth()
		{
			// Set the Width of the Text Box
			this.txtDisplay.Width = this.Width - (this.btnShow.Width + 1);

			// Position the Ultra Button
			this.btnShow.Left = this.txtDisplay.Width + 1;

			// Set the Height of this control
			this.Height = btnShow.Height;
		}

		/// <summary>
		/// Initalise the Filter Form
		/// </summary>
		private void InstantiateForm()
		{
			// Create new Instance
			if(filterForm == null)
			{
				// One dialog instance is created and reused for every later click, so it keeps its
				// own state between openings.
				filterForm = new Bralerio.Windows.Forms.InfragisticsExtended.UltraFilterForm();
			}
		}

		/// <summary>
		/// Sets the Data Source for the Filter Form
		/// </summary>
		private void SetDataSource()
		{
			// Every property is copied again on each click, so changes made after the first
			// opening still reach the reused form.
			filterForm.FormCaption = formCaption;
			filterForm.ParentSource = parentSource;
			filterForm.ChildSource = childSource;
			filterForm.ImageFile4Select = imageFile4Select;
			filterForm.ImageFile4DeSelect = imageFile4DeSelect;

			filterForm.DisplayMember = displayMember;
			filterForm.MaxLength = displayTextMaxLength;
		}

		#endregion 

		# region Event Handler		

		private void DataFilter_Load(object sender, System.EventArgs e)
		{
		}
		
		/// <summary>
		/// Launches the Data Filter Form
		/// </summary>
		private void btnShow_Click(object sender, System.EventArgs e)
		{
			// The designer never opens the dialog.
			if(!this.DesignMode)
			{
				// Initalise the form
				InstantiateForm();

				// Set the Data Source
				SetDataSource();

				// Set the Font of the Form
				filterForm.Font = this.Font;

				// Show the Filter Form
				bool accepted = filterForm.ShowDialog(this.ParentForm) == DialogResult.OK;

				// Get the Display Text from the Form
				string displayText = filterForm.DisplayText;
				// DataChanged depends only on the displayed text. A change in the ticked rows that
				// leaves the shortened text the same raises nothing.
				if(accepted && !txtDisplay.Text.Equals(displayText))
				{
					// Set The New Display Text
					txtDisplay.Text = displayText;

					// Raise the Data Changed Event
					if(DataChanged != null)
					{
						DataChanged(this, e);
					}
				}				
			}
		}

		/// <summary>
		/// The text box takes all the width except the 24-pixel button and a 1-pixel gap. The
		/// control's height is pinned to the button's height, so it cannot be made taller.
		/// </summary>
		private void DataFilter_Resize(object sender, System.EventArgs e)
		{
			// Set the Width of the Control
			SetControlWidth();
		}

		/// <summary>
		/// Child controls get the font explicitly, so the text box and button follow a font set on
		/// this control.
		/// </summary>
		private void DataFilter_FontChanged(object sender, System.EventArgs e)
		{
			// Get the original Sized Font
            System.Drawing.Font font = this.Font;

			// Set the Font for the User Controls
			txtDisplay.Font = font;
			btnShow.Font = font;
		}

		private void DataFilter_Enter(object sender, System.EventArgs e)
		{
			if(this.DesignMode )
			{
			}
		}
		
		# endregion 

        private Infragistics.Win.Misc.UltraGroupBox grpDataFilter;
        

	}
}
