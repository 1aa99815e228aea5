/*
 * Tests the lookup box and its search form. The customer table holds Asha, Asha Rani and Bala, so
 * one name is both an exact match and a prefix of another. Lookups are hosted on a shown form, and
 * the search form is opened through its button with a timer-armed action working inside it. Match
 * builds a second table whose display column is text, a number, a date or a boolean, to show how
 * typed text is compared with each type. The tests then read the box text, Value, SelectedRow,
 * IsValid and the DataChanged count.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Bralerio.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace Bralerio.Windows.Forms.InfragisticsExtended.Tests
{
    public class UltraDataLookupTests
    {
        private static DataTable Customers()
        {
            // Asha is an exact name and also a prefix of Asha Rani; Bala does not start with a, so
            // typing a or A narrows the grid to the first two rows.
            return Ui.Table(new[] { "CustomerID", "CustomerName", "Date", "City" },
                new[] { typeof(int), typeof(string), typeof(DateTime), typeof(string) },
                new object[] { 1, "Asha", new DateTime(2020, 3, 5), "Delhi" },
                new object[] { 2, "Asha Rani", new DateTime(2021, 7, 1), "Agra" },
                new object[] { 3, "Bala", new DateTime(2019, 1, 2), "Chennai" });
        }

        private static LookupSource Source()
        {
            // The caption Customers is what the search form shows as its title.
            return new LookupSource { DataSource = Customers(), DisplayMember = "CustomerName", ValueMember = "CustomerID", Caption = "Customers" };
        }

        private static UltraDataLookup Lookup(LookupSource source)
        {
            UltraDataLookup lookup = new UltraDataLookup();
            lookup.LookupSource = source;
            // Every call hosts on a new form, and Ui.Host disposes earlier hosts, so a lookup from
            // an earlier call in the same test is gone.
            Ui.Host(lookup);
            return lookup;
        }

        private static TextBox Box(UltraDataLookup lookup)
        {
            return Ui.Find<TextBox>(lookup, "txtSearch");
        }

        private static UltraGrid Grid(Form dialog)
        {
            return Ui.Find<UltraGrid>(dialog, "grdLookup");
        }

        /// <summary>Opens the lookup form through "..." and lets the action work in it.</summary>
        private static void InDialog(UltraDataLookup lookup, Action<Form> action)
        {
            Ui.WhenDialogOpens(action);
            Ui.Press(lookup, "btnSearch");
        }

        private static string[] Names(UltraGrid grid)
        {
            // Only rows that pass the grid's row filter are listed, so the names show the
            // filtering.
            return grid.Rows.GetFilteredInNonGroupByRows().Select(row => row.Cells["CustomerName"].Text).ToArray();
        }

        /// <summary>The value the control finds for text typed into a box that shows the given column.</summary>
        private static object Match(string displayMember, string typed, out string boxText)
        {
            // O'Neil holds a quote, Code is an int column, and Born has a time of 14:30 on 5
            // March, so the test can show that a date matches on the whole day.
            DataTable people = Ui.Table(new[] { "Id", "Name", "Code", "Born", "Active" },
                new[] { typeof(int), typeof(string), typeof(int), typeof(DateTime), typeof(bool) },
                new object[] { 1, "O'Neil", 42, new DateTime(2020, 3, 5, 14, 30, 0), true },
                new object[] { 2, "Smith", 7, new DateTime(2020, 3, 6), false });
            UltraDataLookup lookup = Lookup(new LookupSource { DataSource = people, DisplayMember = displayMember, ValueMember = "Id" });
            Box(lookup).Text = typed;
            object value = lookup.Value;
            // The box text is read after Value, because the misses below expect the box to be
            // empty by then.
            boxText = Box(lookup).Text;
            return value;
        }

        [Fact]
        public void TypingSearchingAndChoosingARowFillsTheBoxWithThatRow()
        {
            UltraDataLookup lookup = Lookup(Source());
            // Text A narrows the form to Asha and Asha Rani, so grid row 1 is Asha Rani, id 2.
            Box(lookup).Text = "A";
            int changes = 0;
            lookup.DataChanged += (s, e) => changes++;

            InDialog(lookup, dialog =>
            {
                Ui.Click(Grid(dialog), 1, "CustomerName");
                Ui.Press(dialog, "btnOk");
            });

            Assert.True(lookup.IsValid);
            Assert.Equal("Asha Rani", Box(lookup).Text);
            Assert.Equal(2, lookup.Value);
            Assert.Equal("Asha Rani", lookup.SelectedRow["CustomerName"]);
            // Only a nonzero count is required; the exact number of DataChanged events is not
            // fixed.
            Assert.NotEqual(0, changes);
        }

        [Fact]
        public void LeavingTheBoxTakesTheRowMatchedExactlyAndReadingAMissOrTextWithoutASourceClearsBoxAndValue()
        {
            UltraDataLookup lookup = new UltraDataLookup();
            lookup.LookupSource = Source();
            Form host = Ui.Host(lookup);
            // A second box gives focus somewhere to go, so the lookup's box loses focus; DoEvents
            // lets the focus messages run before the assertions.
            TextBox other = new TextBox();
            other.Top = 100;
            host.Controls.Add(other);
            TextBox box = Box(lookup);

            box.Focus();
            box.Text = "Asha Rani";
            other.Focus();
            Application.DoEvents();

            Assert.True(lookup.IsValid);
            Assert.Equal(2, lookup.SelectedRow["CustomerID"]);
            Assert.Equal(2, lookup.Value);

            // Ash is a prefix of two names but matches neither exactly.
            box.Text = "Ash";

            // DisplayText is read first, and the box, value and row are checked after it, so the
            // emptying is what that read left.
            Assert.Null(lookup.DisplayText);
            Assert.Equal("", box.Text);
            Assert.Null(lookup.Value);
            Assert.Null(lookup.SelectedRow);
            Assert.False(lookup.IsValid);

            // Without a source no row can match, so the text Asha is cleared and the value stays
            // null.
            lookup.LookupSource = null;
            box.Text = "Asha";
            Assert.Null(lookup.Value);
            Assert.Equal("", box.Text);
        }

        [Fact]
        public void TypedTextIsMatchedAsQuotedTextAsANumberOrAsAWholeDayByTheDisplayColumnsType()
        {
            string boxText;
            // O'Neil matches as quoted text, id 1; 7 matches Code as a number, giving Smith, id 2.
            Assert.Equal(1, Match("Name", "O'Neil", out boxText));
            Assert.Equal("O'Neil", boxText);
            Assert.Equal(2, Match("Code", "7", out boxText));
            // 09:00 on 5 March matches O'Neil's 14:30 that day, so only the day is compared.
            Assert.Equal(1, Match("Born", "2020-03-05 09:00", out boxText));

            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // Under fr-FR, 05/03/2020 reads day first as 5 March and matches O'Neil; a month-first
            // culture would read it as 3 May.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("fr-FR");
            try
            {
                Assert.Equal(1, Match("Born", "05/03/2020", out boxText));
            }
            finally
            {
                // The thread's culture is put back even when the assertion fails, so later tests
                // parse dates as before.
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ABooleanDisplayColumnMatchesOnlyTrueOrFalseInAnyCase()
        {
            string boxText;
            Assert.Equal(1, Match("Active", "true", out boxText));
            Assert.Equal(2, Match("Active", "FALSE", out boxText));
            // yes is neither true nor false, so nothing matches and the box is emptied.
            Assert.Null(Match("Active", "yes", out boxText));
            Assert.Equal("", boxText);
        }

        [Fact]
        public void SettingValueShowsTheRowWithThatValueAndNullNoMatchOrClearTextEmptiesTheControl()
        {
            UltraDataLookup lookup = Lookup(Source());

            lookup.Value = 3;

            Assert.Equal("Bala", Box(lookup).Text);
            Assert.True(lookup.IsValid);
            Assert.Equal("Bala", lookup.SelectedRow["CustomerName"]);

            // Value 99 has no row, so the box, SelectedRow and Value all end empty.
            lookup.Value = 99;

            Assert.Equal("", Box(lookup).Text);
            Assert.Null(lookup.SelectedRow);
            Assert.Null(lookup.Value);

            // A valid value is set first, so setting null has a row to clear.
            lookup.Value = 3;
            lookup.Value = null;

            Assert.Equal("", Box(lookup).Text);
            Assert.Null(lookup.SelectedRow);
            Assert.False(lookup.IsValid);

            lookup.Value = 1;
            // ClearText empties the box and also drops the row and the value.
            lookup.ClearText();

            Assert.Equal("", Box(lookup).Text);
            Assert.Null(lookup.SelectedRow);
            Assert.Null(lookup.Value);
        }

        [Fact]
        public void SearchRaisesButtonClickFirstThenShowsTheCaptionedFormFilteredToTheTypedText()
        {
            // No source is given yet; the ButtonClick handler supplies one, so the form can only
            // show rows if that event runs before the form opens.
            UltraDataLookup lookup = Lookup(null);
            // Starts true, so only a handler that ran while no lookup form was visible turns it
            // false.
            bool formOpenAtButtonClick = true;
            lookup.ButtonClick += (s, e) =>
            {
                formOpenAtButtonClick = Application.OpenForms.OfType<UltraLookupForm>().Any(form => form.Visible);
                LookupSource source = Source();
                // Only the Date column is listed, captioned Since, and the form is expected to
                // format it as dd/MM/yyyy.
                source.DataColumns = new Columns { new Column { Name = "Date", Caption = "Since" } };
                lookup.LookupSource = source;
            };
            Box(lookup).Text = "a";
            string caption = null, records = null, dateFormat = null;
            string[] names = null;

            Ui.WhenDialogOpens(dialog =>
            {
                caption = dialog.Text;
                names = Names(Grid(dialog));
                records = Ui.Find<Label>(dialog, "lblRecords").Text;
                dateFormat = Grid(dialog).DisplayLayout.Bands[0].Columns["Date"].Format;
            });
            // ClickSerchButton opens the form as pressing the button does, with the ButtonClick
            // handler running first.
            lookup.ClickSerchButton();

            Assert.False(formOpenAtButtonClick);
            Assert.Equal("Customers", caption);
            // Typed a keeps Asha and Asha Rani and drops Bala, and the record label counts those
            // two.
            Assert.Equal(new[] { "Asha", "Asha Rani" }, names);
            Assert.Equal("2 Records.", records);
            Assert.Equal("dd/MM/yyyy", dateFormat);
        }

        [Fact]
        public void DoubleClickingARowChoosesIt()
        {
            UltraDataLookup lookup = Lookup(Source());

            // Double-clicking row 2, Bala, chooses it without OK being pressed.
            InDialog(lookup, dialog => Ui.DoubleClick(Grid(dialog), 2, "CustomerName"));

            Assert.Equal("Bala", Box(lookup).Text);
            Assert.Equal(3, lookup.Value);
            Assert.Equal("Bala", lookup.SelectedRow["CustomerName"]);
        }

        [Fact]
        public void OkWithAnActiveRowThatIsNotSelectedWarnsAndKeepsTheFormOpen()
        {
            UltraDataLookup lookup = Lookup(Source());
            bool warned = false, openAfterOk = false;

            InDialog(lookup, dialog =>
            {
                UltraGrid grid = Grid(dialog);
                // The active row is set without selecting it; a second timer, armed before OK,
                // catches the warning box, records that it opened and closes it.
                grid.ActiveRow = grid.Rows[1];
                Ui.WhenDialogOpens(message => warned = true);
                Ui.Press(dialog, "btnOk");
                // OK returns with the form still visible, and Cancel then closes it, leaving the
                // box empty.
                openAfterOk = dialog.Visible;
                Ui.Press(dialog, "btnCancel");
            });

            Assert.True(warned);
            Assert.True(openAfterOk);
            Assert.Equal("", Box(lookup).Text);
            Assert.Null(lookup.SelectedRow);
        }

        [Fact]
        public void CancelAndEscapeCloseTheFormWithoutChangingTheBox()
        {
            UltraDataLookup lookup = Lookup(Source());
            // Asha is chosen first; changes are counted from here, so Cancel and Escape must leave
            // both the choice and the count untouched.
            InDialog(lookup, dialog =>
            {
                Ui.Click(Grid(dialog), 0, "CustomerName");
                Ui.Press(dialog, "btnOk");
            });
            int changes = 0;
            lookup.DataChanged += (s, e) => changes++;
            bool closedByEscape = false;

            InDialog(lookup, dialog =>
            {
                Ui.Click(Grid(dialog), 1, "CustomerName");
                Ui.Press(dialog, "btnCancel");
            });
            InDialog(lookup, dialog =>
            {
                Ui.Click(Grid(dialog), 1, "CustomerName");
                // OnKeyDown is protected, so reflection delivers Escape to the form itself.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(dialog, new object[] { new KeyEventArgs(Keys.Escape) });
                closedByEscape = !dialog.Visible;
            });

            Assert.True(closedByEscape);
            Assert.Equal(0, changes);
            Assert.True(lookup.IsValid);
            Assert.Equal("Asha", Box(lookup).Text);
            Assert.Equal(1, lookup.Value);
            Assert.Equal("Asha", lookup.SelectedRow["CustomerName"]);
        }

        [Fact]
        public void FilterToggleOnAllowsFilteringAndOffClearsEveryFilterAndActivatesTheFirstRow()
        {
            UltraDataLookup lookup = Lookup(Source());
            // Asha opens the form narrowed to Asha and Asha Rani; row 1, Asha Rani, is clicked
            // before the toggle.
            Box(lookup).Text = "Asha";
            DefaultableBoolean filteringOn = DefaultableBoolean.Default, filteringOff = DefaultableBoolean.Default;
            string[] namesOff = null;
            string activeOff = null;

            InDialog(lookup, dialog =>
            {
                UltraGrid grid = Grid(dialog);
                CheckBox toggle = Ui.Find<CheckBox>(dialog, "uchkAllowFilter");
                Ui.Click(grid, 1, "CustomerName");
                toggle.Checked = true;
                filteringOn = grid.DisplayLayout.Override.AllowRowFiltering;
                toggle.Checked = false;
                filteringOff = grid.DisplayLayout.Override.AllowRowFiltering;
                namesOff = Names(grid);
                activeOff = grid.ActiveRow.Cells["CustomerName"].Text;
                Ui.Press(dialog, "btnCancel");
            });

            Assert.Equal(DefaultableBoolean.True, filteringOn);
            Assert.Equal(DefaultableBoolean.False, filteringOff);
            // Turning filtering off shows all three customers and makes Asha, the first row,
            // active, although Asha Rani had been clicked.
            Assert.Equal(new[] { "Asha", "Asha Rani", "Bala" }, namesOff);
            Assert.Equal("Asha", activeOff);
        }

        [Fact]
        public void DetailViewFieldShowsThatFieldOfTheActiveRowAndWithoutOneThePaneIsHidden()
        {
            bool paneWithField = false, paneWithoutField = true;
            string caption = null, detail = null;
            // The form is used on its own, without a lookup box; empty LookupText leaves all three
            // rows in the grid.
            using (UltraLookupForm form = new UltraLookupForm())
            {
                form.LookupSource = Source();
                form.LookupText = "";
                form.DetailViewField = "City";
                form.DetailViewCaption = "Lives in";
                Ui.WhenDialogOpens(dialog =>
                {
                    paneWithField = Ui.Find<Panel>(dialog, "PaneDetailView").Visible;
                    caption = Ui.Find<Label>(dialog, "lblDetailViewCaption").Text;
                    // Row 2 is Bala, whose City is Chennai, so the detail box follows the clicked
                    // row.
                    Ui.Click(Grid(dialog), 2, "CustomerName");
                    detail = Ui.Find<TextBox>(dialog, "txtDetailView").Text;
                });
                form.ShowDialog();
            }
            using (UltraLookupForm form = new UltraLookupForm())
            {
                form.LookupSource = Source();
                // Without DetailViewField the detail pane is expected hidden.
                Ui.WhenDialogOpens(dialog => paneWithoutField = Ui.Find<Panel>(dialog, "PaneDetailView").Visible);
                form.ShowDialog();
            }

            Assert.True(paneWithField);
            Assert.Equal("Lives in", caption);
            Assert.Equal("Chennai", detail);
            Assert.False(paneWithoutField);
        }
    }
}
