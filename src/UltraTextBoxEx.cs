namespace Bralerio.Windows.Forms.InfragisticsExtended
{
    /// <summary>
    /// A text editor that carries the range of values it is meant for.
    /// </summary>
    public class UltraTextBoxEx : Infragistics.Win.UltraWinEditors.UltraTextEditor
    {
        public decimal MinValue { get; set; }

        public decimal MaxValue { get; set; }
    }
}
