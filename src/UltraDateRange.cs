/*
 * Pairs two date editors as a start and end range inside a group box, with a check box, and lays
 * them out either on one row or stacked. Most property setters forward to both editors, and the
 * label text and layout are worked out again whenever the display style, the range text or the
 * control's size changes. Value changes from either editor and check box changes are raised again
 * as the control's own events, with the control as sender. On Validating, the control cancels
 * leaving when the start is after the end. StartDateValue and EndDateValue turn an empty editor
 * into DateTime.MinValue or DateTime.MaxValue, and DateRangeReportText reads those values as open
 * ends.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Bralerio.Windows.Forms;
using Bralerio.Windows.Forms.InfragisticsExtended;

namespace Bralerio.Windows.Forms.InfragisticsExtended
{
    /// <summary>
    /// The range is only as wide as the control: the horizontal layout fixes the height at 23 and
    /// splits the width, and the vertical layout places controls at fixed offsets.
    /// </summary>
    public class UltraDateRange : System.Windows.Forms.UserControl
    {
        #region Variables

        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpFrom;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpTo;
        private Infragistics.Win.Misc.UltraLabel lblFrom;
        private Infragistics.Win.Misc.UltraLabel lblTo;
        private Infragistics.Win.Misc.UltraGroupBox grpBox;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkSelect;
        /// <summary>
        /// Holds the value set through CheckBoxVisibile, and the getter returns this field. A
        /// control's Visible reads false while its parent is hidden, so reading chkSelect.Visible
        /// could report something other than what was set.
        /// </summary>
        private bool mbCheckBoxVisible = true;
        private DateTime dtmFrom;
        private DateTime dtmTo;
        private ControlDisplayStyle displayStyle = ControlDisplayStyle.Horizontal;
        /// <summary>
        /// Caption for the range; the setter stores it so that changing the display style can
        /// reapply it.
        /// </summary>
        private string msText = "";
        private const string CUSTOM_CATEGORY = "Bralerio";

        public event System.EventHandler ValueChanged;
        public event System.EventHandler CheckedChanged;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #endregion

        #region Constructor Destructor

        /// <summary>
        /// Handlers are attached after InitializeComponent because the editors and the check box
        /// only exist once it has run.
        /// </summary>
        public UltraDateRange()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            dtpFrom.ValueChanged += new System.EventHandler(DateRange_ValueChanged);
            this.dtpFrom.Enter += new System.EventHandler(this.dtpFrom_Enter);
            dtpTo.ValueChanged += new System.EventHandler(DateRange_ValueChanged);
            this.dtpTo.Enter += new System.EventHandler(this.dtpTo_Enter);
            this.Validating += new System.ComponentModel.CancelEventHandler(DateRange_Validating);
            chkSelect.CheckedChanged += new System.EventHandler(DateRange_CheckedChanged);
            this.Resize += new System.EventHandler(UltraDateRange_Resize);
            // The style starts as Horizontal and the text starts empty, so this clears the
            // designer's group caption and sets the first label to "From".
            SetDateRangeText(msText);
        }

        protected override void Dispose(bool disposing)
        {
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

        #region Properties

        [Browsable(true)]
        [Category(CUSTOM_CATEGORY)]
        [Description("Indicates whether the Control is displayed in Horizontal or Vertical style.")]
        [DefaultValue(typeof(ControlDisplayStyle), "Horizontal")]
        public Bralerio.Windows.Forms.ControlDisplayStyle ControlDisplayStyle
        {
            get { return displayStyle; }
            set
            {
                // The field is stored before the text and layout calls, because SetDateRangeText
                // and the resize handler read displayStyle.
                displayStyle = value;
                SetDateRangeText(msText);
                SetDisplayStyle(displayStyle);
            }
        }

        [Browsable(true)]
        [Category(CUSTOM_CATEGORY)]
        [Description("Gets or Sets a value indicating whether the CheckBox is displayed.")]
        [DefaultValue(true)]
        public bool CheckBoxVisibile
        {
            get { return mbCheckBoxVisible; }
            set
            {
                mbCheckBoxVisible = value;
                chkSelect.Visible = value;
            }
        }

        /// <summary>
        /// The getter reads only dtpFrom, which is valid because the setter writes the same value
        /// to both editors; MinDate, Nullable and NullText rely on the same pairing.
        /// </summary>
        [Browsable(true)]
        [Category(CUSTOM_CATEGORY)]
        [Description("Gets or Sets the Maximum selectable Date.")]
        [DefaultValue(typeof(DateTime), "31/Dec/9998")]
        public DateTime MaxDate
        {
            get { return dtpFrom.MaxDate; }
            set
            {
                dtpFrom.MaxDate = value;
                dtpTo.MaxDate = value;
            }
        }

        [Browsable(true)]
        [Category(CUSTOM_CATEGORY)]
        [Description("Gets or Sets the Minimum selectable Date.")]
        [DefaultValue(typeof(DateTime), "01/Jan/1753")]
        public DateTime MinDate
        {
            get { return dtpFrom.MinDate; }
            set
            {
                dtpFrom.MinDate = value;
                dtpTo.MinDate = value;
            }
        }

        [Browsable(true)]
        [Category(CUSTOM_CATEGORY)]
        [Description("Gets or sets the current date time value for 'Start Date' control.")]
        public DateTime StartDateValue
        {
            // An empty editor returns DateTime.MinValue, which DateRangeReportText and
            // ValidateDateRange treat as no lower bound.
            get
            {
                if (dtpFrom.Value != null)
                    return (DateTime)dtpFrom.Value;
                else
                    return DateTime.MinValue;
            }
            set
            {
                dtpFrom.Value = value;
                dtmFrom = value;
            }
        }

        [Browsable(true)]
        [Category(CUSTOM_CATEGORY)]
        [Description("Gets or sets the current date time value for 'End Date' control.")]
        public DateTime EndDateValue
        {
            // An empty editor returns DateTime.MaxValue, so an open end never sorts before any
            // start date.
            get
            {
                if (dtpTo.Value != null)
                    return (DateTime)dtpTo.Value;
                else
                    return DateTime.MaxValue;
            }
            set
            {
                dtpTo.Value = value;
                dtmTo = value;
            }
        }

        [Browsable(true)]
        [Category(CUSTOM_CATEGORY)]
        [Description("Gets the date range which can be used directly in reports.")]
        public string DateRangeReportText
        {
            // With only the start set, the result is "from " plus the start date in dd/MM/yyyy;
            // with neither set, it is "for all records". In a .NET custom format, "/" is replaced
            // by the current culture's date separator.
            get
            {
                DateTime dtFrom = this.StartDateValue;
                DateTime dtTo = this.EndDateValue;
                string sDateRange = "";

                if (dtFrom != DateTime.MinValue && dtTo != DateTime.MaxValue)
                    sDateRange = "from " + dtFrom.ToString("dd/MM/yyyy")
                                + " and " + dtTo.ToString("dd/MM/yyyy");
                else if (dtFrom != DateTime.MinValue && dtTo == DateTime.MaxValue)
                    sDateRange = "from " + dtFrom.ToString("dd/MM/yyyy");
                else if (dtFrom == DateTime.MinValue && dtTo != DateTime.MaxValue)
                    sDateRange = "upto " + dtTo.ToString("dd/MM/yyyy");
                else
                    sDateRange = "for all records";

                return sDateRange;
            }
        }

        [Browsable(true)]
        [Category(CUSTOM_CATEGORY)]
        [Description("The text contained in the control.")]
        [DefaultValue("")]
        public string DateRangeText
        {
            get { return msText; }
            // The relayout is needed because lblFrom sizes itself to its text in horizontal mode,
            // and the editors are placed from its width. For example, "Invoice" makes the label
            // "Invoice From".
            set
            {
                msText = value;
                SetDateRangeText(value);
                SetDisplayStyle(displayStyle);
            }
        }

        [Browsable(true)]
        [Category(CUSTOM_CATEGORY)]
        [Description("Determines whether the value in this control has to be considered or not.")]
        [DefaultValue(false)]
        public bool Checked
        {
            // Both properties forward to the check box, whose changes reach subscribers through
            // the CheckedChanged event.
            get { return chkSelect.Checked; }
            set { chkSelect.Checked = value; }
        }

        [Browsable(true)]
        [Category(CUSTOM_CATEGORY)]
        [Description("Gets or sets the state of the checkbox")]
        [DefaultValue(System.Windows.Forms.CheckState.Unchecked)]
        public System.Windows.Forms.CheckState CheckState
        {
            get { return chkSelect.CheckState; }
            set { chkSelect.CheckState = value; }
        }

        [Browsable(true)]
        [Category(CUSTOM_CATEGORY)]
        [Description("Determines whether the Date Controls can be nullable or not.")]
        [DefaultValue(true)]
        public bool Nullable
        {
            get { return dtpFrom.Nullable; }
            set
            {
                dtpFrom.Nullable = value;
                dtpTo.Nullable = value;
            }
        }

        [Browsable(true)]
        [Category(CUSTOM_CATEGORY)]
        [Description("Gets/sets the text to be used by the control when the value is null.")]
        [DefaultValue("(None)")]
        public string NullText
        {
            get { return dtpFrom.NullText; }
            set
            {
                dtpFrom.NullText = value;
                dtpTo.NullText = value;
            }
        }

        #endregion

        #region Functions

        /// <summary>
        /// Only Vertical and Horizontal change the layout; any other value leaves the controls
        /// where they are.
        /// </summary>
        private void SetDisplayStyle(ControlDisplayStyle displayStyle)
        {
            if (displayStyle == ControlDisplayStyle.Vertical)
                SetResizeVertical();
            else if (displayStyle == ControlDisplayStyle.Horizontal)
                SetResizeHorizontal();
        }

        /// <summary>
        /// Reads the displayStyle field rather than taking a parameter, so callers must store a new
        /// style before calling. In horizontal mode, a null text throws at the Length check.
        /// </summary>
        private void SetDateRangeText(string sRangeText)
        {
            if (displayStyle == ControlDisplayStyle.Horizontal)
            {
                grpBox.Text = "";
                if (sRangeText.Length == 0)
                {
                    lblFrom.Text = "From";
                }
                else
                {
                    lblFrom.Text = sRangeText + " From";
                }
            }
            else
            {
                grpBox.Text = sRangeText;
                lblFrom.Text = "From";
            }
        }

        /// <summary>
        /// With Width 310 and a label 31 wide, each editor gets (310 - 31 - 50) / 2 = 114. dtpFrom
        /// then starts at 22 + 31 + 2 = 55, lblTo at 55 + 114 + 5 = 174, and dtpTo at 174 + 17 + 2
        /// = 193, ending at 307.
        /// </summary>
        private void SetResizeHorizontal()
        {
            try
            {
                // Setting Height inside the Resize handler raises Resize again when it differs.
                // The second pass finds it already 23, so this goes only one level deep.
                this.Height = 23;
                int rLeft;

                int nCheckBoxTopPosition = 1;

                chkSelect.Location = new Point(3, nCheckBoxTopPosition + 3);

                lblFrom.Location = new Point(22, nCheckBoxTopPosition + 3);
                rLeft = lblFrom.Left + lblFrom.Width + 2;

                dtpFrom.Location = new Point(rLeft, nCheckBoxTopPosition);
                lblTo.Top = nCheckBoxTopPosition + 3;
                dtpTo.Top = nCheckBoxTopPosition;

                // A longer range text widens lblFrom and so narrows both editors equally.
                int rWidth = ((this.Width - lblFrom.Width) - 50) / 2;
                dtpFrom.Width = rWidth;

                lblTo.Left = dtpFrom.Left + rWidth + 5;
                dtpTo.Left = lblTo.Left + lblTo.Width + 2;
                dtpTo.Width = rWidth;
            }
            catch (Exception ex)
            {
                // If something fails, the message is written to the console and whatever positions
                // were already set stay in place.
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Unlike the horizontal layout, this does not set the height, so the container must give
        /// the control room for both rows.
        /// </summary>
        private void SetResizeVertical()
        {
            try
            {
                chkSelect.Location = new Point(3, 2);

                lblFrom.Location = new Point(10, 31);
                lblTo.Location = new Point(10, 57);

                dtpFrom.Location = new Point(47, 28);
                dtpTo.Location = new Point(47, 54);

                // In vertical mode lblFrom always reads "From", so with width 31, rLeft is 41. At
                // Width 310 each editor becomes 310 - 41 - 17 = 252 wide from x 47, ending at 299.
                int rLeft = lblFrom.Width + lblFrom.Left;
                int rWidth = this.Width - rLeft;

                dtpFrom.Width = rWidth - 17;
                dtpTo.Width = rWidth - 17;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Returns true when both pickers are empty and the pickers are nullable, or when the start
        /// is not after the end. An empty start counts as DateTime.MinValue and an empty end as
        /// DateTime.MaxValue, so a range open at one end is valid.
        /// </summary>
        public bool ValidateDateRange()
        {
            bool bValid = false;
            try
            {
                // Only dtpFrom's Nullable is checked; the Nullable setter keeps dtpTo's value
                // equal to it.
                if (dtpFrom.Nullable)
                {
                    if ((dtpFrom.Value == null) && (dtpTo.Value == null))
                        return true;
                }
                DateTime rFromDate = this.StartDateValue;
                DateTime rToDate = this.EndDateValue;

                // Equal dates pass. On failure, focus moves to the start editor so the user lands
                // on the value to correct.
                if (rFromDate > rToDate)
                {
                    this.dtpFrom.Focus();
                    bValid = false;
                }
                else
                {
                    bValid = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception leaves bValid false, so the range counts as invalid and Validating
                // cancels.
                Console.WriteLine(ex.Message);
            }
            return bValid;
        }

        /// <summary>
        /// Converts the date in 'DateTime Object' to 'String' format
        /// </summary>
        /// <param name="sDateTime">'DateTime Object' to be converted</param>
        /// <param name="sFormat">'Output String' Format</param>
        /// <returns></returns>
        public string ConvertDateToString(DateTime sDateTime, string sFormat)
        {
            // This and the two methods below pass their arguments straight to the shared date
            // library and do not use the control's state.
            return Bralerio.Shared.DateLibrary.ConvertDateToString(sDateTime, sFormat);
        }

        /// <summary>
        /// Converts the 'DateTimeObject' to Integer format
        /// </summary>
        /// <param name="sDateTime">'DateTime Object' to be converted</param>
        /// <returns></returns>
        public int ConvertDateToInt(DateTime sDateTime)
        {
            return Bralerio.Shared.DateLibrary.ConvertDateToInt(sDateTime);
        }

        /// <summary>
        /// Converts the Integer into 'DateTime Object'
        /// </summary>
        /// <param name="nDate">Date to be converted in 'int' format</param>
        /// <returns></returns>
        public DateTime ConvertIntToDate(int nDate)
        {
            return Bralerio.Shared.DateLibrary.ConvertIntToDate(nDate);
        }

        #endregion

        #region Designer Generated Code

        /// <summary>
        /// Every child control goes into grpBox, which docks to fill the control, so the group box
        /// border and caption always cover the whole control. The starting positions match the
        /// horizontal layout at 310 by 23.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            this.grpBox = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblTo = new Infragistics.Win.Misc.UltraLabel();
            this.lblFrom = new Infragistics.Win.Misc.UltraLabel();
            this.chkSelect = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.dtpTo = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dtpFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            ((System.ComponentModel.ISupportInitialize)(this.grpBox)).BeginInit();
            this.grpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFrom)).BeginInit();
            this.SuspendLayout();
            // 
            // grpBox
            // 
            this.grpBox.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this.grpBox.CaptionAlignment = Infragistics.Win.Misc.GroupBoxCaptionAlignment.Near;
            this.grpBox.Controls.Add(this.lblTo);
            this.grpBox.Controls.Add(this.lblFrom);
            this.grpBox.Controls.Add(this.chkSelect);
            this.grpBox.Controls.Add(this.dtpTo);
            this.grpBox.Controls.Add(this.dtpFrom);
            this.grpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance2.FontData.BoldAsString = "True";
            this.grpBox.HeaderAppearance = appearance2;
            this.grpBox.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grpBox.Location = new System.Drawing.Point(0, 0);
            this.grpBox.Name = "grpBox";
            this.grpBox.Size = new System.Drawing.Size(310, 23);
            this.grpBox.TabIndex = 0;
            this.grpBox.Text = "Date Range";
            this.grpBox.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // lblTo
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.Appearance = appearance3;
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(173, 4);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(17, 14);
            this.lblTo.TabIndex = 3;
            this.lblTo.Text = "To";
            this.lblTo.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // lblFrom
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.lblFrom.Appearance = appearance4;
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new System.Drawing.Point(22, 4);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(31, 14);
            this.lblFrom.TabIndex = 1;
            this.lblFrom.Text = "From";
            this.lblFrom.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // chkSelect
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            appearance5.ForeColorDisabled = System.Drawing.SystemColors.ControlDark;
            this.chkSelect.Appearance = appearance5;
            this.chkSelect.BackColor = System.Drawing.Color.Transparent;
            this.chkSelect.Location = new System.Drawing.Point(3, 2);
            this.chkSelect.Name = "chkSelect";
            this.chkSelect.Size = new System.Drawing.Size(14, 14);
            this.chkSelect.TabIndex = 0;
            this.chkSelect.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // dtpTo
            // 
            appearance6.BackColorDisabled = System.Drawing.SystemColors.Window;
            appearance6.ForeColorDisabled = System.Drawing.SystemColors.ControlDarkDark;
            this.dtpTo.Appearance = appearance6;
            this.dtpTo.FormatString = "dd/MM/yyyy";
            this.dtpTo.Location = new System.Drawing.Point(194, 1);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.NullText = "(None)";
            this.dtpTo.Size = new System.Drawing.Size(115, 21);
            this.dtpTo.TabIndex = 4;
            // 
            // dtpFrom
            // 
            appearance8.BackColorDisabled = System.Drawing.SystemColors.Window;
            appearance8.ForeColorDisabled = System.Drawing.SystemColors.ControlDarkDark;
            this.dtpFrom.Appearance = appearance8;
            this.dtpFrom.FormatString = "dd/MM/yyyy";
            this.dtpFrom.Location = new System.Drawing.Point(55, 1);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.NullText = "(None)";
            this.dtpFrom.Size = new System.Drawing.Size(115, 21);
            this.dtpFrom.TabIndex = 2;
            // 
            // UltraDateRange
            // 
            this.Controls.Add(this.grpBox);
            this.Name = "UltraDateRange";
            this.Size = new System.Drawing.Size(310, 23);
            ((System.ComponentModel.ISupportInitialize)(this.grpBox)).EndInit();
            this.grpBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtpTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFrom)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region Events

        private void UltraDateRange_Resize(object sender, System.EventArgs e)
        {
            // The layout is reapplied on each resize, so the editor widths follow the control's
            // width.
            SetDisplayStyle(displayStyle);
        }

        /// <summary>
        /// Both editors share this handler and the event is raised with this as sender, so
        /// subscribers cannot tell which date changed and must read both values.
        /// </summary>
        private void DateRange_ValueChanged(object sender, EventArgs e)
        {
            if (ValueChanged != null)
                ValueChanged(this, e);
        }

        private void DateRange_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckedChanged != null)
                CheckedChanged(this, e);
        }

        private void DateRange_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling Validating keeps focus inside the control until the start is no later
            // than the end.
            if (!ValidateDateRange())
            {
                e.Cancel = true;
            }
        }

        private void dtpFrom_Enter(object sender, System.EventArgs e)
        {
            // Selecting the whole text on entry lets typing replace the date instead of inserting
            // into it.
            this.dtpFrom.SelectAll();
        }

        private void dtpTo_Enter(object sender, System.EventArgs e)
        {
            this.dtpTo.SelectAll();
        }

        #endregion
    }
}
