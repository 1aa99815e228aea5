/*
 * Runs a filter dialog with an optional parent grid and a child grid, each bound to a private copy
 * of a FilterSource table, where rows are picked through a boolean Select column. On Load the
 * parent panel is set up first (copying its table and sizing the form), then the child panel.
 * Clicking Select on a parent row sets Select on every child row with the same reference key, and
 * the two check boxes select all child rows or narrow the child grid to selected rows. OK writes
 * both copies back into the FilterSource objects and builds DisplayText from the selected child
 * rows; Cancel leaves the caller's tables as they were.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

using Bralerio.Shared;

namespace Bralerio.Windows.Forms.InfragisticsExtended
{
    /// <summary>
    /// Callers set ChildSource (required), ParentSource (optional), FormCaption, DisplayMember and
    /// MaxLength before the form loads, and read DisplayText after it closes with DialogResult.OK.
    /// </summary>
    internal class UltraFilterForm : Form
    {
        #region Fields

        private Panel pnlParent;
        private UltraLabel lblParentCaption;
        private Panel pnlChild;
        private UltraLabel lblChildCaption;
        private UltraGrid grdParent;
        private UltraGroupBox grpBoxFilter;
        private UltraGrid grdChild;
        private UltraCheckEditor chkShowSelected;
        private UltraButton btnOk;
        private UltraButton btnCancel;
        private UltraLabel lblLine;

        private string formCaption;
        private FilterSource parentSource;
        private FilterSource childSource;
        /// <summary>
        /// Working copy of ChildSource.DataSource. The child grid, the Select All and Show only
        /// selected check boxes, and parent-driven selection all edit this table until OK hands it
        /// back.
        /// </summary>
        private DataTable childNewData;
        /// <summary>
        /// Set by SetParentData; SetFormFormat reads it to choose between the two-panel and
        /// child-only layouts.
        /// </summary>
        private bool isParentVisible;
        /// <summary>
        /// Working copy of the parent table. Its rows are reached by parent grid row index, so its
        /// row order must match the order of the grid rows.
        /// </summary>
        private DataTable parentData;
        private string imageFile4Select;
        private string imageFile4DeSelect;
        private string displayMember;
        private string displayText;
        /// <summary>
        /// Soft limit for DisplayText: the item that crosses it is still appended before the loop
        /// stops (see GetDisplayText).
        /// </summary>
        private int displayTextMaxLength;

        private UltraCheckEditor chkChildSelectAll;

        private Container components = null;

        #endregion

        #region Constructor

        /// <summary>
        /// Handlers are attached after InitializeComponent because the controls exist only from
        /// then on. Both grids share Grid_Click, which tells them apart by control Name.
        /// </summary>
        internal UltraFilterForm()
        {
            InitializeComponent();
            btnOk.Click += new EventHandler(btnOk_Click);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            this.chkShowSelected.CheckedChanged += new EventHandler(chkShowSelected_CheckedChanged);
            this.chkChildSelectAll.CheckedChanged += new EventHandler(chkChildSelectAll_CheckedChanged);
            this.grdParent.Click += new EventHandler(Grid_Click);
            this.grdChild.Click += new EventHandler(Grid_Click);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The same column name also appears as literal text in the "Select = true" filter strings,
        /// so a rename must change those too.
        /// </summary>
        private const string SELECT_COLUMN = "Select";
        /// <summary>
        /// Compared with column captions case-insensitively; a column with this caption is left out
        /// of SetGridFormat entirely.
        /// </summary>
        private const string DESELECT_COLUMN = "DeSelect";

        internal string FormCaption
        {
            get { return this.formCaption; }
            set { this.formCaption = value; }
        }

        internal FilterSource ParentSource
        {
            get { return this.parentSource; }
            set { this.parentSource = value; }
        }

        public FilterSource ChildSource
        {
            get { return this.childSource; }
            set { this.childSource = value; }
        }

        internal string ImageFile4Select
        {
            get
            {
                return this.imageFile4Select;
            }
            set { this.imageFile4Select = value; }
        }

        internal string ImageFile4DeSelect
        {
            get { return this.imageFile4DeSelect; }
            set { this.imageFile4DeSelect = value; }
        }

        internal string DisplayMember
        {
            get { return this.displayMember; }
            set { this.displayMember = value; }
        }

        /// <summary>
        /// Read-only; stays null until OK runs GetDisplayText.
        /// </summary>
        internal string DisplayText
        {
            get { return this.displayText; }
        }

        internal int MaxLength
        {
            get { return this.displayTextMaxLength; }
            set { this.displayTextMaxLength = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Make a display text
        /// </summary>
        /// <returns>displayText</returns>
        private string GetDisplayText()
        {
            StringBuilder strBuilder = new StringBuilder();
            string filter = "Select = true ";
            int currSize = 0;
            // Only child rows with Select set to true are listed, in the table's current row
            // order, each one written as its DisplayMember value followed by ", ".
            DataView dataViewSelect = new DataView(this.childNewData, filter, "", DataViewRowState.CurrentRows);

            int shown = 0;
            foreach (DataRowView dataRowView in dataViewSelect)
            {
                shown++;
                string strTemp = Convert.ToString(dataRowView[this.displayMember]) + ", ";
                currSize += strTemp.Length;
                strBuilder.Append(strTemp);

                // Example with MaxLength 10 and selected items Alpha, Beta, Gamma: "Alpha, "
                // brings the size to 7, "Beta, " to 13, which is not below 10, so the loop stops
                // with shown = 2 of 3 and the result is "Alpha, Beta, ...". With only Alpha and
                // Beta selected, shown equals the count and the result is "Alpha, Beta".
                if (!(currSize < this.displayTextMaxLength))
                {
                    currSize = this.displayTextMaxLength;
                    break;
                }
            }

            string str = strBuilder.ToString();
            // "..." is added only when items were cut off; when every item fitted, the last ", "
            // goes. With no selection the result is an empty string.
            if (shown < dataViewSelect.Count)
            {
                str += "...";
            }
            else if (str.Length > 0)
            {
                str = str.Substring(0, str.Length - 2);
            }

            return str;
        }

        /// <summary>
        /// Close this form.
        /// </summary>
        private void CloseForm()
        {
            this.Close();
        }

        /// <summary>
        /// Set the select column value for given rows
        /// </summary>
        /// <param name="dataViewSelect"></param>
        /// <param name="selectionValue"></param>
        private void SetRowSelection(DataView dataViewSelect, bool selectionValue)
        {
            foreach (DataRowView dataRowView in dataViewSelect)
            {
                dataRowView[SELECT_COLUMN] = selectionValue;
            }
        }

        /// <summary>
        /// Set selection for child grid rows w.r.t given parent row id
        /// </summary>
        /// <param name="parentRow"></param>
        /// <param name="parentCol"></param>
        /// <param name="selectionValue"></param>
        private void SetChildRowSelection(int parentRow, int parentCol, bool selectionValue)
        {
            // Reads the key from the parent grid row, builds a filter clause from it and sets
            // Select on every child row that the filter matches.
            object refKeyData = this.GetParentKeyValue(parentRow);
            string filter = this.GetChildFilterClause(refKeyData);
            DataView dataViewSelect = new DataView(this.childNewData, filter, "", DataViewRowState.CurrentRows);

            SetRowSelection(dataViewSelect, selectionValue);
        }

        /// <summary>
        /// get parent reference key value
        /// </summary>
        /// <param name="parentRow"></param>
        /// <returns></returns>
        private object GetParentKeyValue(int parentRow)
        {
            // The row is looked up by index in the parent grid, and the cell is looked up by the
            // parent source's reference key column name.
            return this.grdParent.Rows[parentRow].Cells[parentSource.RefrenceKeyColumn].Value;
        }

        /// <summary>
        /// get child filter clause for the given parent key value
        /// </summary>
        /// <param name="parentKeyValue"></param>
        /// <returns></returns>
        private string GetChildFilterClause(object parentKeyValue)
        {
            // Builds a DataView RowFilter of the form "<child key column> = <literal>", and the
            // type of the child column decides how the literal is written.
            string QRY = this.childSource.RefrenceKeyColumn + " = ";
            string refKeyValue = null;

            switch (this.childNewData.Columns[this.childSource.RefrenceKeyColumn].DataType.Name)
            {
                case "String":
                    // Single quotes are doubled so a key such as O'Hara becomes 'O''Hara' and the
                    // filter still parses.
                    refKeyValue = "'" + Convert.ToString(parentKeyValue).Replace("'", "''") + "'";
                    break;

                case "DateTime":
                    refKeyValue = "'" + Convert.ToDateTime(parentKeyValue).ToString("dd MMM yyyy") + "'";
                    break;

                case "Boolean":
                    refKeyValue = Convert.ToBoolean(parentKeyValue).ToString();
                    break;

                case "Int16":
                case "Int32":
                case "Int64":
                case "Byte":
                case "Decimal":
                    // Numbers are formatted with the invariant culture so a Decimal key such as
                    // 1.5 keeps a dot whatever the user's culture; for an Int32 key 7 the clause
                    // becomes "Key = 7".
                    refKeyValue = Convert.ToString(parentKeyValue, System.Globalization.CultureInfo.InvariantCulture);
                    break;

                default:
                    // Other types, such as Guid, are written as a quoted literal.
                    refKeyValue = "'" + Convert.ToString(parentKeyValue) + "'";
                    break;
            }

            QRY = QRY + refKeyValue;

            return QRY;
        }

        #region Grid related methods

        /// <summary>
        /// Set the parent grid & label data.
        /// </summary>
        private void SetParentData()
        {
            //Hide the parent panel if source is not provided
            isParentVisible = false;
            // With no parent source the parent panel stays hidden, yet SetFormFormat below still
            // runs so that the child panel moves into the parent panel's place.
            if (this.parentSource != null)
            {
                // Must run before Copy so the copy carries the Select column that Grid_Click and
                // SetGridFormat rely on.
                FormatParentData();
                isParentVisible = true;
                // The grid edits a copy, so Cancel leaves the caller's table untouched. Only OK
                // puts the copy back into ParentSource.DataSource.
                this.parentData = this.parentSource.DataSource.Copy();
                this.grdParent.DataSource = this.parentData;
                // Formatting comes after DataSource is assigned because SetGridFormat reads
                // Bands[0], which reflects the bound table.
                SetGridFormat(this.grdParent, this.parentSource);
                this.lblParentCaption.Text = parentSource.Caption;

                // The handler is attached to the form's own copy, so it goes with that copy.
                this.parentData.ColumnChanged += new DataColumnChangeEventHandler(DataTable_ColumnChanged);
            }

            //Set the parent panel data and set the form size as required
            SetFormFormat();
        }

        /// <summary>
        /// Add required collumns to parent data table.
        /// </summary>
        private void FormatParentData()
        {
            // The column is added to the caller's own table, not to the copy, and its DefaultValue
            // of false covers rows added after this point.
            DataTable dtParentDT = this.parentSource.DataSource;
            if (!dtParentDT.Columns.Contains(SELECT_COLUMN))
            {
                dtParentDT.Columns.Add(new DataColumn(SELECT_COLUMN, typeof(bool)) { DefaultValue = false });
            }
        }

        private Image LoadImage(string fileName)
        {
            // Returns null when no file name is given; otherwise the image is loaded from disk,
            // and a missing file raises FileNotFoundException to the caller.
            Image imageRetrieve = null;
            try
            {
                if (fileName != null)
                {
                    imageRetrieve = Image.FromFile(fileName);
                }
            }
            catch (System.IO.FileNotFoundException ex)
            {
                throw ex;
            }

            return imageRetrieve;
        }

        /// <summary>
        /// Set the form width as per the panel shoes.
        /// </summary>
        private void SetFormFormat()
        {
            // FormCaption therefore has to be set before the form loads; setting it later does not
            // change the title bar.
            this.Text = formCaption;

            this.pnlParent.Visible = isParentVisible;
            if (isParentVisible)
            {
                // With the designer sizes (parent 234, child 232) the child panel moves to x = 234
                // and the form becomes 234 + 232 + 13 = 479 wide; without a parent it becomes 232
                // + 13 = 245 wide.
                this.pnlChild.Location = new Point(this.pnlParent.Width, this.pnlParent.Top);
                this.Width = this.pnlParent.Width + this.pnlChild.Width + 13;
            }
            else
            {
                this.pnlChild.Location = this.pnlParent.Location;
                this.Width = this.pnlChild.Width + 13;
            }
        }

        /// <summary>
        /// Set the child grid & label data.
        /// </summary>
        private void SetChildData()
        {
            if (this.childSource != null)
            {
                this.lblChildCaption.Text = childSource.Caption;
                // The child table is copied as it is, so it must already contain a boolean Select
                // column; nothing here adds one.
                this.childNewData = this.childSource.DataSource.Copy();
                this.grdChild.DataSource = this.childNewData;
                SetGridFormat(this.grdChild, this.childSource);
            }
        }

        /// <summary>
        /// Sets the grid formatting.
        /// </summary>
        /// <param name="gridSource"></param>
        /// <param name="filterSource"></param>
        private void SetGridFormat(UltraGrid gridSource, FilterSource filterSource)
        {
            if (gridSource == null)
            {
                return;
            }

            // Get the ultra grid's band after it has datasource.
            UltraGridBand ultraGridBand = gridSource.DisplayLayout.Bands[0];

            //to set the grid header caption as per the given caption.
            if (filterSource.DataColumns != null)
            {
                // Only columns listed in DataColumns are changed; the others keep the grid's
                // defaults and stay editable.
                foreach (Bralerio.Shared.Column customColumn in filterSource.DataColumns)
                {
                    if (customColumn.Caption.ToUpper() == DESELECT_COLUMN.ToUpper())
                    {
                        continue;
                    }

                    if (customColumn.IsHidden)
                    {
                        ultraGridBand.Columns[customColumn.Name].Hidden = customColumn.IsHidden;
                    }
                    else
                    {
                        ultraGridBand.Columns[customColumn.Name].Header.Caption = customColumn.Caption;
                        if (customColumn.Width > 0)
                        {
                            ultraGridBand.Columns[customColumn.Name].Width = (int)customColumn.Width;
                        }
                        //make readonly  other then SELECT_COLUMN column
                        if (!customColumn.Name.Equals(SELECT_COLUMN))
                        {
                            // Every listed column other than Select becomes read-only, which
                            // leaves the Select check box as the only thing the user can change.
                            ultraGridBand.Columns[customColumn.Name].CellActivation = Activation.NoEdit;
                        }
                    }
                }
            }

            //If parent grid, set few additional properties
            if (gridSource.Name.Equals(this.grdParent.Name))
            {
                // Only the parent grid gets the narrow, centred Select column; the check is done
                // by Name.
                ultraGridBand.Columns[SELECT_COLUMN].Width = 50;
                ultraGridBand.Columns[SELECT_COLUMN].CellAppearance.ImageHAlign = Infragistics.Win.HAlign.Center;
            }
        }
        #endregion
        #endregion

        #region Dispose method
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the copied DataTables are not.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer Generated Code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            this.grdParent = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pnlParent = new System.Windows.Forms.Panel();
            this.lblParentCaption = new Infragistics.Win.Misc.UltraLabel();
            this.grpBoxFilter = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblLine = new Infragistics.Win.Misc.UltraLabel();
            this.pnlChild = new System.Windows.Forms.Panel();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            this.btnOk = new Infragistics.Win.Misc.UltraButton();
            this.chkShowSelected = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkChildSelectAll = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblChildCaption = new Infragistics.Win.Misc.UltraLabel();
            this.grdChild = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grdParent)).BeginInit();
            this.pnlParent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpBoxFilter)).BeginInit();
            this.grpBoxFilter.SuspendLayout();
            this.pnlChild.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkChildSelectAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdChild)).BeginInit();
            this.SuspendLayout();
            // 
            // grdParent
            // 
            this.grdParent.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            appearance1.FontData.BoldAsString = "True";
            this.grdParent.DisplayLayout.CaptionAppearance = appearance1;
            this.grdParent.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grdParent.DisplayLayout.MaxColScrollRegions = 1;
            this.grdParent.DisplayLayout.MaxRowScrollRegions = 1;
            this.grdParent.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grdParent.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grdParent.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            appearance2.FontData.BoldAsString = "True";
            this.grdParent.DisplayLayout.Override.FixedHeaderAppearance = appearance2;
            appearance3.FontData.BoldAsString = "True";
            this.grdParent.DisplayLayout.Override.FixedRowAppearance = appearance3;
            appearance4.FontData.BoldAsString = "True";
            this.grdParent.DisplayLayout.Override.HeaderAppearance = appearance4;
            appearance5.FontData.BoldAsString = "False";
            this.grdParent.DisplayLayout.Override.RowSelectorHeaderAppearance = appearance5;
            this.grdParent.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.grdParent.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this.grdParent.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.grdParent.DisplayLayout.Override.RowSelectorWidth = 40;
            this.grdParent.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.grdParent.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grdParent.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.grdParent.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grdParent.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.grdParent.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdParent.Location = new System.Drawing.Point(11, 22);
            this.grdParent.Name = "grdParent";
            this.grdParent.Size = new System.Drawing.Size(221, 208);
            this.grdParent.TabIndex = 33;
            this.grdParent.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnCellChangeOrLostFocus;
            // 
            // pnlParent
            // 
            this.pnlParent.BackColor = System.Drawing.Color.Transparent;
            this.pnlParent.Controls.Add(this.lblParentCaption);
            this.pnlParent.Controls.Add(this.grdParent);
            this.pnlParent.Location = new System.Drawing.Point(-2, -1);
            this.pnlParent.Name = "pnlParent";
            this.pnlParent.Size = new System.Drawing.Size(234, 254);
            this.pnlParent.TabIndex = 34;
            // 
            // lblParentCaption
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.lblParentCaption.Appearance = appearance6;
            this.lblParentCaption.AutoSize = true;
            this.lblParentCaption.Location = new System.Drawing.Point(11, 5);
            this.lblParentCaption.Name = "lblParentCaption";
            this.lblParentCaption.Size = new System.Drawing.Size(37, 15);
            this.lblParentCaption.TabIndex = 34;
            this.lblParentCaption.Text = "Parent";
            this.lblParentCaption.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // grpBoxFilter
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            this.grpBoxFilter.Appearance = appearance7;
            this.grpBoxFilter.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Office2003;
            this.grpBoxFilter.Controls.Add(this.lblLine);
            this.grpBoxFilter.Controls.Add(this.pnlChild);
            this.grpBoxFilter.Controls.Add(this.pnlParent);
            this.grpBoxFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance8.FontData.BoldAsString = "True";
            this.grpBoxFilter.HeaderAppearance = appearance8;
            this.grpBoxFilter.Location = new System.Drawing.Point(0, 0);
            this.grpBoxFilter.Name = "grpBoxFilter";
            this.grpBoxFilter.Size = new System.Drawing.Size(567, 323);
            this.grpBoxFilter.TabIndex = 35;
            this.grpBoxFilter.UseAppStyling = false;
            // 
            // lblLine
            // 
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            this.lblLine.Appearance = appearance9;
            this.lblLine.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.lblLine.Location = new System.Drawing.Point(-2, 258);
            this.lblLine.Name = "lblLine";
            this.lblLine.Size = new System.Drawing.Size(519, 1);
            this.lblLine.TabIndex = 36;
            // 
            // pnlChild
            // 
            this.pnlChild.BackColor = System.Drawing.Color.Transparent;
            this.pnlChild.Controls.Add(this.btnCancel);
            this.pnlChild.Controls.Add(this.btnOk);
            this.pnlChild.Controls.Add(this.chkShowSelected);
            this.pnlChild.Controls.Add(this.chkChildSelectAll);
            this.pnlChild.Controls.Add(this.lblChildCaption);
            this.pnlChild.Controls.Add(this.grdChild);
            this.pnlChild.Location = new System.Drawing.Point(232, -1);
            this.pnlChild.Name = "pnlChild";
            this.pnlChild.Size = new System.Drawing.Size(232, 302);
            this.pnlChild.TabIndex = 35;
            // 
            // btnCancel
            // 
            appearance10.ForeColorDisabled = System.Drawing.SystemColors.ControlDarkDark;
            this.btnCancel.Appearance = appearance10;
            this.btnCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.btnCancel.Location = new System.Drawing.Point(167, 268);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(65, 23);
            this.btnCancel.TabIndex = 38;
            this.btnCancel.Text = "&Cancel";
            // 
            // btnOk
            // 
            appearance11.ForeColorDisabled = System.Drawing.SystemColors.ControlDarkDark;
            this.btnOk.Appearance = appearance11;
            this.btnOk.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.btnOk.Location = new System.Drawing.Point(102, 268);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(60, 23);
            this.btnOk.TabIndex = 37;
            this.btnOk.Text = "&OK";
            // 
            // chkShowSelected
            // 
            appearance12.BackColor = System.Drawing.Color.Transparent;
            appearance12.ForeColorDisabled = System.Drawing.SystemColors.ControlDark;
            this.chkShowSelected.Appearance = appearance12;
            this.chkShowSelected.BackColor = System.Drawing.Color.Transparent;
            this.chkShowSelected.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkShowSelected.Location = new System.Drawing.Point(110, 235);
            this.chkShowSelected.Name = "chkShowSelected";
            this.chkShowSelected.Size = new System.Drawing.Size(122, 15);
            this.chkShowSelected.TabIndex = 36;
            this.chkShowSelected.Text = "Show only selected ";
            this.chkShowSelected.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // chkChildSelectAll
            // 
            appearance13.BackColor = System.Drawing.Color.Transparent;
            appearance13.ForeColorDisabled = System.Drawing.SystemColors.ControlDark;
            this.chkChildSelectAll.Appearance = appearance13;
            this.chkChildSelectAll.BackColor = System.Drawing.Color.Transparent;
            this.chkChildSelectAll.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkChildSelectAll.Location = new System.Drawing.Point(11, 235);
            this.chkChildSelectAll.Name = "chkChildSelectAll";
            this.chkChildSelectAll.Size = new System.Drawing.Size(88, 15);
            this.chkChildSelectAll.TabIndex = 35;
            this.chkChildSelectAll.Text = "Select All";
            this.chkChildSelectAll.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // lblChildCaption
            // 
            appearance14.BackColor = System.Drawing.Color.Transparent;
            this.lblChildCaption.Appearance = appearance14;
            this.lblChildCaption.AutoSize = true;
            this.lblChildCaption.Location = new System.Drawing.Point(11, 5);
            this.lblChildCaption.Name = "lblChildCaption";
            this.lblChildCaption.Size = new System.Drawing.Size(29, 15);
            this.lblChildCaption.TabIndex = 34;
            this.lblChildCaption.Text = "Child";
            this.lblChildCaption.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // grdChild
            // 
            this.grdChild.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            appearance15.FontData.BoldAsString = "True";
            this.grdChild.DisplayLayout.CaptionAppearance = appearance15;
            this.grdChild.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grdChild.DisplayLayout.MaxColScrollRegions = 1;
            this.grdChild.DisplayLayout.MaxRowScrollRegions = 1;
            this.grdChild.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grdChild.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grdChild.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            appearance16.FontData.BoldAsString = "True";
            this.grdChild.DisplayLayout.Override.FixedHeaderAppearance = appearance16;
            appearance17.FontData.BoldAsString = "True";
            this.grdChild.DisplayLayout.Override.FixedRowAppearance = appearance17;
            appearance18.FontData.BoldAsString = "True";
            this.grdChild.DisplayLayout.Override.HeaderAppearance = appearance18;
            this.grdChild.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            appearance19.FontData.BoldAsString = "False";
            this.grdChild.DisplayLayout.Override.RowSelectorHeaderAppearance = appearance19;
            this.grdChild.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.grdChild.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this.grdChild.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.grdChild.DisplayLayout.Override.RowSelectorWidth = 40;
            this.grdChild.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.grdChild.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grdChild.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.grdChild.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grdChild.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.grdChild.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdChild.Location = new System.Drawing.Point(11, 22);
            this.grdChild.Name = "grdChild";
            this.grdChild.Size = new System.Drawing.Size(221, 208);
            this.grdChild.TabIndex = 33;
            // 
            // UltraFilterForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(567, 323);
            this.Controls.Add(this.grpBoxFilter);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UltraFilterForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "UltraFilterForm";
            this.Load += new System.EventHandler(this.UltraFilterForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdParent)).EndInit();
            this.pnlParent.ResumeLayout(false);
            this.pnlParent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpBoxFilter)).EndInit();
            this.grpBoxFilter.ResumeLayout(false);
            this.pnlChild.ResumeLayout(false);
            this.pnlChild.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkChildSelectAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdChild)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Event Handlers

        private void chkChildSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // Only Checked counts as selecting; Unchecked and Indeterminate both clear Select on
            // the rows.
            UltraCheckEditor chkChildSelectAll = (UltraCheckEditor)sender;
            bool selectionValue = false;
            if (chkChildSelectAll.CheckState == CheckState.Checked)
            {
                selectionValue = true;
            }

            // A fresh unfiltered view is used, so every current child row changes, including rows
            // hidden while Show only selected is on.
            SetRowSelection(new DataView(this.childNewData), selectionValue);
        }

        //event raised when user clicks on a grid cell
        private void Grid_Click(object sender, EventArgs e)
        {
            bool currentValue = false;
            UltraGridColumn currCol = null;
            UltraGrid grid = null;
            UltraGridRow childRow = null;
            try
            {
                grid = (UltraGrid)sender;
                // A click with no active cell, such as one on a header, throws here; the catch
                // below writes the message to the console and the click is ignored.
                currCol = grid.ActiveCell.Column;
                string columnKey = currCol.Key;

                if (grid.Name.Equals(this.grdParent.Name))
                {
                    if (currCol == null)
                    {
                        return;
                    }
                    // Only clicks in the Select column count. The value is flipped in the parent
                    // copy by row index and the same value is then pushed to the child rows that
                    // share the key.
                    if (columnKey.Equals(SELECT_COLUMN))
                    {
                        currentValue = !(bool)this.GetActiveColumnValue(this.parentData, grid.ActiveRow.Index, columnKey);
                        this.SetActiveColumnValue(this.parentData, grid.ActiveRow.Index, columnKey, currentValue);
                    }
                    else
                    {
                        return;
                    }

                    SetChildRowSelection(grid.ActiveRow.Index, currCol.Index, currentValue);
                }
                else if (grid.Name.Equals(this.grdChild.Name))
                {
                    childRow = grid.ActiveRow;
                    // The clicked child row's key is matched against every parent row, so several
                    // parent rows with the same key are all affected.
                    Object childRefKeySelectedValue = childRow.Cells[childSource.RefrenceKeyColumn].Value;
                    string parentRefKeyColumn = parentSource.RefrenceKeyColumn;

                    foreach (UltraGridRow parentRow in this.grdParent.Rows)
                    {
                        // Keys are compared as text, so number and string keys both match.
                        if (Convert.ToString(parentRow.Cells[parentRefKeyColumn].Value) == Convert.ToString(childRefKeySelectedValue))
                        {
                            // The flipped cell value counts only when it is false: the matching
                            // parent rows then have the same-named column set to false, and a true
                            // result leaves the parent unchanged.
                            currentValue = !(bool) childRow.Cells[columnKey].Value;
                            if (!currentValue)
                            {
                                this.SetActiveColumnValue(this.parentData, parentRow.Index, columnKey,
                                                          currentValue);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        private object GetActiveColumnValue(DataTable tableSearch, int rowIndex, string columnName)
        {
            // Both helpers index the table by the grid row index and so depend on the grid showing
            // the table's rows in their original order.
            return tableSearch.Rows[rowIndex][columnName];
        }

        private void SetActiveColumnValue(DataTable tableSearch, int rowIndex, string columnName, object columnValue)
        {
            tableSearch.Rows[rowIndex][columnName] = columnValue;
        }

        //event raised when user click on the "Show only selected" check box
        private void chkShowSelected_CheckedChanged(object sender, EventArgs e)
        {
            string filter = "";
            if (this.chkShowSelected.CheckState == CheckState.Checked)
            {
                // An empty filter shows every current row once the box is cleared.
                filter = "Select = true ";
            }

            DataView dvSelect = new DataView(this.childNewData, filter, "", DataViewRowState.CurrentRows);

            // The view wraps childNewData, so edits made while filtered still land in the working
            // copy. The grid is formatted again because it has just been bound to a new source.
            this.grdChild.DataSource = dvSelect;
            SetGridFormat(this.grdChild, this.childSource);
        }

        //event raised when user click on the Ok button
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The edited copies replace the caller's tables before the summary text is built
            // from them.
            childSource.DataSource = this.childNewData;
            // childSource must be set, since its DataSource is assigned without a null check; the
            // parent copy is written back only when a parent source exists.
            if (parentSource != null)
            {
                parentSource.DataSource = this.parentData;
            }
            // Built after the write-back, from childNewData, so the text matches the selection
            // that was just handed back.
            this.displayText = GetDisplayText();
            this.DialogResult = DialogResult.OK;
            CloseForm();
        }

        //event raised when user click on the Cancel button
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The working copies are simply dropped; the only change the caller's tables have seen
            // is the Select column that FormatParentData added to the parent table.
            this.DialogResult = DialogResult.Cancel;
            CloseForm();
        }

        //event raised when setting up the display
        private void UltraFilterForm_Load(object sender, EventArgs e)
        {
            //set the parent data panel
            SetParentData();
            //set the child data panel
            SetChildData();
        }

        private void grdParent_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            Console.WriteLine(e.Cell.Value.ToString());
        }

        /// <summary>
        /// Attached to the parent copy in SetParentData, so it runs on every column change there,
        /// including each Select flip made by Grid_Click.
        /// </summary>
        private void DataTable_ColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            Console.WriteLine("sdfsdf");
        }
        #endregion
    }
}
