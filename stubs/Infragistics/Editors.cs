// Stand-in for the control suite's editors (Infragistics.Win.UltraWinEditors), built on TextBox
// and CheckBox. Styling values are stored only.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraTextEditor : TextBox, ISupportInitialize
    {
        private Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();

        public Infragistics.Win.Appearance Appearance
        {
            get { return appearance; }
            set { appearance = value; }
        }

        public bool ShowOverflowIndicator { get; set; }

        /// <summary>The casing applies to text set in code too, as in a Windows edit box.</summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value == null || CharacterCasing == CharacterCasing.Normal ? value
                    : CharacterCasing == CharacterCasing.Upper ? value.ToUpper() : value.ToLower();
            }
        }

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class UltraCheckEditor : CheckBox, ISupportInitialize
    {
        private EditCheckStyle style;

        public new Infragistics.Win.Appearance Appearance { get; set; }
        public Infragistics.Win.Appearance CheckedAppearance { get; set; }
        public System.Drawing.Color BackColorInternal { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public UIElementButtonStyle ButtonStyle { get; set; }
        public bool UseAppStyling { get; set; }

        /// <summary>Button and Switch show the check box as a toggle button.</summary>
        public EditCheckStyle Style
        {
            get { return style; }
            set
            {
                style = value;
                base.Appearance = value == EditCheckStyle.Default ? System.Windows.Forms.Appearance.Normal : System.Windows.Forms.Appearance.Button;
            }
        }

        public void BeginInit() { }

        public void EndInit() { }
    }

    /// <summary>
    /// A date box: shows Value in FormatString, or NullText when there is no value. A typed date is
    /// read with FormatString when the box is left; an empty box gives no value while Nullable.
    /// </summary>
    public class UltraDateTimeEditor : TextBox, ISupportInitialize
    {
        private object dateValue;
        private bool nullable = true;
        private string formatString = "d";
        private string nullText = "";

        public UltraDateTimeEditor()
        {
            MinDate = new DateTime(1753, 1, 1);
            MaxDate = new DateTime(9998, 12, 31);
        }

        public event EventHandler ValueChanged;

        public Infragistics.Win.Appearance Appearance { get; set; }
        public DateTime MinDate { get; set; }
        public DateTime MaxDate { get; set; }

        public string FormatString
        {
            get { return formatString; }
            set { formatString = value; ShowValue(); }
        }

        public string NullText
        {
            get { return nullText; }
            set { nullText = value; ShowValue(); }
        }

        /// <summary>Turning Nullable off gives an empty box today's date.</summary>
        public bool Nullable
        {
            get { return nullable; }
            set
            {
                nullable = value;
                if (!nullable && dateValue == null)
                {
                    Value = DateTime.Today;
                }
            }
        }

        /// <summary>A DateTime, or null while Nullable; null is refused otherwise.</summary>
        public object Value
        {
            get { return dateValue; }
            set
            {
                if (value == null && !nullable)
                {
                    ShowValue();
                    return;
                }
                object newValue = value == null ? null : (object)Convert.ToDateTime(value);
                bool changed = !object.Equals(newValue, dateValue);
                dateValue = newValue;
                ShowValue();
                if (changed && ValueChanged != null)
                {
                    ValueChanged(this, EventArgs.Empty);
                }
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            ReadTypedValue();
            base.OnLeave(e);
        }

        /// <summary>A date outside MinDate..MaxDate, or text that is no date, restores the shown value.</summary>
        private void ReadTypedValue()
        {
            DateTime typed;
            string text = Text.Trim();
            if (text.Length == 0 || text == nullText)
            {
                Value = null;
            }
            else if (DateTime.TryParseExact(text, formatString, CultureInfo.CurrentCulture, DateTimeStyles.None, out typed)
                && typed >= MinDate && typed <= MaxDate)
            {
                Value = typed;
            }
            else
            {
                ShowValue();
            }
        }

        private void ShowValue()
        {
            Text = dateValue == null ? nullText : ((DateTime)dateValue).ToString(formatString);
        }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
