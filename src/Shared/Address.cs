namespace Bralerio.Shared
{
    /// <summary>
    /// A postal address as the address box reads and writes it; an id of 0 means none chosen.
    /// </summary>
    public class Address
    {
        public string Line1 { get; set; }

        public string Line2 { get; set; }

        public string Line3 { get; set; }

        public string Line4 { get; set; }

        public string City { get; set; }

        public string StateOther { get; set; }

        public string PIN { get; set; }

        public int CountryID { get; set; }

        public int StateID { get; set; }

        public int LocationID { get; set; }
    }
}
