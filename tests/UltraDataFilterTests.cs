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
            return Ui.Table(new[] { "RegionID", "RegionName" }, new[] { typeof(int), typeof(string) },
                new object[] { 1, "North" }, new object[] { 2, "South" });
        }

        private static DataTable Cities()
        {
            return Ui.Table(new[] { "RegionID", "CityName", "Select" }, new[] { typeof(int), typeof(string), typeof(bool) },
                new object[] { 1, "Delhi", false }, new object[] { 1, "Agra", false },
                new object[] { 2, "Chennai", false }, new object[] { 2, "Madurai", false });
        }

        private static UltraDataFilter Filter(DataTable parents, DataTable children)
        {
            UltraDataFilter filter = new UltraDataFilter();
            if (parents != null)
            {
                filter.ParentSource = new FilterSource { DataSource = parents, RefrenceKeyColumn = "RegionID", Caption = "Regions" };
            }
            filter.ChildSource = new FilterSource { DataSource = children, RefrenceKeyColumn = "RegionID", Caption = "Cities" };
            filter.DisplayMember = "CityName";
            return filter;
        }

        /// <summary>Opens the dialog through "..." and lets the action work in it.</summary>
        private static void InDialog(UltraDataFilter filter, Action<Form> action)
        {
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
                Ui.Click(Ui.Find<UltraGrid>(dialog, "grdParent"), 0, "Select");
                Ui.Press(dialog, "btnOk");
            });

            Assert.Equal("Delhi, Agra, ...", Ui.Find<TextBox>(filter, "txtDisplay").Text);
            Assert.Equal(1, changes);
            Assert.NotSame(cities, filter.ChildSource.DataSource);
            Assert.Equal(new object[] { true, true, false, false }, Array.ConvertAll(filter.ChildSource.DataSource.Select("", ""), r => r["Select"]));
        }
    }
}
