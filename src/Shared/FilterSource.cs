using System.Data;

namespace Bralerio.Shared
{
    /// <summary>
    /// A table for the filter dialog, with the column that links parent and child rows, the grid's
    /// caption and its column settings.
    /// </summary>
    public class FilterSource
    {
        public DataTable DataSource { get; set; }

        public string RefrenceKeyColumn { get; set; }

        public string Caption { get; set; }

        public Columns DataColumns { get; set; }
    }
}
