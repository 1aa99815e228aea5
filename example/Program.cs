/*
 * Builds and shows a demo window holding one of each library control, each fed from small
 * in-memory tables. CreateWindow makes the form, builds two-column tables with Table, and wraps
 * some of them as list sources with List. It then sets each control's sources and captions. Place
 * adds a caption label beside four of the controls, while the phone and address boxes are placed
 * directly by location. Main runs the finished form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Bralerio.Shared;
using Bralerio.Windows.Forms.InfragisticsExtended;

namespace Bralerio.Example
{
    /// <summary>
    /// One window that holds each control of the library, fed with small tables.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Windows Forms needs the main thread in a single-threaded apartment for COM-based
        /// features such as the clipboard, drag and drop and common dialogs.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            // Shows the form and runs its message loop until the form is closed.
            Application.Run(CreateWindow());
        }

        public static Form CreateWindow()
        {
            Form form = new Form();
            form.Text = "Bralerio controls";
            form.ClientSize = new Size(900, 700);

            // Both tables carry RegionID, the column each filter source names as its key, so North
            // (1) links to Delhi and Agra and South (2) links to Chennai and Madurai.
            DataTable regions = Table("RegionID", typeof(int), "RegionName", typeof(string), 1, "North", 2, "South");
            DataTable cities = Table("RegionID", typeof(int), "CityName", typeof(string), 1, "Delhi", 1, "Agra", 2, "Chennai", 2, "Madurai");
            // DefaultValue is set only after the column is added, so it serves rows added later;
            // the loop below gives the four existing rows false instead of DBNull.
            cities.Columns.Add("Select", typeof(bool)).DefaultValue = false;
            foreach (DataRow row in cities.Rows) { row["Select"] = false; }
            UltraDataFilter dataFilter = new UltraDataFilter();
            dataFilter.ParentSource = new FilterSource { DataSource = regions, RefrenceKeyColumn = "RegionID", Caption = "Regions" };
            dataFilter.ChildSource = new FilterSource { DataSource = cities, RefrenceKeyColumn = "RegionID", Caption = "Cities" };
            dataFilter.DisplayMember = "CityName";
            dataFilter.FormCaption = "Choose cities";
            // Row at top 10 with a 250-pixel-wide control; each later Place call moves down by 30
            // to 40 pixels.
            Place(form, "UltraDataFilter", dataFilter, 10, 250);

            UltraDataLookup lookup = new UltraDataLookup();
            lookup.LookupSource = new LookupSource
            {
                DataSource = Table("CustomerID", typeof(int), "CustomerName", typeof(string), 1, "Asha", 2, "Arun", 3, "Bala"),
                DisplayMember = "CustomerName",
                ValueMember = "CustomerID",
                Caption = "Customers"
            };
            Place(form, "UltraDataLookup", lookup, 40, 250);

            UltraDateRange dateRange = new UltraDateRange();
            dateRange.DateRangeText = "Period";
            Place(form, "UltraDateRange", dateRange, 70, 400);

            DataTable funds = Table("FundID", typeof(int), "FundName", typeof(string), 1, "Growth", 2, "Income", 3, "Balanced", 4, "Liquid");
            funds.Columns.Add("Select", typeof(bool)).DefaultValue = false;
            // Same treatment as the cities table: the existing fund rows get false rather than
            // DBNull.
            foreach (DataRow row in funds.Rows) { row["Select"] = false; }
            UltraFilterButtonView filterButton = new UltraFilterButtonView();
            filterButton.DisplayMember = "FundName";
            filterButton.FilterTitle = "Funds";
            filterButton.ShowUpDownButton = true;
            filterButton.FilterDataSource = funds;
            Place(form, "UltraFilterButtonView", filterButton, 110, 250);

            UltraPhoneBox phoneBox = new UltraPhoneBox();
            phoneBox.PhoneBoxText = "Phone";
            // List takes the first column as the value and the second as the text shown, so
            // choosing India gives the value "91".
            phoneBox.CountrySource = List(Table("CountryCode", typeof(string), "CountryName", typeof(string), "91", "India", "44", "United Kingdom"));
            // The casts make the key values short, the same type as the ProviderID column.
            phoneBox.SeriveProviderSource = List(Table("ProviderID", typeof(short), "ProviderName", typeof(string), (short)1, "Airtel", (short)2, "Vodafone"));
            // This box and the address box skip Place, so they get no caption label and keep their
            // own width; they sit side by side below the labelled rows.
            phoneBox.Location = new Point(10, 150);
            form.Controls.Add(phoneBox);

            UltraAddressBox addressBox = new UltraAddressBox();
            addressBox.AddressBoxText = "Address";
            addressBox.DefaultCountryID = 1;
            addressBox.ShowLocation = true;
            addressBox.CountrySource = List(Table("CountryID", typeof(int), "CountryName", typeof(string), 1, "India", 2, "United Kingdom"));
            addressBox.StateSource = List(Table("StateID", typeof(int), "StateName", typeof(string), 1, "Kerala", 2, "Tamil Nadu"));
            addressBox.LocationSource = List(Table("LocationID", typeof(int), "LocationName", typeof(string), 1, "Head Office", 2, "Branch"));
            addressBox.Location = new Point(300, 150);
            form.Controls.Add(addressBox);
            return form;
        }

        /// <summary>
        /// The label sits at x 10, three pixels below the row top so its text lines up with the
        /// control. The control starts at x 170 with the given width and keeps its own height. For
        /// example, top 40 puts the label at y 43 and the control at y 40.
        /// </summary>
        private static void Place(Form form, string caption, Control control, int top, int width)
        {
            Label label = new Label();
            label.Text = caption;
            label.SetBounds(10, top + 3, 150, 20);
            form.Controls.Add(label);
            control.SetBounds(170, top, width, control.Height);
            form.Controls.Add(control);
        }

        /// <summary>A table of two columns; the values fill its rows, two at a time.</summary>
        private static DataTable Table(string keyName, Type keyType, string textName, Type textType, params object[] values)
        {
            DataTable table = new DataTable();
            table.Columns.Add(keyName, keyType);
            table.Columns.Add(textName, textType);
            // Values are read in pairs: for 1, "North", 2, "South", the loop runs with i = 0 and i
            // = 2 and adds the rows (1, North) and (2, South).
            for (int i = 0; i < values.Length; i += 2)
            {
                table.Rows.Add(values[i], values[i + 1]);
            }
            return table;
        }

        private static ListSource List(DataTable table)
        {
            // The column order from Table decides the roles: the first column becomes ValueMember
            // and the second DisplayMember.
            return new ListSource { DataSource = table, ValueMember = table.Columns[0].ColumnName, DisplayMember = table.Columns[1].ColumnName };
        }
    }
}
