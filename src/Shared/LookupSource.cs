namespace Bralerio.Shared
{
    /// <summary>
    /// A list source for the lookup form, with the form's caption and the grid's column settings.
    /// </summary>
    public class LookupSource : ListSource
    {
        public string Caption { get; set; }

        public Columns DataColumns { get; set; }
    }
}
