/*
 * Tests the two-level tick filter. Its parent table holds regions and its child table cities,
 * joined by RegionID, and the child table carries a boolean Select column. Each dialog test arms
 * Ui.WhenDialogOpens before pressing the filter's button. The timer's action then clicks grid
 * cells and presses OK or Cancel inside the modal dialog. Assertions read the summary text box,
 * the DataChanged count and the Select values, both in the dialog's grids and in the tables the
 * filter holds before and after the dialog.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Bralerio.Shared;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace Bralerio.Windows.Forms.InfragisticsExtended.Tests
{
    public class UltraDataFilterTests
    {
        private static DataTable Regions()
        {
            // The regions table has no Select column; any Select column on the parent side comes
            // from the filter.
            return Ui.Table(new[] { "RegionID", "RegionName" }, new[] { typeof(int), typeof(string) },
                new object[] { 1, "North" }, new object[] { 2, "South" });
        }

        private static DataTable Cities()
        {
            // There are two cities per region, in region order, so the Select column reads as four
            // values: ticking North, region 1, gives true, true, false, false.
            return Ui.Table(new[] { "RegionID", "CityName", "Select" }, new[] { typeof(int), typeof(string), typeof(bool) },
                new object[] { 1, "Delhi", false }, new object[] { 1, "Agra", false },
                new object[] { 2, "Chennai", false }, new object[] { 2, "Madurai", false });
        }

        private static UltraDataFilter Filter(DataTable parents, DataTable children)
        {
            UltraDataFilter filter = new UltraDataFilter();
            // A null parent table builds a filter with the child grid only, as the select-all and
            // MaxLength tests use.
            if (parents != null)
            {
                filter.ParentSource = new FilterSource { DataSource = parents, RefrenceKeyColumn = "RegionID", Caption = "Regions" };
            }
            // Both sources name RegionID as the column that ties a city to its region.
            filter.ChildSource = new FilterSource { DataSource = children, RefrenceKeyColumn = "RegionID", Caption = "Cities" };
            filter.DisplayMember = "CityName";
            return filter;
        }

        /// <summary>Opens the dialog through "..." and lets the action work in it.</summary>
        private static void InDialog(UltraDataFilter filter, Action<Form> action)
        {
            // The timer is armed first because the press does not return until the modal dialog
            // closes, and only the timer's action can work inside it.
            Ui.WhenDialogOpens(action);
            Ui.Press(filter, "btnShow");
        }

        [Fact]
        public void TickingAParentChoosesItsChildrenAndOkShowsThem()
        {
            DataTable cities = Cities();
            UltraDataFilter filter = Filter(Regions(), cities);
            int changes = 0;
            filter.DataChanged += (s, e) => changes++;
            Ui.Host(filter);

            InDialog(filter, dialog =>
            {
                Assert.True(Ui.Find<UltraGrid>(dialog, "grdParent").Visible);
                Assert.Equal("Regions", Ui.Find<Label>(dialog, "lblParentCaption").Text);
                // Row 0 of the parent grid is North, whose cities are Delhi and Agra.
                Ui.Click(Ui.Find<UltraGrid>(dialog, "grdParent"), 0, "Select");
                Ui.Press(dialog, "btnOk");
            });

            // The ticked cities are joined by CityName with a comma and a space.
            Assert.Equal("Delhi, Agra", Ui.Find<TextBox>(filter, "txtDisplay").Text);
            Assert.Equal(1, changes);
            Assert.Equal(true, filter.ParentSource.DataSource.Rows[0]["Select"]);
            // After OK the filter holds a different child table from the caller's; Select("", "")
            // then lists its rows in order, with both North cities ticked.
            Assert.NotSame(cities, filter.ChildSource.DataSource);
            Assert.Equal(new object[] { true, true, false, false }, Array.ConvertAll(filter.ChildSource.DataSource.Select("", ""), r => r["Select"]));
        }

        [Fact]
        public void AParentTickTicksAndThenClearsAllItsChildren()
        {
            UltraDataFilter filter = Filter(Regions(), Cities());
            Ui.Host(filter);

            InDialog(filter, dialog =>
            {
                UltraGrid parents = Ui.Find<UltraGrid>(dialog, "grdParent");
                UltraGrid children = Ui.Find<UltraGrid>(dialog, "grdChild");
                Ui.Click(parents, 1, "Select");
                // Ticking South, row 1, ticks Chennai and Madurai, the third and fourth children.
                Assert.Equal(new object[] { false, false, true, true }, SelectColumn(children));
                Ui.Click(parents, 1, "Select");
                // The second click unticks the parent and every one of its children.
                Assert.Equal(new object[] { false, false, false, false }, SelectColumn(children));
                Assert.Equal(false, parents.Rows[1].Cells["Select"].Value);
            });
        }

        [Fact]
        public void UntickingAChildUnticksItsParentWhileTickingOneLeavesItAlone()
        {
            UltraDataFilter filter = Filter(Regions(), Cities());
            Ui.Host(filter);

            InDialog(filter, dialog =>
            {
                UltraGrid parents = Ui.Find<UltraGrid>(dialog, "grdParent");
                UltraGrid children = Ui.Find<UltraGrid>(dialog, "grdChild");
                Ui.Click(parents, 0, "Select");
                // Ticking North ticks Delhi and Agra; unticking Agra, child row 1, leaves Delhi
                // ticked but unticks North.
                Ui.Click(children, 1, "Select");
                Assert.Equal(new object[] { true, false, false, false }, SelectColumn(children));
                Assert.Equal(false, parents.Rows[0].Cells["Select"].Value);

                Ui.Click(children, 1, "Select");
                // Ticking Agra again does not tick North back, even though both of its cities are
                // ticked again.
                Assert.Equal(true, children.Rows[1].Cells["Select"].Value);
                Assert.Equal(false, parents.Rows[0].Cells["Select"].Value);
            });
        }

        [Fact]
        public void SelectAllAndShowOnlySelectedWorkOnTheChildGrid()
        {
            UltraDataFilter filter = Filter(null, Cities());
            filter.MaxLength = 10;
            Ui.Host(filter);

            InDialog(filter, dialog =>
            {
                Assert.False(Ui.Find<Panel>(dialog, "pnlParent").Visible);
                // Without a parent the parent panel is hidden and the child panel moves to its
                // place.
                Assert.Equal(Ui.Find<Panel>(dialog, "pnlParent").Location, Ui.Find<Panel>(dialog, "pnlChild").Location);
                UltraGrid children = Ui.Find<UltraGrid>(dialog, "grdChild");
                CheckBox selectAll = Ui.Find<CheckBox>(dialog, "chkChildSelectAll");
                CheckBox onlySelected = Ui.Find<CheckBox>(dialog, "chkShowSelected");

                selectAll.Checked = true;
                Assert.Equal(new object[] { true, true, true, true }, SelectColumn(children));
                selectAll.Checked = false;
                Assert.Equal(new object[] { false, false, false, false }, SelectColumn(children));

                // Child row 2 is Chennai; with only ticked rows shown it is the grid's single row,
                // and all four rows return when the box is cleared.
                Ui.Click(children, 2, "Select");
                onlySelected.Checked = true;
                Assert.Equal(1, children.Rows.Count);
                Assert.Equal("Chennai", children.Rows[0].Cells["CityName"].Value);
                onlySelected.Checked = false;
                Assert.Equal(4, children.Rows.Count);

                selectAll.Checked = true;
                Ui.Press(dialog, "btnOk");
            });

            // With MaxLength 10, Delhi (5 characters) fits, Delhi, Agra reaches 11 and passes the
            // limit, and the two remaining cities show only as ", ...".
            Assert.Equal("Delhi, Agra, ...", Ui.Find<TextBox>(filter, "txtDisplay").Text);
        }

        [Fact]
        public void UntickingAChildUnderShowOnlySelectedUnticksItsOwnParent()
        {
            UltraDataFilter filter = Filter(Regions(), Cities());
            Ui.Host(filter);

            InDialog(filter, dialog =>
            {
                UltraGrid parents = Ui.Find<UltraGrid>(dialog, "grdParent");
                UltraGrid children = Ui.Find<UltraGrid>(dialog, "grdChild");
                Ui.Click(parents, 1, "Select");
                Ui.Find<CheckBox>(dialog, "chkShowSelected").Checked = true;
                // With only South's cities shown, grid row 0 is Chennai, not Delhi, and unticking
                // it must untick South, parent row 1, so the parent is found from the child's key
                // rather than its grid position.
                Ui.Click(children, 0, "Select");
                Assert.Equal(false, parents.Rows[1].Cells["Select"].Value);
            });
        }

        [Fact]
        public void CancelLeavesTheCallersTablesAndTheBoxUntouched()
        {
            DataTable cities = Cities();
            DataTable regions = Regions();
            UltraDataFilter filter = Filter(regions, cities);
            cities.Rows[2]["Select"] = true;
            // Chennai is ticked on the caller's table and ResolveData shows it, so the box has
            // text before the dialog opens.
            filter.ResolveData();
            int changes = 0;
            filter.DataChanged += (s, e) => changes++;
            Ui.Host(filter);

            InDialog(filter, dialog =>
            {
                Ui.Click(Ui.Find<UltraGrid>(dialog, "grdParent"), 0, "Select");
                Ui.Press(dialog, "btnCancel");
            });

            // After Cancel the filter still holds the caller's own tables, with only Chennai
            // ticked.
            Assert.Same(cities, filter.ChildSource.DataSource);
            Assert.Single(cities.Select("Select = true"));
            Assert.Same(regions, filter.ParentSource.DataSource);
            // Regions() makes no Select column, so this expects one on the caller's regions table,
            // still false after the cancelled tick on North.
            Assert.Equal(false, regions.Rows[0]["Select"]);
            Assert.Equal("Chennai", Ui.Find<TextBox>(filter, "txtDisplay").Text);
            Assert.Equal(0, changes);
        }

        [Fact]
        public void ResolveDataListsTheTickedChildrenAndMarksACutAfterMaxLength()
        {
            DataTable cities = Cities();
            UltraDataFilter filter = Filter(null, cities);
            filter.MaxLength = 10;
            cities.Rows[0]["Select"] = true;
            filter.ResolveData();
            Assert.Equal("Delhi", Ui.Find<TextBox>(filter, "txtDisplay").Text);

            foreach (DataRow row in cities.Rows)
            {
                row["Select"] = true;
            }
            filter.ResolveData();
            Assert.Equal("Delhi, Agra, ...", Ui.Find<TextBox>(filter, "txtDisplay").Text);
        }

        [Fact]
        public void AStringKeyWithAQuoteFindsItsChildren()
        {
            // The apostrophe in O'Hare is the quote character of DataTable filter expressions; the
            // children are listed in the opposite order to the parents, so false, true shows that
            // the tick follows the key.
            DataTable parents = Ui.Table(new[] { "RegionID", "RegionName" }, new[] { typeof(string), typeof(string) },
                new object[] { "O'Hare", "Airport" }, new object[] { "Loop", "Centre" });
            DataTable children = Ui.Table(new[] { "RegionID", "CityName", "Select" }, new[] { typeof(string), typeof(string), typeof(bool) },
                new object[] { "Loop", "Wacker", false }, new object[] { "O'Hare", "Terminal 1", false });
            UltraDataFilter filter = Filter(parents, children);
            Ui.Host(filter);

            InDialog(filter, dialog =>
            {
                Ui.Click(Ui.Find<UltraGrid>(dialog, "grdParent"), 0, "Select");
                Assert.Equal(new object[] { false, true }, SelectColumn(Ui.Find<UltraGrid>(dialog, "grdChild")));
            });
        }

        private static object[] SelectColumn(UltraGrid grid)
        {
            // Reads the rows the grid shows at that moment, so a filter on the grid shortens the
            // array.
            object[] values = new object[grid.Rows.Count];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = grid.Rows[i].Cells["Select"].Value;
            }
            return values;
        }
    }
}
