using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Bralerio.Windows.Forms.InfragisticsExtended.Tests
{
    /// <summary>
    /// Drives the controls as a user would: hosts them on a shown form, answers modal dialogs from
    /// a timer started before they open, and clicks grid cells through the grid's mouse handlers.
    /// </summary>
    internal static class Ui
    {
        private static readonly System.Collections.Generic.List<Form> HostForms = new System.Collections.Generic.List<Form>();

        /// <summary>Shows the control on a form of its own, closed with the other hosts by the next test.</summary>
        public static Form Host(Control control)
        {
            HostForms.ForEach(open => open.Dispose());
            HostForms.Clear();
            Form form = new Form();
            HostForms.Add(form);
            form.ClientSize = new Size(700, 500);
            form.Controls.Add(control);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Runs the action on the next form that opens while the caller shows a dialog.</summary>
        public static void WhenDialogOpens(Action<Form> action)
        {
            int openForms = Application.OpenForms.Count;
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += (sender, e) =>
            {
                if (Application.OpenForms.Count <= openForms)
                {
                    return;
                }
                timer.Stop();
                timer.Dispose();
                Form dialog = Application.OpenForms[Application.OpenForms.Count - 1];
                try
                {
                    action(dialog);
                }
                finally
                {
                    if (dialog.Visible)
                    {
                        dialog.Close();
                    }
                }
            };
            timer.Start();
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true)[0];
        }

        public static void Press(Control root, string buttonName)
        {
            Find<Button>(root, buttonName).PerformClick();
        }

        /// <summary>A user's click on a grid cell: the mouse goes down on it, then the click.</summary>
        public static void Click(UltraGrid grid, int row, string key)
        {
            Call(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, CellPoint(grid, row, key).X, CellPoint(grid, row, key).Y, 0));
            Call(grid, "OnClick", EventArgs.Empty);
        }

        public static void DoubleClick(UltraGrid grid, int row, string key)
        {
            Call(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 2, CellPoint(grid, row, key).X, CellPoint(grid, row, key).Y, 0));
            Call(grid, "OnDoubleClick", EventArgs.Empty);
        }

        /// <summary>The middle of a cell: rows of 20 pixels below a 20-pixel header and the filter row when shown.</summary>
        private static Point CellPoint(UltraGrid grid, int row, string key)
        {
            UltraGridBand band = grid.DisplayLayout.Bands[0];
            int left = 0;
            foreach (UltraGridColumn column in band.Columns)
            {
                if (column.Key == key)
                {
                    break;
                }
                left += column.Hidden ? 0 : column.Width;
            }
            bool filterRow = (band.Override.AllowRowFiltering == Infragistics.Win.DefaultableBoolean.Default
                ? grid.DisplayLayout.Override.AllowRowFiltering : band.Override.AllowRowFiltering) == Infragistics.Win.DefaultableBoolean.True;
            return new Point(left + 5, (filterRow ? 40 : 20) + row * 20 + 10);
        }

        private static void Call(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }

        /// <summary>A table of columns given as name/type pairs, then rows of values.</summary>
        public static DataTable Table(string[] names, Type[] types, params object[][] rows)
        {
            DataTable table = new DataTable();
            for (int i = 0; i < names.Length; i++)
            {
                table.Columns.Add(names[i], types[i]);
            }
            foreach (object[] row in rows)
            {
                table.Rows.Add(row);
            }
            return table;
        }
    }
}
