/*
 * Tests drive the UltraDateRange control the way a user would: they type text into its two inner
 * date editors, raise protected Leave, Validating and Click handlers through reflection, and then
 * read back the range's values, report text, validation result and events. The tests expect dates
 * typed as day/month/year. Empty bounds read back as DateTime.MinValue and DateTime.MaxValue.
 * Tests that need focus, tab order or layout first host the control in a form through Ui.Host.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Xunit;

namespace Bralerio.Windows.Forms.InfragisticsExtended.Tests
{
    public class UltraDateRangeTests
    {
        /// <summary>
        /// The two bounds are a year apart, with the start before the end, so together they make a
        /// valid range; swapping them gives an invalid one.
        /// </summary>
        private static readonly DateTime April1 = new DateTime(2010, 4, 1);
        private static readonly DateTime March31 = new DateTime(2011, 3, 31);

        /// <summary>Types the text into the named date box, then leaves it.</summary>
        private static void TypeDate(UltraDateRange range, string picker, string text)
        {
            UltraDateTimeEditor box = Ui.Find<UltraDateTimeEditor>(range, picker);
            box.Text = text;
            // Raising Leave directly stands in for the user tabbing out of the editor, so no real
            // focus is needed.
            Call(box, "OnLeave", EventArgs.Empty);
        }

        /// <summary>Raises the control's Validating and tells whether it was cancelled.</summary>
        private static bool ValidatingCancelled(UltraDateRange range)
        {
            CancelEventArgs e = new CancelEventArgs();
            Call(range, "OnValidating", e);
            return e.Cancel;
        }

        private static void Call(Control control, string method, EventArgs e)
        {
            // The method is looked up on Control with the exact argument type: EventArgs for
            // OnLeave and OnClick, CancelEventArgs for OnValidating. Invoking it still runs any
            // override in the control's own class.
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }

        [Fact]
        public void TypedDatesBecomeTheRangeAndRaiseValueChangedFromTheControl()
        {
            UltraDateRange range = new UltraDateRange();
            Ui.Host(range);
            List<object> senders = new List<object>();
            range.ValueChanged += (s, e) => senders.Add(s);

            TypeDate(range, "dtpFrom", "01/04/2010");
            TypeDate(range, "dtpTo", "31/03/2011");

            // Each of the two typed dates raises ValueChanged once. The sender is the range
            // itself, not the inner editor that changed.
            Assert.Equal(new object[] { range, range }, senders);
            Assert.Equal(April1, range.StartDateValue);
            Assert.Equal(March31, range.EndDateValue);
            Assert.Equal("from 01/04/2010 and 31/03/2011", range.DateRangeReportText);
            Assert.True(range.ValidateDateRange());
        }

        [Fact]
        public void EmptyBoundsReadAsMinAndMaxAndTheReportTextNamesOnlyTheBoundsSet()
        {
            UltraDateRange range = new UltraDateRange();
            Assert.Equal(DateTime.MinValue, range.StartDateValue);
            Assert.Equal(DateTime.MaxValue, range.EndDateValue);
            // With no bound set, the report text covers every record.
            Assert.Equal("for all records", range.DateRangeReportText);

            range.StartDateValue = April1;
            Assert.Equal(April1, range.StartDateValue);
            Assert.Equal("from 01/04/2010", range.DateRangeReportText);

            // Typing an empty start clears that bound again, so the start reads back as
            // DateTime.MinValue and only the end is named in the report.
            TypeDate(range, "dtpFrom", "");
            range.EndDateValue = March31;
            Assert.Equal(DateTime.MinValue, range.StartDateValue);
            Assert.Equal(March31, range.EndDateValue);
            Assert.Equal("upto 31/03/2011", range.DateRangeReportText);
        }

        [Fact]
        public void ValidationRefusesAStartAfterTheEnd()
        {
            UltraDateRange range = new UltraDateRange();
            Ui.Host(range);
            Assert.True(range.ValidateDateRange());

            range.StartDateValue = March31;
            range.EndDateValue = April1;
            // A start after its end fails validation, and the control's own Validating cancels
            // too.
            Assert.False(range.ValidateDateRange());
            Assert.True(ValidatingCancelled(range));

            range.EndDateValue = March31;
            Assert.True(range.ValidateDateRange());
            Assert.False(ValidatingCancelled(range));
        }

        [Fact]
        public void TabLeavesARangeOpenAtEitherEnd()
        {
            UltraDateRange range = new UltraDateRange();
            TextBox next = new TextBox();
            Form host = Ui.Host(range);
            host.Controls.Add(next);
            next.Top = 100;

            TypeDate(range, "dtpFrom", "01/04/2010");
            Assert.True(range.ValidateDateRange());
            Assert.True(TabLeaves(range, next));

            TypeDate(range, "dtpFrom", "");
            TypeDate(range, "dtpTo", "31/03/2011");
            Assert.True(range.ValidateDateRange());
            Assert.True(TabLeaves(range, next));

            // This start comes a year after the end typed above, so the range is invalid and
            // tabbing must keep the focus inside the control.
            TypeDate(range, "dtpFrom", "01/04/2012");
            Assert.False(TabLeaves(range, next));
        }

        /// <summary>Puts the focus in the start date, tabs past the control as Tab does, and tells whether the focus left it.</summary>
        private static bool TabLeaves(UltraDateRange range, Control next)
        {
            Ui.Find<UltraDateTimeEditor>(range, "dtpFrom").Focus();
            // The focus must first be inside the range, or the check after the tab would prove
            // nothing.
            Assert.True(range.ContainsFocus);
            // The arguments ask for the control after the range, counting only tab stops, looking
            // into nested containers and wrapping at the end. If the range cancels its validation,
            // the focus stays where it was.
            range.FindForm().SelectNextControl(range, true, true, true, true);
            // Pending focus and validation messages are pumped here, before the focus is read.
            Application.DoEvents();
            return next.Focused;
        }

        [Fact]
        public void HorizontalPickersShareTheWidthLeftBesideTheFromLabelAfterAResize()
        {
            UltraDateRange range = new UltraDateRange();
            range.DateRangeText = "Period";
            Ui.Host(range);

            range.Width = 400;

            // Each picker gets half of what is left after the From label and 50 pixels. For
            // example, a 60-pixel label gives (400 - 60 - 50) / 2 = 145.
            int share = (400 - Ui.Find<Label>(range, "lblFrom").Width - 50) / 2;
            Assert.Equal(share, Ui.Find<UltraDateTimeEditor>(range, "dtpFrom").Width);
            Assert.Equal(share, Ui.Find<UltraDateTimeEditor>(range, "dtpTo").Width);
        }

        [Fact]
        public void VerticalLayoutPutsTheRangeTextInTheCaptionAndFromOnTheLabel()
        {
            UltraDateRange range = new UltraDateRange();
            range.ControlDisplayStyle = ControlDisplayStyle.Vertical;
            range.DateRangeText = "Period";

            // In the vertical style the range text moves to the group box caption, and the label
            // falls back to From.
            Assert.Equal("Period", Ui.Find<GroupBox>(range, "grpBox").Text);
            Assert.Equal("From", Ui.Find<Label>(range, "lblFrom").Text);
        }

        [Fact]
        public void TickingTheCheckBoxChecksTheRangeAndRaisesCheckedChangedFromTheControl()
        {
            UltraDateRange range = new UltraDateRange();
            Ui.Host(range);
            List<object> senders = new List<object>();
            range.CheckedChanged += (s, e) => senders.Add(s);
            CheckBox box = Ui.Find<CheckBox>(range, "chkSelect");

            // Both the click on the inner check box and setting Checked in code raise
            // CheckedChanged, each time with the range as sender.
            Call(box, "OnClick", EventArgs.Empty);
            Assert.True(range.Checked);

            range.Checked = false;
            Assert.False(box.Checked);
            Assert.Equal(new object[] { range, range }, senders);
        }

        [Fact]
        public void DatesConvertToAndFromYyyyMmDdNumbersAndToFormattedText()
        {
            UltraDateRange range = new UltraDateRange();

            // The number packs the date as year * 10000 + month * 100 + day, so 2010-04-01 becomes
            // 20100401.
            Assert.Equal(20100401, range.ConvertDateToInt(April1));
            Assert.Equal(April1, range.ConvertIntToDate(20100401));
            Assert.Equal("2010-04-01", range.ConvertDateToString(April1, "yyyy-MM-dd"));
        }
    }
}
