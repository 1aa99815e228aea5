using System.Data;

namespace Bralerio.Shared
{
    /// <summary>
    /// A table offered as a list: the column shown to the user and the column that holds the value.
    /// </summary>
    public class ListSource
    {
        public DataTable DataSource { get; set; }

        public string DisplayMember { get; set; }

        public string ValueMember { get; set; }
    }
}
