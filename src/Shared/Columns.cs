using System.Collections.ObjectModel;

namespace Bralerio.Shared
{
    /// <summary>
    /// The settings of one grid column: a Width of zero or less keeps the grid's own width.
    /// </summary>
    public class Column
    {
        public string Name { get; set; }

        public string Caption { get; set; }

        public bool IsHidden { get; set; }

        public double Width { get; set; }
    }

    /// <summary>
    /// The column settings of a grid, in order.
    /// </summary>
    public class Columns : Collection<Column>
    {
    }
}
