namespace Bralerio.Shared
{
    public enum PhoneType
    {
        Office,
        Mobile,
        Fax
    }

    /// <summary>
    /// A phone number as the phone box reads and writes it.
    /// </summary>
    public class Phone
    {
        public string CountryCode { get; set; }

        public string AreaCode { get; set; }

        public string Number { get; set; }

        public string Extension { get; set; }

        public PhoneType Type { get; set; }

        public short ServiceProvider { get; set; }

        public bool IsDefault { get; set; }
    }
}
