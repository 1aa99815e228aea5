/*
 * Tests drive UltraFilterButtonView end to end: they open its selection dialog through the show
 * button, move fund rows between the available and selected grids, and confirm or cancel. They
 * then check the display box, the DataChanged count and the filtered strings built from the chosen
 * rows. Each test builds a four-row table whose bool Select column marks the chosen rows. One name
 * holds an apostrophe, to exercise the quoting of text values. Actions on the dialog are handed to
 * Ui.WhenDialogOpens before the button press that opens it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace Bralerio.Windows.Forms.InfragisticsExtended.Tests
{
    public class UltraFilterButtonViewTests
    {
        /// <summary>
        /// The rows are in order Growth, Income, Balanced and O'Neil, with IDs 1 to 4 and nothing
        /// selected. The row indexes the tests click refer to this order as it stands at the time
        /// of each click.
        /// </summary>
        private static DataTable Funds()
        {
            return Ui.Table(new[] { "FundID", "FundName", "Select" }, new[] { typeof(int), typeof(string), typeof(bool) },
                new object[] { 1, "Growth", false }, new object[] { 2, "Income", false },
                new object[] { 3, "Balanced", false }, new object[] { 4, "O'Neil", false });
        }

        private static UltraFilterButtonView View(DataTable funds)
        {
            UltraFilterButtonView view = new UltraFilterButtonView();
            view.DisplayMember = "FundName";
            view.FilterTitle = "Funds";
            view.FilterDataSource = funds;
            Ui.Host(view);
            return view;
        }

        private static void InDialog(UltraFilterButtonView view, Action<Form> action)
        {
            // The action is registered before the press, because the press opens the dialog and
            // the action has to be waiting for it.
            Ui.WhenDialogOpens(action);
            Ui.Press(view, "btnShow");
        }

        private static string Text(Control root, string name)
        {
            return Ui.Find<Control>(root, name).Text;
        }

        [Fact]
        public void MovingRowsAcrossAndOkShowsTheChosenNames()
        {
            DataTable funds = Funds();
            UltraFilterButtonView view = View(funds);
            int changes = 0;
            view.DataChanged += (s, e) => changes++;

            InDialog(view, dialog =>
            {
                Assert.Equal("Funds Selection", dialog.Text);
                Assert.Equal("Funds Available", Text(dialog, "lblAvailableGridcaption"));
                Assert.Equal("4 records available", Text(dialog, "lblAvailableRecords"));
                UltraGrid available = Ui.Find<UltraGrid>(dialog, "ugAvailable");
                // Row 0 here is Growth. After it moves, the available rows are Income, Balanced
                // and O'Neil, so row 1 in the double-click is Balanced.
                Ui.Click(available, 0, "FundName");
                Ui.Press(dialog, "uBtnMoveSelected");
                Ui.DoubleClick(available, 1, "FundName");
                Assert.Equal("2 records available", Text(dialog, "lblAvailableRecords"));
                Assert.Equal("2 records selected", Text(dialog, "lblSelectedRecords"));
                Ui.Press(dialog, "btnOk");
            });

            // One confirmed OK raises DataChanged once, whatever number of rows were moved.
            Assert.Equal("Growth, Balanced", Text(view, "txtDisplay"));
            Assert.Equal(1, changes);
            Assert.Equal("'Growth','Balanced'", view.GetFilteredString("FundName"));
            // The unchosen IDs are Income's and O'Neil's. They are joined without quotes because
            // FundID is an int column.
            Assert.Equal("2,4", view.GetNonFilteredString("FundID"));
            // The table passed in keeps every Select flag false after OK, so the choice is
            // recorded somewhere other than that table.
            Assert.Empty(funds.Select("Select = true"));
        }

        [Fact]
        public void RemoveSelectedAndTheAllButtonsMoveRowsBackAndForth()
        {
            UltraFilterButtonView view = View(Funds());

            InDialog(view, dialog =>
            {
                UltraGrid selected = Ui.Find<UltraGrid>(dialog, "ugSelected");
                Ui.Press(dialog, "uBtnMoveAll");
                Assert.Equal("0 records available", Text(dialog, "lblAvailableRecords"));
                Assert.Equal("4 records selected", Text(dialog, "lblSelectedRecords"));

                // After Move All the selected order is Growth, Income, Balanced, O'Neil. Removing
                // row 1 takes out Income, and the double-click on row 0 then takes out Growth.
                Ui.Click(selected, 1, "FundName");
                Ui.Press(dialog, "uBtnRemoveSelected");
                Ui.DoubleClick(selected, 0, "FundName");
                Assert.Equal("2 records selected", Text(dialog, "lblSelectedRecords"));
                Assert.Equal(new[] { "Balanced", "O'Neil" }, Names(selected));

                Ui.Press(dialog, "uBtnRemoveAll");
                Assert.Equal("4 records available", Text(dialog, "lblAvailableRecords"));
                Assert.Equal("0 records selected", Text(dialog, "lblSelectedRecords"));
            });
        }

        [Fact]
        public void MoveAllTakesOnlyTheRowsTheFilterLetsThroughAndClearingTheFilterBringsAllBack()
        {
            UltraFilterButtonView view = View(Funds());

            InDialog(view, dialog =>
            {
                UltraGrid available = Ui.Find<UltraGrid>(dialog, "ugAvailable");
                Ui.Find<CheckBox>(dialog, "uchkAllowFilter").Checked = true;
                // Filter box 1 sits over FundName. The text n keeps the names containing an n,
                // which hides only Growth.
                FilterRowBox(available, 1).Text = "n";
                Assert.Equal(new[] { "Income", "Balanced", "O'Neil" }, Names(available));

                // Move All takes only the three rows the filter shows, so once the filter is
                // switched off Growth is the single row left available.
                Ui.Press(dialog, "uBtnMoveAll");
                Assert.Equal(new[] { "Income", "Balanced", "O'Neil" }, Names(Ui.Find<UltraGrid>(dialog, "ugSelected")));

                Ui.Find<CheckBox>(dialog, "uchkAllowFilter").Checked = false;
                Assert.Equal(new[] { "Growth" }, Names(available));
                Assert.Equal("1 records available", Text(dialog, "lblAvailableRecords"));
            });
        }

        [Fact]
        public void MaxSelectedRefusesAMovePastTheCapWithAMessageAndMoveAllStopsThere()
        {
            UltraFilterButtonView view = View(Funds());
            view.MaxSelected = 2;
            bool messageShown = false;

            InDialog(view, dialog =>
            {
                UltraGrid available = Ui.Find<UltraGrid>(dialog, "ugAvailable");
                Ui.Click(available, 0, "FundName");
                Ui.Press(dialog, "uBtnMoveSelected");
                Ui.Click(available, 0, "FundName");
                Ui.Press(dialog, "uBtnMoveSelected");
                // A fresh handler is set before the third move, because this move is the one that
                // should open a message dialog.
                Ui.WhenDialogOpens(message => messageShown = true);
                Ui.Click(available, 0, "FundName");
                Ui.Press(dialog, "uBtnMoveSelected");
                Assert.True(messageShown);
                Assert.Equal("2 records selected", Text(dialog, "lblSelectedRecords"));

                Ui.Press(dialog, "uBtnRemoveAll");
                messageShown = false;
                Ui.WhenDialogOpens(message => messageShown = true);
                // Move All, starting from no selection, also shows the message and fills the
                // selection only up to the cap of 2.
                Ui.Press(dialog, "uBtnMoveAll");
                Assert.True(messageShown);
                Assert.Equal("2 records selected", Text(dialog, "lblSelectedRecords"));
            });
        }

        /// <summary>The selected grid's filter hides rows from view only, so OK keeps every chosen row in its order.</summary>
        [Fact]
        public void UpAndDownReorderTheSelectedRowsAndOkKeepsThatOrderWhateverTheSelectedGridsFilterShows()
        {
            UltraFilterButtonView view = View(Funds());
            view.ShowUpDownButton = true;

            InDialog(view, dialog =>
            {
                Panel upDown = Ui.Find<Panel>(dialog, "pnlUpDownButton");
                Assert.True(upDown.Visible);
                // The button's bounds are in the panel's coordinates, so this checks that the up
                // button lies inside the panel.
                Assert.True(upDown.ClientRectangle.Contains(Ui.Find<Button>(dialog, "uBtnMoveUp").Bounds));
                UltraGrid selected = Ui.Find<UltraGrid>(dialog, "ugSelected");
                Ui.Press(dialog, "uBtnMoveAll");
                // Row 2 is Balanced. Two moves up give Balanced, Growth, Income, O'Neil. Row 2 is
                // then Income, and one move down puts it last.
                Ui.Click(selected, 2, "FundName");
                Ui.Press(dialog, "uBtnMoveUp");
                Ui.Press(dialog, "uBtnMoveUp");
                Ui.Click(selected, 2, "FundName");
                Ui.Press(dialog, "uBtnMoveDown");
                Assert.Equal(new[] { "Balanced", "Growth", "O'Neil", "Income" }, Names(selected));
                Ui.Find<CheckBox>(dialog, "uchkAllowFilterChild").Checked = true;
                Assert.Equal(new[] { "Balanced", "Growth", "O'Neil", "Income" }, Names(selected));
                // The n filter hides Growth from view only. The selected grid still holds all four
                // rows.
                FilterRowBox(selected, 1).Text = "n";
                Assert.Equal(new[] { "Balanced", "O'Neil", "Income" }, Names(selected));
                Ui.Press(dialog, "btnOk");
            });

            DataView chosen = view.SelectedGridView;
            Assert.Equal(4, chosen.Count);
            Assert.Equal(new[] { "Balanced", "Growth", "O'Neil", "Income" },
                new[] { chosen[0]["FundName"], chosen[1]["FundName"], chosen[2]["FundName"], chosen[3]["FundName"] });
            // All four rows are chosen, so the box shows the all-selected text rather than the
            // names.
            Assert.Equal("[All Funds selected]", Text(view, "txtDisplay"));
        }

        [Fact]
        public void WithoutShowUpDownButtonTheDialogHidesTheUpDownPanel()
        {
            UltraFilterButtonView view = View(Funds());

            InDialog(view, dialog => Assert.False(Ui.Find<Panel>(dialog, "pnlUpDownButton").Visible));
        }

        [Fact]
        public void TheBoxShowsAllSelectedACountOrTheNamesUpToMaxLengthWithTheFilteredColour()
        {
            DataTable funds = Funds();
            UltraFilterButtonView view = View(funds);
            TextBox box = Ui.Find<TextBox>(view, "txtDisplay");
            // Before any choice is made, the box reads as if every fund were selected.
            Assert.Equal("[All Funds selected]", box.Text);

            funds.Rows[0]["Select"] = true;
            funds.Rows[2]["Select"] = true;
            // The view tells the control which rows are chosen. ResolveData then rebuilds the box
            // from it.
            view.SelectedGridView = new DataView(funds, "Select = true", "", DataViewRowState.CurrentRows);
            view.MaxLength = 10;
            view.ResolveData();
            // With MaxLength at 10, both names still appear in full in the box.
            Assert.Equal("Growth, Balanced", box.Text);
            Assert.Equal(view.FilteredColour, ((Infragistics.Win.UltraWinEditors.UltraTextEditor)box).Appearance.BackColor);

            view.DisplayStyle = UltraFilterButtonView.DataDisplayStyle.RecordCount;
            view.ResolveData();
            // The record-count style names how many rows are chosen out of the table's total, here
            // 2 of 4.
            Assert.Equal("2 of 4 Funds selected", box.Text);

            foreach (DataRow row in funds.Rows)
            {
                row["Select"] = true;
            }
            // Once every row is flagged, the text returns to the all-selected form, and the back
            // colour is no longer the filtered colour.
            view.ResolveData();
            Assert.Equal("[All Funds selected]", box.Text);
            Assert.Equal(Color.Transparent, ((Infragistics.Win.UltraWinEditors.UltraTextEditor)box).Appearance.BackColor);
        }

        [Fact]
        public void CancelAndEscapeChangeNothingAndRaiseNothing()
        {
            DataTable funds = Funds();
            UltraFilterButtonView view = View(funds);
            int changes = 0;
            view.DataChanged += (s, e) => changes++;

            InDialog(view, dialog =>
            {
                Ui.Press(dialog, "uBtnMoveAll");
                // The first pass closes with the Cancel button and the second with Escape. Both
                // follow a Move All that would otherwise change the choice.
                Ui.Press(dialog, "btnCancel");
            });
            InDialog(view, dialog =>
            {
                Ui.Press(dialog, "uBtnMoveAll");
                typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(dialog, new object[] { new KeyEventArgs(Keys.Escape) });
            });

            // Neither pass raises DataChanged, swaps the data source or sets any Select flag.
            Assert.Equal(0, changes);
            Assert.Same(funds, view.FilterDataSource);
            Assert.Empty(funds.Select("Select = true"));
            Assert.Equal("[All Funds selected]", Text(view, "txtDisplay"));
        }

        [Fact]
        public void TheClearButtonOfStyle2ResetsEveryChoiceMadeWithUpAndDown()
        {
            DataTable funds = Funds();
            UltraFilterButtonView view = View(funds);
            view.ShowUpDownButton = true;
            // The clear button appears only once Style2 is set.
            Assert.False(Ui.Find<Button>(view, "btnClearFilter").Visible);
            view.Style = UltraFilterButtonView.ControlStyle.Style2;
            Assert.True(Ui.Find<Button>(view, "btnClearFilter").Visible);
            InDialog(view, dialog =>
            {
                // Balanced is picked before Growth, yet the box lists Growth first.
                Ui.DoubleClick(Ui.Find<UltraGrid>(dialog, "ugAvailable"), 2, "FundName");
                Ui.DoubleClick(Ui.Find<UltraGrid>(dialog, "ugAvailable"), 0, "FundName");
                Ui.Press(dialog, "btnOk");
            });
            Assert.Equal("Growth, Balanced", Text(view, "txtDisplay"));
            // The counter starts after OK, so only the clear button's event is counted.
            int changes = 0;
            view.DataChanged += (s, e) => changes++;

            Ui.Press(view, "btnClearFilter");

            Assert.Equal("[All Funds selected]", Text(view, "txtDisplay"));
            Assert.Equal(1, changes);
            Assert.Equal("", view.GetFilteredString("FundName"));
        }

        [Fact]
        public void FilteredStringsQuoteTextAndAreEmptyWithoutTableColumnOrRows()
        {
            DataTable funds = Funds();
            UltraFilterButtonView view = new UltraFilterButtonView();
            // With no table, with no row flagged and with an unknown column, the string is empty
            // in each case.
            Assert.Equal("", view.GetFilteredString("FundName"));
            view.FilterDataSource = funds;
            Assert.Equal("", view.GetFilteredString("FundName"));
            Assert.Equal("", view.GetFilteredString("NoSuchColumn"));

            funds.Rows[3]["Select"] = true;
            funds.Rows[0]["Select"] = true;
            // Values come back in table order, not in the order they were flagged. The apostrophe
            // in O'Neil is doubled inside its quotes.
            Assert.Equal("'Growth','O''Neil'", view.GetFilteredString("FundName"));
            Assert.Equal("'Income','Balanced'", view.GetNonFilteredString("FundName"));
            Assert.Equal("1,4", view.GetFilteredString("FundID"));

            // ClearText empties the box, and the filtered string is empty afterwards even though
            // the table's Select flags remain true.
            view.ClearText();
            Assert.Equal("", Text(view, "txtDisplay"));
            Assert.Equal("", view.GetFilteredString("FundID"));
        }

        /// <summary>The names the grid shows, in display order.</summary>
        private static string[] Names(UltraGrid grid)
        {
            // Only rows that pass the grid's filter and are not group-by rows are read, so hidden
            // rows are left out.
            return Array.ConvertAll(grid.Rows.GetFilteredInNonGroupByRows(), row => (string)row.Cells["FundName"].Value);
        }

        /// <summary>The box of the grid's filter row over the given shown column.</summary>
        private static TextBox FilterRowBox(UltraGrid grid, int column)
        {
            int found = 0;
            foreach (Control child in grid.Controls)
            {
                // The post-increment compares before it counts, so column 0 returns the first
                // TextBox child, column 1 the second, and so on. This depends on the grid's child
                // order.
                if (child is TextBox && found++ == column)
                {
                    return (TextBox)child;
                }
            }
            // Reached when the grid has fewer text boxes than the column asked for, such as when
            // its filter row is off.
            throw new InvalidOperationException("The grid shows no filter row.");
        }
    }
}
