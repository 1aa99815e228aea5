/*
 * Re-raises the combo's ValueChanged as ValueChangedEx, with this control as sender and the same
 * event arguments; the constructor subscribes, so every instance forwards changes from the start.
 */
using System;

namespace Bralerio.Windows.Forms.InfragisticsExtended
{
    /// <summary>
    /// A combo that raises ValueChangedEx after each change of its value.
    /// </summary>
    public class UltraComboEx : Infragistics.Win.UltraWinGrid.UltraCombo
    {
        public delegate void ValueChangedExHandler(object sender, EventArgs e);

        public event ValueChangedExHandler ValueChangedEx;

        public UltraComboEx()
        {
            this.ValueChanged += new EventHandler(UltraComboEx_ValueChanged);
        }

        private void UltraComboEx_ValueChanged(object sender, EventArgs e)
        {
            // Raised only when at least one handler is attached.
            if (ValueChangedEx != null)
            {
                ValueChangedEx(this, e);
            }
        }
    }
}
