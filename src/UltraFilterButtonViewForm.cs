/*
 * Shows a modal picker that hosts an UltraFilterFullView. The caller sets the table, column sets,
 * captions, sizes and limits through the properties before showing the form. On Load the form
 * hands the view a copy of the table, so the caller's table stays untouched while the user edits.
 * OK makes that edited copy the new FilterDataSource, builds SelectedGridView and DisplayText,
 * clears IsCanceled and closes. Cancel, Escape or any other close leaves IsCanceled true.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text ;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Bralerio.Shared;
using Bralerio.Windows.Forms.InfragisticsExtended;

namespace Bralerio.Windows.Forms.InfragisticsExtended
{
    public partial class UltraFilterButtonViewForm : Form
    {
        #region Private  Members

        /// <summary>
        /// The caller's table. It must have a boolean column named Select, because both Load and OK
        /// filter on "Select = true". After OK it refers to the edited copy rather than the table
        /// first passed in.
        /// </summary>
        private DataTable filterDataSource = null;
        /// <summary>
        /// Exposed through SelectedGridView. Load sets it to a snapshot of the incoming Select
        /// marks, so a cancelled run still reports the selection it started with. OK replaces it
        /// with the user's choices.
        /// </summary>
        private DataView selectedGridView = null;
       
        private const string SELECT_COLUMN = "Select";
        private Columns availableGridColumns = null;
        private Columns selectedGridColumns = null;
        
        private bool showUpDownButton = false;
        private string formCaption = "";
        private string caption = "";
        private string availableGridCaption = "";
        private string selectedGridCaption = "";
        private int maxSelected = 0;
        private int availableGridWidth = 200;
        private int selectedGridWidth = 200;
        private int gridHeight = 256;
        
        private string displayMember;
        private string displayText;
        private int displayTextMaxLength;
        private const string CUSTOM_CATEGORY = "Bralerio";

        /// <summary>
        /// Working copy edited by the view. It is replaced on every Load, so edits from a cancelled
        /// showing are dropped the next time the form opens.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Lets SetFormSize change the width only on its first call for this instance.
        /// </summary>
        private bool isFormLoadedFirstTime = true;
        /// <summary>
        /// Reset to true on every Load. Only btnOk_Click sets it to false, so any other way of
        /// closing counts as cancelled.
        /// </summary>
        private bool isCanceled = true;
        #endregion

        #region constant
        /// <summary>
        /// Widths in pixels that SetFormSize adds to the two grid widths.
        /// </summary>
        private const Byte WIDTH_UPDOWN_PANEL = 47;
        private const Byte WIDTH_PANEL_BUTTONS = 200;

        private const Byte WIDTH_FIXED_MARGIN = 50;
        private const Byte WIDTH_NAV_BUTTONS = 49;
        #endregion

        #region UltraFilterButtonViewForm Properties

        #region Non-Browsable properties

        internal DataTable FilterDataSource
        {
            get { return filterDataSource; }
            set { filterDataSource = value; }
        }

        [Browsable(false)]
        public Columns AvailableGridColumns
        {
            get { return availableGridColumns; }
            set { availableGridColumns = value; }
        }

        [Browsable(false)]
        public Columns SelectedGridColumns
        {
            get { return selectedGridColumns; }
            set { selectedGridColumns = value; }
        }
        #endregion

       

        #region Browsable properties
        [Browsable(true),
        Category(CUSTOM_CATEGORY),
        Description("Sets the up & Down button Visible On/Off"),
        DefaultValue(false)]
        public bool ShowUpDownButton { 
           get { return showUpDownButton;}
           set { showUpDownButton = value;}
        }

        [Browsable(true),
        Category(CUSTOM_CATEGORY),
        Description("Caption to be displayed as Form title."),
        DefaultValue("Select Items")]
        public string FormCaption
        {
            get { return formCaption; }
            set { formCaption = value; }
        }

        [Browsable(true),
        Category(CUSTOM_CATEGORY),
        Description("Caption to be displayed in Filter Control."),
        DefaultValue("")]
        public string Caption
        {
            get { return caption; }
            set { caption = value; }
        }

        [Browsable(true),
        Category(CUSTOM_CATEGORY),
        Description("Caption to be displayed for Available grid"),
        DefaultValue("Available Items")]
        public string AvailableGridCaption
        {
            get { return availableGridCaption; }
            set { availableGridCaption = value; }
        }

        [Browsable(true),
        Category(CUSTOM_CATEGORY),
        Description("Caption to be displayed for Selected grid"),
        DefaultValue("Selected Items")]
        public string SelectedGridCaption
        {
            get { return selectedGridCaption; }
            set { selectedGridCaption = value; }
        }

        [Browsable(true),
        Category(CUSTOM_CATEGORY),
        Description("Sets parent Grid Width"),
        DefaultValue(200)]
        public Int32 AvailableGridWidth
        {
            get { return availableGridWidth; }
            set { availableGridWidth = value; }
        }


        [Browsable(true),
        Category(CUSTOM_CATEGORY),
        Description("Sets parent Grid Height"),
        DefaultValue(256)]
        public Int32 GridHeight
        {
            get { return gridHeight; }
            set { gridHeight = value; }
        }

       

        [Browsable(true),
        Category(CUSTOM_CATEGORY),
        Description("Sets Child Grid Width"),
        DefaultValue(200)]
        public Int32 SelectedGridWidth
        {
            get { return selectedGridWidth; }
            set { selectedGridWidth = value; }
        }
        #endregion

        /// <summary>
        /// Read-only. It only has a value after Load has run, and it is rebuilt by OK.
        /// </summary>
        public DataView SelectedGridView
        {
            get { return selectedGridView; }
        }

        internal Int32 MaxSelected
        {
            get { return maxSelected; }
            set { maxSelected = value; }
        }

        internal String DisplayMember
        {
            get { return displayMember; }
            set { displayMember = value; }
        }

        /// <summary>
        /// Set only by btnOk_Click through GetDisplayText. Before the first OK it is null.
        /// </summary>
        internal String DisplayText 
        {
            get { return displayText; }
        }

        internal Int32 MaxLength 
        {
            get { return displayTextMaxLength; }
            set { displayTextMaxLength = value; }
        }

        internal Boolean IsCanceled
        {
            get { return isCanceled; }
            set { isCanceled = value; }
        }
        #endregion



      

        /// <summary>
        /// UltraFilterButtonViewForm constructor.
        /// </summary>
       
        public UltraFilterButtonViewForm()
        {
            InitializeComponent();
        }

     
      
        #region Private Methods

        /// <summary>this method will be invoked when form is loaded</summary>
        private void ultraFilterButtonViewForm_Load(object sender, EventArgs e)
        {
            // Created once and kept, so a form shown again reconfigures the same view instead of
            // building a new one.
            if (ultraFilterFullview == null)
            {
                ultraFilterFullview = new UltraFilterFullView();
            }
            this.Text = formCaption;
            dt = filterDataSource.Copy();
            ultraFilterFullview.FilterDataSource = dt;

            // A separate copy, so this snapshot does not follow the edits the user makes in dt.
            DataTable dtCloneNew = dt.Copy();
            dtCloneNew.DefaultView.RowFilter = SELECT_COLUMN + " = true";
            selectedGridView = dtCloneNew.DefaultView;

            ultraFilterFullview.AvailableGridColumns = availableGridColumns;
            ultraFilterFullview.SelectedGridColumns = selectedGridColumns;
            ultraFilterFullview.AvailableGridCaption = availableGridCaption;
            ultraFilterFullview.SelectedGridCaption = selectedGridCaption;
            ultraFilterFullview.Caption = caption;
            ultraFilterFullview.AvailableGridWidth = availableGridWidth;
            ultraFilterFullview.SelectedGridWidth = selectedGridWidth;
            ultraFilterFullview.GridHeight = gridHeight;
            ultraFilterFullview.ShowUpDownButton = showUpDownButton;
            ultraFilterFullview.RefreshData();
            ultraFilterFullview.MaxSelected = maxSelected;
            ultraFilterFullview.ResetAllowFilter();
            pnlGrpFilter.Controls.Add(ultraFilterFullview);
            ultraFilterFullview.Dock = DockStyle.Fill;
            isCanceled = true;

            // The OK and Cancel handlers are wired here rather than in the designer. A reused form
            // loads again, so the earlier wiring is removed first and each runs once per click.
            this.btnOk.Click -= new EventHandler(btnOk_Click);
            this.btnCancel.Click -= new EventHandler(btnCancel_Click);
            this.btnOk.Click += new EventHandler(btnOk_Click);
            this.btnCancel.Click += new EventHandler(btnCancel_Click);
        }

      

        /// <summary>
        /// On the first call, the width is the sum of both grid widths plus the fixed parts. With
        /// the default widths of 200 and 200 that gives 200 + 49 + 200 + 50 = 499 without up/down
        /// buttons, or 499 + 47 = 546 with them. Without up/down buttons the button panel is
        /// narrowed to 153. Later calls change nothing, because the flag is cleared either way.
        /// </summary>
        public void SetFormSize()
        {
            if (isFormLoadedFirstTime)
            {
                if (showUpDownButton)
                {
                    this.Width = availableGridWidth + WIDTH_NAV_BUTTONS + selectedGridWidth + WIDTH_UPDOWN_PANEL + WIDTH_FIXED_MARGIN;
                }
                else
                {
                    this.Width = availableGridWidth + WIDTH_NAV_BUTTONS + selectedGridWidth + WIDTH_FIXED_MARGIN;
                    this.pnlButtons.Width = 153 ;
                }


            }
             isFormLoadedFirstTime = false;  
        }

       

        /// <summary>
        /// Returns displaytext for filter control. If number of character of selected text exeeds maximum allowed then get truncated.
        /// </summary>
        private string GetDisplayText()
        {

            // Builds the comma-separated text from selectedGridView, so it must run after
            // btnOk_Click has rebuilt that view. It returns "" if DisplayMember is null or is not
            // a column of filterDataSource.
            string w_DisplayText = "";
            StringBuilder w_StrBuilder = new StringBuilder();
            if (displayMember == null)
            {
                return w_DisplayText;
            }
            if (!filterDataSource.Columns.Contains(displayMember))
            {
                return w_DisplayText;
            }
            int w_Length = 0;
            int w_Shown = 0;
            // At least one value is always added before the limit is checked. For example, with a
            // limit of 0 and rows A and B, the loop stops after A and the result is "A, ...".
            foreach (DataRowView drView in selectedGridView)
            {
                w_Shown++;
                //Add comma and space after each value, so that they will be readable in the filter control display as comma separated values as per user requirement
                string w_Value = Convert.ToString(drView[displayMember]) + ", ";
                w_Length += w_Value.Length;
                w_StrBuilder.Append(w_Value);
                // Stops after the value that reaches the limit, so the text can run past
                // displayTextMaxLength. For example, with a limit of 15 and values Alpha, Beta,
                // Gamma, Delta: 7, + 6 = 13, + 7 = 20, which stops the loop. The result is
                // "Alpha, Beta, Gamma, ...".
                if (w_Length >= displayTextMaxLength)
                {
                    w_Length = displayTextMaxLength;
                    break;
                }
            }
            w_DisplayText = w_StrBuilder.ToString();
            if (w_Shown < selectedGridView.Count)
            {
                // "..." is added only when values were cut off; otherwise the last ", " goes.
                w_DisplayText += "...";
            }
            else if (w_DisplayText.Length > 0)
            {
                w_DisplayText = w_DisplayText.Substring(0, w_DisplayText.Length - 2);
            }

            return w_DisplayText;
        }
        #endregion

        private void btnOk_Click(object sender, EventArgs e)
        {
            // From now on, filterDataSource is the edited copy, so the next Load starts from the
            // user's own choices.
            filterDataSource = dt;

            if (showUpDownButton)
            {
                DataRow drNew = null;
                // Clone copies only the schema. Each grid row is copied cell by cell by index,
                // which assumes the selected grid's cells line up with the table's columns in the
                // same order. The resulting view keeps the order of the rows as shown in the
                // selected grid, which the up/down buttons can change.
                DataTable dtSelectedRows = dt.Clone();
                foreach (UltraGridRow drGrid in ultraFilterFullview.SelectedGrid.Rows)
                {
                    drNew = dtSelectedRows.NewRow();
                    for (int w_indxCell = 0; w_indxCell < drGrid.Cells.Count; w_indxCell++)
                    {
                        drNew[w_indxCell] = drGrid.Cells[w_indxCell].Value;
                    }
                    dtSelectedRows.Rows.Add(drNew);
                }
                selectedGridView = dtSelectedRows.DefaultView;
            }
            else
            {
                // Without up/down buttons the order does not matter, so the result is just the
                // edited table filtered on the Select column, in its stored row order.
                selectedGridView = new DataView(filterDataSource, SELECT_COLUMN + " = true", "", DataViewRowState.CurrentRows);
            }
            // Runs after selectedGridView has been rebuilt, so the text reflects the confirmed
            // selection.
            displayText = GetDisplayText();
            isCanceled = false;
            Close();
           
        }
        /// <summary>
        /// Closes without touching filterDataSource, selectedGridView or displayText. IsCanceled
        /// stays true from Load.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }


       
        /// <summary>
        /// KeyPreview is on, so Escape reaches this handler even when a child control has focus. It
        /// closes the form the same way Cancel does.
        /// </summary>
        private void UltraFilterButtonViewForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {

                this.Close();
            }


        }
    }
}
